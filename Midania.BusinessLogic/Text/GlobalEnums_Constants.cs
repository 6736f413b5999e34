/*
 * Holds the shared string names used across the program, grouped into abstract classes that act
 * only as constant holders. The groups are URL query-string parameter names, page file names,
 * electronic-document media labels with lowercase forms, and the XML tag, attribute and database
 * field names used for tagging and foldering. All members are const, so callers compile the
 * literal values in, and any change to a value only takes effect in assemblies rebuilt against
 * this one.
 */
using System;

namespace Midania.Text
{
	#region URL_QueryString_Names
	/// <summary>
	/// Each constant is the key of one URL parameter. Pages that build a URL and pages that read it
	/// must use the same constant, or the value will not be found.
	/// </summary>
	public abstract class QueryStrings
	{
		public const string DataSourceType = "dsType";
		public const string DBCollectionId = "DBCollectionId";
		/// <summary>
		/// DocRepositId and DocumentRepositoryId are separate keys with different spellings, so a
		/// value written under one is not read back under the other.
		/// </summary>
		public const string DocRepositId = "docRepositId";
		public const string DocumentRepositoryId = "documentRepositoryId";
		public const string TranscriptRepositoryId = "transcriptRepositoryId";
		public const string Id = "id";
		public const string CaseId = "CaseId";
		public const string TranID = "TranID";
		public const string OcrID = "OcrID";
		public const string DatabaseID = "DatabaseID";
		public const string DocumentId = "documentId";
		public const string NoteId = "Noteid";
		public const string ScrollId = "scrollId";
		public const string DateFromColumn = "dateFromCol";
		public const string DateFromValue = "dateFrom";
		public const string DateToColumn = "dateToCol";
		public const string DateToValue = "dateTo";
		public const string IssuesColumn = "issuesCol";
		public const string IssuesValue = "issues";
		public const string Move = "Move";
		/// <summary>
		/// Pos ("pos") and Position ("Position") are two different keys, as are AbsLineNum and
		/// AbsoluteLine below.
		/// </summary>
		public const string Pos = "pos";
		public const string AnyText = "anyText";
		/// <summary>
		/// SortValue, SortColumn, SortBy and SortOrder are four separate parameter names, not
		/// aliases of one another.
		/// </summary>
		public const string SortValue = "sort";
		public const string SortColumn = "sortColumn";
		public const string SortBy = "sortBy";
		public const string SortOrder = "sortOrder";
		public const string Type = "type";
		public const string TableName = "tableName";
		public const string FormName = "formName";
		public const string RetrieveAll = "retrieveAll";
		public const string RecordRequest = "RecordRequest";
		public const string Position = "Position";
		public const string CaseOrgName = "caseOrgName";
		public const string WhatToDo = "whatToDo";
		public const string Query = "Query";
		public const string Ocr = "Ocr";
		public const string Tran = "Tran";
		public const string UdlType = "udltype";
		public const string ImagingUDL = "imagingUDL";
		public const string Src = "src";
		public const string LookupName = "lookupName";
		public const string Behavior = "behavior";
		public const string LookupFieldName = "lookupFieldName";
		public const string LookupColumnName = "lookupColumnName";
		public const string LookupKey = "lookupKey";
		public const string LookupValue = "lookupValue";
		public const string NewNote = "newNote";
		public const string Action = "action";
		public const string PageNum = "pageNum";
		public const string LineNum = "lineNum";
		public const string AbsLineNum = "absLineNum";
		public const string AbsoluteLine = "absoluteLine";
		public const string DocumentType = "documentType";
		public const string Page = "page";
		public const string HilitePhrase = "hilitePhrase";
		public const string UniqueKey = "UniqueKey";
		public const string UseCache = "useCache";
		public const string Logout = "logout";
		public const string Add = "Add";
		public const string View = "View";
		public const string Context = "Context";
		public const string Buffer = "Buffer";
		public const string IniSetting = "IniSetting"; // Either LoadMRU or LoadViewMRU(Active)// Note 'View' is already defined above for another purpose

		public const string CVImgFiles = "cvImgFiles";
		public const string CVDefDir = "cvDefDir";

		// New & Modified in CLT3.0 : Viewer and Note Redesign.
		public const string Multi = "multi";
		/// <summary>
		/// Like most keys here, these values start with a lowercase letter. A few, such as CaseId,
		/// Move and Add, start with a capital, so take the casing from the constant rather than
		/// from the pattern.
		/// </summary>
		public const string MultiLocation = "multiLocation";
		public const string FromCaseTree = "fromCaseTree";
		public const string WhatDate = "whatDate";
		public const string IsGlobal = "isGlobal";
		public const string WhatFormat = "whatFormat";
		public const string Origin = "origin";
		public const string ColumnName = "columnName";
		public const string CellId = "cellId";
		public const string Docked = "docked";

