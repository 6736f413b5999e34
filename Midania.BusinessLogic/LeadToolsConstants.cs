/*
 * Shared constants: four key strings that the imaging code passes with its UnlockSupport calls, a
 * few numeric error codes, and an annotation key.
 */
namespace Midania.BusinessLogic
{
	public class LeadToolsConstants
	{
		public const string L_KEY_DOCUMENT = "LEAD_DOCUMENT_KEY_PLACEHOLDER";
		public const string L_KEY_GIFLZW	= "LEAD_GIFLZW_KEY_PLACEHOLDER";
		public const string L_KEY_TIFLZW	= "LEAD_TIFLZW_KEY_PLACEHOLDER";
		public const string L_KEY_PDF		= "LEAD_PDF_KEY_PLACEHOLDER";	

		// misc errors
		public const int ERROR_FILE_FORMAT = 20009;
		public const int ERROR_FILENOTFOUND = 20010;
		public const int ERROR_PDF_NOT_ENABLED = 20408;

		public const int ERROR_UNABLETODOWNLOAD		= -32002;

		public const string AnnotationKey = "Orion";
	}
}
