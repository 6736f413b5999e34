// Stand-in for the SLTMain COM library (the case server): the documents of the rows of a table, as SLTDATA's OCR,
// e-doc and image managers hand them out. A row names its files relative to the case data folder (stubs/data/README.md):
// its OCR text (ocr), its e-doc's native file (edoc) and its image page files (image, separated by ;). The markups of
// an image page are kept in Markups\<image id>-<page>.ann of the case data folder, locked by a .swlk file beside it.
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using VELRONOR;

namespace SLTMain
{
    /// <summary>The OCR text of rows: a text file, pages separated by form feeds.</summary>
    internal class OcrManager : IOCRManager
    {
        private readonly DataSource m_Database;

        public OcrManager(DataSource database)
        {
            m_Database = database;
        }

        public bool TableSupportsOCR(string strTableName) => m_Database.LoadTable(strTableName)?.Rows.Any(r => r.Ocr.Length > 0) == true;
        public bool RowHasOCR(ITypedRecordSet pRS) => Documents.Exists(m_Database, Row(pRS).Ocr);

        public IOCRDocument GetOCRDocumentForRow(ITypedRecordSet pRS)
        {
            TableRow row = Row(pRS);
            return RowHasOCR(pRS) ? new OcrDocument(File.ReadAllText(m_Database.FullPath(row.Ocr)), Documents.BegDoc(pRS)) : null;
        }

        public void SetOCRDocumentForRow(ITypedRecordSet pRS, IOCRDocument pDoc, StaleOverwriteBehaviorEnum eOverwriteBehavior)
            => throw new NotImplementedException("OcrManager.SetOCRDocumentForRow");
        public void DeleteOCRDocumentForRow(ITypedRecordSet pRS) => throw new NotImplementedException("OcrManager.DeleteOCRDocumentForRow");
        public IOCRDocument GetNewOCRDocument() => throw new NotImplementedException("OcrManager.GetNewOCRDocument");

        private static TableRow Row(ITypedRecordSet pRS) => ((TypedRecordSet)pRS).CurrentRow;
    }

    /// <summary>An OCR document: its text, pages and document id.</summary>
    internal class OcrDocument : IOCRDocument
    {
        private readonly string[] m_Pages;

        public OcrDocument(string text, string documentId)
        {
            Text = text;
            DocumentID = documentId;
            m_Pages = text.Split('\f');
        }

        public string Text { get; set; }
        public int NumPages => m_Pages.Length;
        public string this[int lPage] => m_Pages[lPage];
        public int TextLength => Text.Length;
        public string get_Chunk(int lStartChar, int lNumChars) => Text.Substring(lStartChar, lNumChars);
        public ITextFormatSpec TextFormat { get; set; } = new SLTSearch.TextFormatSpecClass();
        public bool HasText => Text.Length > 0;
        public string Description { get; set; } = string.Empty;
        public string DocumentID { get; }
        public string UniqueID => DocumentID;
        public bool IsModified => false;
        public IChangeHistory History => throw new NotImplementedException("OcrDocument.History");
    }

    /// <summary>The e-docs of rows: the native file of each; an attachment when the row has a parent id.</summary>
    internal class EDocManager : IEDocManager
    {
        // SLTDATA's "unable to read the e-file" and "unable to read the attachment".
        private const int EFileUnreadable = unchecked((int)0x80DC000C), AttachmentUnreadable = unchecked((int)0x80DC0006);

        private readonly DataSource m_Database;

        public EDocManager(DataSource database)
        {
            m_Database = database;
        }

        public bool TableSupportsEDocs(string strTableName) => m_Database.LoadTable(strTableName)?.Rows.Any(r => r.EDoc.Length > 0) == true;
        public bool RowHasEDoc(ITypedRecordSet pRS) => Documents.Exists(m_Database, ((TypedRecordSet)pRS).CurrentRow.EDoc);

        public IEDoc GetEDocForRow(ITypedRecordSet pRS)
        {
            if (!RowHasEDoc(pRS))
            {
                return null;
            }
            string parentId = Documents.Value(pRS, FormDescriptionMetaColumnEnum.FDMCE_ParentID);
            EDocTypeEnum type = parentId.Length > 0 ? EDocTypeEnum.ETYPE_Attachment : EDocTypeEnum.ETYPE_Efile;
            return new EFile(type, m_Database.FullPath(((TypedRecordSet)pRS).CurrentRow.EDoc), Documents.BegDoc(pRS));
        }

        // The text of the native file; a file that is no text (it holds NUL characters) cannot be read as text.
        public string GetEDocTextExtractForRow(ITypedRecordSet pRS, TextExtractTypeEnum eExtractType)
        {
            EFile eFile = (EFile)GetEDocForRow(pRS);
            string text = eFile == null ? string.Empty : File.ReadAllText(eFile.FilePath);
            if (text.IndexOf('\0') >= 0)
            {
                throw new COMException("The e-document " + eFile.FilePath + " holds no text.",
                    eFile.EDocType == EDocTypeEnum.ETYPE_Attachment ? AttachmentUnreadable : EFileUnreadable);
            }
            return text;
        }

