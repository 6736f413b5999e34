/*
 * Defines a record source that callers work through as a cursor: they run a query, step through
 * the rows, read or write field values by column name, save rows, and ask for the names of columns
 * with special roles. FieldTypeFormat.FormatMultiEntry uses the same method names on CoreDatabase:
 * set TableName, call Query, test MoveFirst() && !EOF(), then loop with do/while on MoveNext().
 */
using System.Xml;
using System.Web;
using System.Collections.Specialized;

using Midania.Session;
using Midania.Xml;

using ADODB;
using SLTMain;
using VELRONOR;
using SLTSearch;
using BELDEVIK;

namespace Midania.BusinessLogic
{
	/// Summary description for IDataSource.
	public interface IDataSource
	{
		/// <summary>
		/// The three overloads differ only in the XML target (an XmlDocument or an XmlTextWriter)
		/// and in whether a numberOfElements count is passed.
		/// </summary>
		void GetResultSet(XmlDocument xmlDocument, int numberOfElements);
		void GetResultSet(XmlTextWriter xmlTextWriter);
		void GetResultSet(XmlTextWriter xmlTextWriter, int numberOfElements);

		/// <summary>
		/// Each navigation call returns a bool, so it can serve directly as a loop or if condition.
		/// </summary>
		bool MoveFirst();
		bool MoveLast();
		bool MoveNext();
		bool MovePrevious();
		bool Move(int recordNumber);
		bool EOF();
		bool BOF();

		int Position();
		int Count();
		bool IsCountApproximate();

		string GetName();
		string Id{get; set;}
		int RecordSetId{get; set;}
		SessionInfo RecordSetSession{ get; set;}
		ApplicationInfo WBApplication{ get; set;}
		int ImagePage{get; set;}
		string TableName{get; set;}

		string GetTitleName();
		int NumberOfFields();
		string GetFieldName(int fieldIndex);
		VELRONOR.FieldTypeEnum GetFieldType(string fieldName);
		/// <summary>
		/// Despite the parameter name, the shown callers pass a column name here. formatInfo holds
		/// the date, time and currency patterns that FieldTypeFormat reads.
		/// </summary>
		string GetFieldValue(string fieldIndex, FieldValueFormatInfo formatInfo);
		bool SetFieldValue(string fieldIndex, string theValue);
		bool SetFields(StringCollection fields);
		/// <summary>
		/// QueryParameters holds a criteria string and, optionally, a sort column and sort order,
		/// as FormatMultiEntry builds them.
		/// </summary>
		bool Query(QueryParameters qParams);
		bool Sort(QueryParameters qParams);
		QueryParameters CurrentQuery{get; set;}

		StringCollection GetAllFields();
		StringCollection GetViewedFields();
		RecordSetXmlGenerator GetRecordsetXmlGenerator(DefaultQuery query, bool highlight);
		RecordSetXmlGenerator GetRecordsetXmlGenerator(DefaultQuery query, bool highlight, StringCollection viewableFields);
		bool Save(string[] fields, string[] values, bool newRecords, bool bChangedHotFact, bool bNewHotFactValue);
		bool IsRowHotFactedByCurrentUser();
		bool SetRowHotFacted(bool bNewHotFactValue);

		bool IsTableHotFactable();
		bool IsTableFamilyRecordSetReady();
		bool IsTableFormReady();
		bool IsTableOcrReady();
		bool HasOcr();

		VELRONOR.IOCRDocument GetOCRDocumentForRow();

		bool IsFieldReadOnly(string field);
		bool IsFieldIndexed(string field);
		bool IsSystemField(string field);

		/// <summary>
		/// Each of these getters returns a column name as a string, which callers can put into
		/// criteria text or pass to GetFieldValue.
		/// </summary>
		string GetImagingColumn();
		string GetUniqueIdColumn();
		string GetBegDocColumn();
		string GetDocDateColumn();
		string GetIssuesColumn();
		string GetMediaColumn();
		string GetDocAttachColumn();
		string GetParentIdColumn();
		string GetEffectColumn();
		string GetDocIdsColumn();
		string GetDepoIdsColumn();
		string GetEndDocColumn();
		void Close();
		bool TableExists(string tableName);
		bool TableHasField(string tableName, string fieldName);
		int MaximumRowsReturned();

		bool HasImage();
		bool HasEDoc();
		string GetDocAttachValue();
		string GetParentIdValue();
		string GetExplodedSortValue();
		IImageInformation GetImageInformationByID(string id);
		IImageInformation GetImageInformationForRow();
		
	}
}
