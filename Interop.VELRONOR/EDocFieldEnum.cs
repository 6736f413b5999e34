/*
 * EDoc field identifiers numbered 0 to 33. Each member of the EDoc fuzzy date, fuzzy time,
 * timestamp, long, string value and string collection enums reuses the number of the field with
 * the same name here, so casting between them keeps the field.
 */
using global::System;
using global::System.Runtime.CompilerServices;
using global::System.ComponentModel;
using global::System.Runtime.InteropServices;

namespace VELRONOR
{
    [Guid("7DE56849-EC8A-40D5-9CD5-BDB4BE393FFE")]
	public enum EDocFieldEnum
	{
		EDF_Media = 0,
		EDF_DocID = 1,
		EDF_ParentID = 2,
		EDF_DocLink = 3,
		EDF_Application = 4,
		EDF_To = 5,
		EDF_Cc = 6,
		EDF_Bcc = 7,
		EDF_From = 8,
		EDF_Subject = 9,
		EDF_Body = 10,
		EDF_DateCreated = 11,
		EDF_DateSaved = 12,
		EDF_DateSent = 13,
		EDF_TimeSent = 14,
		EDF_TimeStampSent = 15,
		EDF_DateReceived = 16,
		EDF_TimeReceived = 17,
		EDF_TimeStampReceived = 18,
		EDF_Read = 19,
		EDF_Header = 20,
		EDF_InternetMessageID = 21,
		EDF_MessageID = 22,
		EDF_FolderID = 23,
		EDF_PSTID = 24,
		EDF_FolderName = 25,
		EDF_AttachmentRange = 26,
		EDF_AttachmentTitle = 27,
		EDF_AttachmentIDs = 28,
		EDF_AttachmentCount = 29,
		EDF_FilePath = 30,
		EDF_TextExtract = 31,
		EDF_MetaData = 32,
		/// <summary>
		/// EDF_LastValue, at 33, is one above EDF_MetaData, the highest field number.
		/// </summary>
		EDF_LastValue = 33,
	}
}
