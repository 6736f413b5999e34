/*
 * VOC_None 0 through VOC_Pleadings 5, numbered by declaration order.
 */
using System.Runtime.InteropServices;

namespace VELRONOR
{
	[Guid("D8C61763-AEBC-414C-9DB0-9083625A8B4B")]
	public enum VocabTypeEnum
	{
		VOC_None,
		VOC_DB,
		VOC_Transcripts,
		VOC_OCR,
		VOC_EDocs,
		VOC_Pleadings
	}
}