		// New & Modified in CLT3.1 : Transcript 
		public const string IsDuplicateTranscript = "isDuplicateTranscript";
		public const string IsRenameTranscript = "isRenameTranscript";
		public const string IsDeleteTranscript = "isDeleteTranscript";
		public const string AppDirPath = "appDirPath";
		public const string CaseTitle = "caseTitle";
		public const string IsOCRSearch = "isOCRSearch";

		public const string UserName = "userName";
		public const string UserType = "userType";
		public const string IsGridEditable = "isGridEditable";
		
		//added as part of redesign of viewer & notes
		public const string Row = "row";
		public const string Mode = "mode";
		public const string IsClosed = "isClosed";
		public const string AbsolutePosition = "absolutePosition";
		public const string CanRunQuery = "canRunQuery";
	}
	#endregion // URL_QueryString_Names

	#region Pages_Names
	/// <summary>
	/// Two entries are static .htm pages and the rest are .aspx pages.
	/// </summary>
	public abstract class PageNames
	{
		// Note: Most Pages Names go here.
		public const string InvalidInstallation = "InvalidInstallation.htm";
		public const string Browsers = "Browsers.htm";
		public const string Grid = "Grid.aspx";
		public const string Form = "Form.aspx";
		public const string CaseOpen = "CaseOpen.aspx";
		public const string NetStatus = "NetStatus.aspx";
		public const string LoginStatus = "LoginStatus.aspx";
		public const string Index = "Index.aspx";
		public const string Note = "Note.aspx";
		public const string GetImage = "GetImage.aspx";
		public const string ImageView = "ImageView.aspx";
	}
	#endregion // Pages_Names

	public abstract class EDocDefs
	{
		// sltc information:
		public const string EfileMedia = "eDoc";
		/// <summary>
		/// Each mixed-case media label has a lowercase twin below, so update both members of a pair
		/// together.
		/// </summary>
		public const string EmailMedia = "Email";
		public const string EmailAttMedia = "Attachment";
		// used for querying:
		public const string EfileMedia_LCase = "edoc";
		public const string EmailMedia_LCase = "email";
		public const string EmailAttMedia_LCase = "attachment";
	}
	#region Tagging And Foldering Defines
	/// <summary>
	/// This class defines all the 'defines' required for user tagging and foldering.
	/// </summary>
	/// 
	public abstract class TaggingAndFoldering
	{
		/// <summary>
		/// The table and form names come in pairs: the e- prefixed pair and the std pair.
		/// </summary>
		public const string ETable					= "e-table";
		public const string StdTable				= "stdtable";
		public const string EForm					= "e-form";
		public const string StdForm					= "stdform";
		public const string Tagging					= "Tagging";
		public const string NameAttribute			= "name";
		public const string ParentDBField			= "Parent";
		public const string IssueValueTag			= "IssueValue";
		public const string Categories				= "Categories";
		public const string FieldTag				= "Field";
		public const string FieldValueTag			= "FieldValue";

		public const string FoldersTag				= "Folders";
		public const string PersonalTag				= "Personal";
		public const string GroupTag				= "Group";
		public const string CaseTag					= "Case";
		public const string PersonalValueTag		= "PersonalValue";
		public const string GroupValueTag			= "GroupValue";
		public const string CaseValueTag			= "CaseValue";

		public const string DivTag					= "Div";
		public const string TitleAttribute			= "Title";
		public const string ValueAttribute			= "Value";
		public const string SearchAttribute			= "search";
				
		public const string GranteeDBField			= "Grantee";
		/// <summary>
		/// The value matches the CoreDatabase class name that CoreReviewSet derives from.
		/// </summary>
		public const string CoreDatabase			= "CoreDatabase";
		
		public const string NoOfRecords				= "NoOfRecords";
		/// <summary>
		/// ValueAdded has the same "Add" literal as QueryStrings.Add, but the two constants belong
		/// to different groups.
		/// </summary>
		public const string ValueAdded				= "Add";
		public const string ValueRemoved			= "Remove";
		
		public const string IssuesDBField			= "Issues";
		/// <summary>
		/// The folder field names use underscores, unlike the Folders, Personal, Group and Case XML
		/// tags above.
		/// </summary>
		public const string Personal_FolderDBField	= "Personal_Folders";
		public const string Group_FolderDBField		= "Group_Folders";
		public const string Case_FolderDBField		= "Case_Folders";
		
		/// <summary>
		/// The value spells "value" in lowercase, unlike the other *ValueTag names such as
		/// IssueValue or PersonalValue. Tag matching uses the exact string, so copy it from here.
		/// </summary>
		public const string ParentValueTag			= "Parentvalue";


	}
	#endregion //User Tagging And Foldering Defines
	
}
