/*
 * Describes a paged image and the markup on its pages. Every member except GetNumPages and
 * GetImageLabelInformation takes a page number, so markup is read, saved, locked and timestamped
 * one page at a time.
 */
using System;

namespace Midania.BusinessLogic
{
	/// <summary>
	/// Summary description for ImagingStampLocation.
	/// </summary>
	public enum ImagingStampLocation
	{
		/// <summary>
		/// The values run from 1 to 8 clockwise from the top-left corner, so no member is zero.
		/// </summary>
		STAMP_TOP_LEFT = 1, 
		STAMP_TOP_CENTER = 2,
		STAMP_TOP_RIGHT = 3,
		STAMP_RIGHT_CENTER = 4,
		STAMP_BOTTOM_RIGHT = 5,
		STAMP_BOTTOM_CENTER = 6,
		STAMP_BOTTOM_LEFT = 7,
		STAMP_LEFT_CENTER = 8
	};

	/// <summary>
	/// Summary description for IImageInformation.
	/// </summary>
	public interface IImageInformation
	{
		int GetNumPages();
		
		string GetImageSourceURL(int pageNumber);

		int GetImagePhysicalPage(int pageNumber);
		bool GetMarkupExists(int pageNumber);
		string GetMarkupData(int pageNumber);
		void SaveMarkupData(string markupData, int pageNumber);

		bool LockMarkups(int pageNumber);
		bool UnLockMarkups(int pageNumber);
		bool IsMarkupLocked(int pageNumber);

		System.DateTime GetMarkupLastWriteDateTime(int pageNumber);
		ImageLabelInformation GetImageLabelInformation();
	}
}
