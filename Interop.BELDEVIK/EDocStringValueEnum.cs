/*
 * String-valued EDoc keys fall in the runs 0 to 4, 8 to 10, 19 to 27 and 30 to 32, and none of
 * these numbers is used by another EDoc value enum here.
 */
using System.Runtime.InteropServices;

namespace BELDEVIK 
{
  /// <summary>
  /// EDS_Media.
  /// </summary>
  [Guid("152E2DDF-8C05-401E-8F1C-DF25C40593BE")]
  public enum EDocStringValueEnum
  {
    EDS_Media,

    EDS_DocID,

    EDS_ParentID,

    EDS_DocLink,

    EDS_Application,

    EDS_From = 8,

    EDS_Subject,

    EDS_Body,

    EDS_Read = 19,

    EDS_Header,

    EDS_InternetMessageID,

    EDS_MessageID,

    EDS_FolderID,

    EDS_PSTID,

    EDS_FolderName,

    EDS_AttachmentRange,

    EDS_AttachmentTitle,

    EDS_FilePath = 30,

    EDS_TextExtract,

    EDS_MetaData,
  }
}
