/*
 * Subset of EDocFieldEnum that keeps that enum's numbers for the fields it lists. The gaps at 5–7,
 * 13–18 and 28–29 are fields that the string collection, fuzzy date, fuzzy time, timestamp and
 * long subsets carry instead.
 */
using global::System;
using global::System.Runtime.CompilerServices;
using global::System.ComponentModel;
using global::System.Runtime.InteropServices;

namespace VELRONOR
{
    [Guid("152E2DDF-8C05-401E-8F1C-DF25C40593BE")]
	public enum EDocStringValueEnum
	{
		EDS_Media = 0,
		EDS_DocID = 1,
		EDS_ParentID = 2,
		EDS_DocLink = 3,
		EDS_Application = 4,
		EDS_From = 8,
		EDS_Subject = 9,
		EDS_Body = 10,
		EDS_Read = 19,
		EDS_Header = 20,
		EDS_InternetMessageID = 21,
		EDS_MessageID = 22,
		EDS_FolderID = 23,
		EDS_PSTID = 24,
		EDS_FolderName = 25,
		EDS_AttachmentRange = 26,
		EDS_AttachmentTitle = 27,
		EDS_FilePath = 30,
		EDS_TextExtract = 31,
		EDS_MetaData = 32,
	}
}
