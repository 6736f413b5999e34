/*
 * Form-description meta columns run from -1 to 61, with Media as zero, so a default enum value is
 * Media rather than None.
 */
using System.Runtime.InteropServices;

namespace BELDEVIK 
{
  /// <summary>
  /// FDMCE_None.
  /// </summary>
  [Guid("3CA53E42-7C2A-48BE-9816-30900308BEEC")]
  public enum FormDescriptionMetaColumnEnum
  {
    FDMCE_None = -1,

    FDMCE_Media,

    FDMCE_Issues,

    FDMCE_Bates,

    FDMCE_BegDoc,

    FDMCE_CaseOrgHdr1,

    FDMCE_CaseOrgHdr2,

    FDMCE_CaseOrgHdr3,

    FDMCE_DocAttach,

    FDMCE_DocLink,

    FDMCE_EndDoc,

    FDMCE_FileName,

    FDMCE_NumPgs,

    FDMCE_ParentID,

    FDMCE_RelatedID,

    FDMCE_PSTID,

    FDMCE_MessageID,

    FDMCE_To,

    FDMCE_From,

    FDMCE_Cc,

    FDMCE_Bcc,

    FDMCE_Subject,

    FDMCE_Body,

    FDMCE_Header,

    FDMCE_FolderID,

    FDMCE_FolderName,

    FDMCE_DateCreated,

    FDMCE_DateSaved,

    FDMCE_DateReceived,

    FDMCE_TimeReceived,

    FDMCE_DateSent,

    FDMCE_TimeSent,

    FDMCE_InternetMessageID,

    FDMCE_Application,

    FDMCE_AttachmentRange,

    FDMCE_AttachmentTitle,

    FDMCE_AttachmentCount,

    FDMCE_Read,

    FDMCE_DocDate,

    FDMCE_Image,

    /// <summary>
    /// Media through Image take 0 to 38, which leaves 39 to 41 unnamed; this member is 42 and those
    /// after it count on by one.
    /// </summary>
    FDMCE_Effect = 42,

    FDMCE_Depoids,

    FDMCE_Docids,

    FDMCE_AuxIdCol,

    FDMCE_Authors,

    FDMCE_CodeCol,

    FDMCE_Privilege,

    FDMCE_MetaData,

    FDMCE_Title,

    FDMCE_Manager,

    FDMCE_Company,

    FDMCE_Category,

    FDMCE_Keywords,

    FDMCE_Comments,

    FDMCE_Revision,

    FDMCE_DatePrinted,

    FDMCE_LastSavedBy,

    FDMCE_Creator,

    FDMCE_Producer,

    /// <summary>
    /// Author is 61, so a member appended after it would take 62.
    /// </summary>
    FDMCE_Author,
  }
}
