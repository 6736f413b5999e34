/*
 * Holds the load options for one file, named by tranFileName and tranSourceFilePath, as plain
 * public fields. Because it is a struct, it is copied whenever it is assigned or passed by value.
 */
using SLTMain;
using VELRONOR;
using BELDEVIK;
using Midania.Session;

namespace Midania.BusinessLogic
{
	/// <summary>
	/// Summary description for LoadTranInput.
	/// </summary>
	public struct LoadTranInput
	{
		public bool canUseConform;
		public bool canRemoveTimeStamp;
		public bool canUseAmicus;
		public bool canUseFormFeeds;

		public short spaceAfterLineNum;
		public short lineNumColumn;
		public short pageNumColumn;

		public string pageNumText;
		public string transDescription;
		public string tranFileName;
		public string tranSourceFilePath;
	}
}