        public void SetEDocForRow(ITypedRecordSet pRS, IEDoc pDoc, StaleOverwriteBehaviorEnum eOverwriteBehavior)
            => throw new NotImplementedException("EDocManager.SetEDocForRow");
        public void DeleteEDocForRow(ITypedRecordSet pRS) => throw new NotImplementedException("EDocManager.DeleteEDocForRow");
        public IWritableEDoc GetNewEDoc(EDocTypeEnum eEDocType) => throw new NotImplementedException("EDocManager.GetNewEDoc");
    }

    /// <summary>An e-file or attachment: its native file.</summary>
    internal class EFile : IEFile
    {
        public EFile(EDocTypeEnum type, string filePath, string documentId)
        {
            EDocType = type;
            FilePath = filePath;
            DocumentID = documentId;
        }

        public EDocTypeEnum EDocType { get; }
        public string FilePath { get; }
        public string DocumentID { get; }
        public string UniqueID => DocumentID;
        public bool IsModified => false;
        public bool this[int eValue] => false;
        public IChangeHistory History => throw new NotImplementedException("EFile.History");
        public Array get_AvailableProperties(EDocPropertyTypeEnum eType) => throw new NotImplementedException("EFile.AvailableProperties");
        public string get_StringProperty(EDocStringValueEnum eField) => throw new NotImplementedException("EFile.StringProperty");
        public IStringCollection get_StringCollection(EDocStringCollectionEnum eField) => throw new NotImplementedException("EFile.StringCollection");
        public IFuzzyDate get_DateProperty(EDocFuzzyDateValueEnum eField) => throw new NotImplementedException("EFile.DateProperty");
        public IFuzzyTime get_TimeProperty(EDocFuzzyTimeValueEnum eField) => throw new NotImplementedException("EFile.TimeProperty");
        public DateTime get_TimeStampProperty(EDocTimeStampValueEnum eField) => throw new NotImplementedException("EFile.TimeStampProperty");
        public int get_LongProperty(EDocLongValueEnum eField) => throw new NotImplementedException("EFile.LongProperty");
    }

    /// <summary>The image records of rows: a row's image id is its value in the table's imaging column.</summary>
    internal class ImageManager : IImageManager, IImageManager2
    {
        private const int NoImageRecord = unchecked((int)0x80DA0035);

        private readonly DataSource m_Database;
        private readonly string m_TableName;

        public ImageManager(DataSource database, string tableName)
        {
            m_Database = database;
            m_TableName = tableName;
        }

        public bool TableSupportsImaging(string strTable) => m_Database.ImagingColumn(strTable).Length > 0;
        public bool TableSupportsMarkups(string strTable) => TableSupportsImaging(strTable);
        public bool RowHasImageRecord(ITypedRecordSet pRS) => Documents.Exists(m_Database, ImageRecord.Files(((TypedRecordSet)pRS).CurrentRow)[0]);

        public IImageRecord GetImageRecordForRow(ITypedRecordSet pRS)
        {
            TypedRecordSet recordSet = (TypedRecordSet)pRS;
            return RowHasImageRecord(pRS) ? new ImageRecord(m_Database, recordSet.CurrentRow, recordSet.GetFullString(m_Database.ImagingColumn(recordSet.SourceTable))) : null;
        }

        public IImageRecord GetImageRecordByID(string strID)
        {
            TableData table = m_Database.LoadTable(m_TableName);
            string column = m_Database.ImagingColumn(m_TableName);
            TableRow row = table.Rows.FirstOrDefault(r => r.Image.Length > 0 && r.Values.TryGetValue(column, out object value) &&
                string.Equals(Values.ToStorage(value), strID, StringComparison.OrdinalIgnoreCase));
            if (row == null)
            {
                throw new COMException("No image record has the id " + strID + ".", NoImageRecord);
            }
            return new ImageRecord(m_Database, row, strID);
        }

        // One file: its pages are the record's; several: one page each.
        public ImageResolutionEnum ResolvePathForImage(IImageRecord pImageRecord, int lImageNo, out string strResolvedPath,
            out int lPhysicalPageNum, out string strVolumeLabel, IImageSearchPathCollection pPaths)
        {
            ImageRecord record = (ImageRecord)pImageRecord;
            strResolvedPath = record.Path(record.NumFiles == 1 ? 0 : lImageNo);
            lPhysicalPageNum = record.NumFiles == 1 ? lImageNo + 1 : 1;
            strVolumeLabel = string.Empty;
            return ImageResolutionEnum.IR_Success;
        }

        public IMarkupManager GetMarkupManager() => new MarkupManager(m_Database);

        // Writes a column of the current row (the redaction field of SaveMarkupsForm).
        public void SaveRdctdFieldValue(ITypedRecordSet pRS, object vtColumn, string bstrValue)
        {
            TypedRecordSet recordSet = (TypedRecordSet)pRS;
            recordSet.PutString(vtColumn, bstrValue);
            recordSet.Update();
        }

