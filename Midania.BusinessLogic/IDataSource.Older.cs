/*
 * Declares the data-source contract that extends IBaseRecordSet with image paging, a record-set
 * id, session and application state, XML result and save calls, and per-table and per-field
 * capability checks. Implementations also name the columns that hold key document roles, such as
 * beginning number, date, issues, imaging key or parent id, so callers can find those values
 * without knowing the table layout.
 */
using System.Xml;
using VELRONOR ;
using Midania.Xml;
using Midania.Session;
using SLTMain;


namespace Midania.BusinessLogic
{
	public interface IDataSource : IBaseRecordSet
	{
		int ImagePage
		{
			get;
			set;
		}

		int RecordSetId
		{
			set;
			get;
		}

		SessionInfo RecordSetSession
		{
			set;
			get;
		}

		bool SetFieldValue(string fieldName, string fieldValue);

        ApplicationInfo WBApplication
		{
			get;
			set;
		}

		/// <summary>
		/// The DocumentRepository implementation rejects RecordSetXmlGenerator.allElements here and
		/// needs its XmlTextWriter overload for that case.
		/// </summary>
		void GetResultSet(XmlDocument xmlDocument, int numberOfElements);

		bool Save(XmlDocument recordSet, bool newRecords);

		bool SetRowHotFacted(bool bNewHotFactValue);

		bool IsRowHotFactedByCurrentUser();

		bool IsTableHotFactable();
		
		bool IsTableOcrReady();

		bool IsTableFamilyRecordSetReady();

		bool IsTableFormReady();

		bool IsFieldReadOnly(string field);

		bool IsFieldIndexed(string field);
		bool IsSystemField(string field);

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
		string GetImagingColumn();
		string GetUniqueIdColumn();

		void Close();

		int		MaximumRowsReturned();
		bool	TableExists(string tableName);
		bool	TableHasField(string tableName, string fieldName);
		bool	HasOcr();
		bool	HasImage();
		bool	HasEDoc();

		string GetExplodedSortValue();

		string GetDocAttachValue();

		string GetParentIdValue();
	}
}
