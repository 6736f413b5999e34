using System;

namespace Midania.BusinessLogic
{
	/// <summary>
	/// Names and values the pages share: data source types, settings sections and keys,
	/// session keys and the HRESULTs of a search that ended early.
	/// </summary>
	public abstract class Constants
	{
		#region Data source types (dsType) and ids
		/// <summary>
		/// The dsType values the pages receive and pass to GetDataSourceFromMap.
		/// </summary>
		public const string CoreGrid = "CoreGrid";
		public const string CoreSR = "CoreSR";
		public const string DocCollGrid = "DocCollGrid";
		public const string EDocsSR = "eDocsSR";

		// the id of the core database among the search targets (docRepositId, DBCollectionId)
		public const string CoreSearchTargetIdentification = "core";
		#endregion

		#region Columns, session keys, separators
		public const string PersonalFoldersColumnName = "personal_folders";

		// the record set a data source keeps in its session
		public const string RecordSet = "RecordSet";

		// separates the values of a list sent to or from the browser
		public const string Delimiter = "þ";
		#endregion

		#region Document repository UDL types (query string udltype)
		/// <summary>
		/// The query string udltype value that says which repository connection is meant.
		/// </summary>
		public const string PREFIX_DATA_UDL = "DataUDL";
		public const string PREFIX_IMAGING_UDL = "ImagingUDL";
		public const string PREFIX_FULL_TEXT_UDL = "FullTextUDL";
		#endregion

		#region HRESULTs (COMException.ErrorCode) of a search that ended early
		// HRESULT_FROM_WIN32(ERROR_MORE_DATA): only part of the result was retrieved.
		public const int PartialDataRetrieved = unchecked((int)0x800700EA);
		// HRESULT_FROM_WIN32(ERROR_TIMEOUT): the search ran out of time.
		public const int SearchTimedOut = unchecked((int)0x800705B4);
		#endregion

		#region Case settings: docked viewers
		public const string DockedView = "DockedView";
		public const string DockedEdocView = "DockedEdocView";
		public const string DockedImgView = "DockedImgView";
		public const string FocusView = "FocusView";
		public const string DockedWidth = "DockedWidth";
		#endregion

		#region Case settings: floating viewers
		public const string FloatingView = "FloatingView";
		public const string EdocWidth = "EdocWidth";
		public const string EdocHeight = "EdocHeight";
		public const string EdocX = "EdocX";
		public const string EdocY = "EdocY";
		public const string ImageWidth = "ImageWidth";
		public const string ImageHeight = "ImageHeight";
		public const string ImageX = "ImageX";
		public const string ImageY = "ImageY";

		/// <summary>
		/// These aliases equal the short names, so both spellings read and write the same setting
		/// key. Changing one value changes what both refer to.
		/// </summary>
		public const string SETTINGS_FLOATING_VIEWER = FloatingView;
		public const string SETTINGS_FLOATING_VIEWER_EDOCWIDTH = EdocWidth;
		public const string SETTINGS_FLOATING_VIEWER_EDOCHEIGHT = EdocHeight;
		public const string SETTINGS_FLOATING_VIEWER_EDOCX = EdocX;
		public const string SETTINGS_FLOATING_VIEWER_EDOCY = EdocY;
		public const string SETTINGS_FLOATING_VIEWER_IMAGEWIDTH = ImageWidth;
		public const string SETTINGS_FLOATING_VIEWER_IMAGEHEIGHT = ImageHeight;
		public const string SETTINGS_FLOATING_VIEWER_IMAGEX = ImageX;
		public const string SETTINGS_FLOATING_VIEWER_IMAGEY = ImageY;
		#endregion
	}
}