        public IWritableImageRecord GetNewImageRecord() => throw new NotImplementedException("ImageManager.GetNewImageRecord");
        public void SaveImageRecordForRow(ITypedRecordSet pRS, IImageRecord pRecord, StaleOverwriteBehaviorEnum eOverwrite, ImageValidationEnum eValidate)
            => throw new NotImplementedException("ImageManager.SaveImageRecordForRow");
        public void DeleteImageRecordForRow(ITypedRecordSet pRS) => throw new NotImplementedException("ImageManager.DeleteImageRecordForRow");
        public IImageSourceInfo SourceInfo => throw new NotImplementedException("ImageManager.SourceInfo");
    }

    /// <summary>The image of a row: its id and page files. NumPages is -1 for one file (its pages are in the file).</summary>
    internal class ImageRecord : IImageRecord
    {
        private readonly DataSource m_Database;
        private readonly string[] m_Files;

        public ImageRecord(DataSource database, TableRow row, string id)
        {
            m_Database = database;
            m_Files = Files(row);
            ID = id;
        }

        internal static string[] Files(TableRow row) => row.Image.Split(';').Select(f => f.Trim()).ToArray();
        internal string Path(int index) => m_Database.FullPath(m_Files[index]);

        public string ID { get; }
        public string DefDir => System.IO.Path.GetDirectoryName(Path(0));
        public string Description => ID;
        public int NumFiles => m_Files.Length;
        public int NumPages => m_Files.Length == 1 ? -1 : m_Files.Length;

        public void GetRawPathForImage(int lItem, out string strSourceURL, out int lPhysicalPage)
        {
            strSourceURL = m_Files[NumFiles == 1 ? 0 : lItem];
            lPhysicalPage = NumFiles == 1 ? lItem + 1 : 1;
        }
    }

    /// <summary>The markups of image pages, one file each; a page's markups are locked while its lock file exists.</summary>
    internal class MarkupManager : IMarkupManager
    {
        private readonly DataSource m_Database;

        public MarkupManager(DataSource database)
        {
            m_Database = database;
        }

        private string MarkupFile(IImageRecord image, int index)
            => m_Database.FullPath("Markups\\" + image.ID + "-" + (index + 1).ToString(System.Globalization.CultureInfo.InvariantCulture) + ".ann");

        public bool ImageHasMarkups(IImageRecord pImageRecord, int lIndex) => File.Exists(MarkupFile(pImageRecord, lIndex));

        public IMarkupContainer GetMarkupsForImage(IImageRecord pImageRecord, int lIndex)
            => new MarkupContainer { MarkupStr = File.ReadAllText(MarkupFile(pImageRecord, lIndex)) };

        public IMarkupContainer GetNewMarkups() => new MarkupContainer();

        public void SetMarkupsForImage(IImageRecord pImageRecord, int lIndex, IMarkupContainer pMarkupBLOB, StaleOverwriteBehaviorEnum eOverwrite)
        {
            string file = MarkupFile(pImageRecord, lIndex);
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(file));
            File.WriteAllText(file, pMarkupBLOB.MarkupStr);
        }

        public void DeleteMarkupsForImage(IImageRecord pImageRecord, int lIndex) => File.Delete(MarkupFile(pImageRecord, lIndex));
        public DateTime GetMarkupLastWriteTimeStamp(IImageRecord pImageRecord, int lIndex) => File.GetLastWriteTime(MarkupFile(pImageRecord, lIndex));
        public bool AreMarkupsLockedForImage(IImageRecord pImageRecord, int lIndex) => File.Exists(MarkupFile(pImageRecord, lIndex) + ".swlk");

        public void LockMarkupsForImage(IImageRecord pImageRecord, int lIndex)
        {
            string file = MarkupFile(pImageRecord, lIndex);
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(file));
            using (new FileStream(file + ".swlk", FileMode.CreateNew))
            {
            }
        }

        public void UnLockMarkupsForImage(IImageRecord pImageRecord, int lIndex) => File.Delete(MarkupFile(pImageRecord, lIndex) + ".swlk");
    }

    /// <summary>The markups of one page, as text.</summary>
    internal class MarkupContainer : IMarkupContainer
    {
        public string MarkupStr { get; set; } = string.Empty;

        public Array MarkupBLOB
        {
            get { return Encoding.UTF8.GetBytes(MarkupStr); }
            set { MarkupStr = Encoding.UTF8.GetString((byte[])value); }
        }
    }

    internal static class Documents
    {
        public static bool Exists(DataSource database, string relativePath) => relativePath.Length > 0 && File.Exists(database.FullPath(relativePath));

        // The value of a meta column (begdoc, parent id ...) in the current row; empty if the table has none.
        public static string Value(ITypedRecordSet pRS, FormDescriptionMetaColumnEnum meta)
        {
            TypedRecordSet recordSet = (TypedRecordSet)pRS;
            return recordSet.Table.MetaColumns.TryGetValue(meta, out string field) ? recordSet.GetFullString(field) : string.Empty;
        }

        public static string BegDoc(ITypedRecordSet pRS) => Value(pRS, FormDescriptionMetaColumnEnum.FDMCE_BegDoc);
    }
}
