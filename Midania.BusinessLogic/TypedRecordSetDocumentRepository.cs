/*
 * Specialises DocumentRepository for OLE DB or ODBC repositories with SQL providers, which the
 * base factory chooses through IsTypedRecordSetDocumentRepository. It adds an optional message log
 * held in a caller's string collection: SetRecordSetLog installs the collection and LogMessage
 * appends to it. While no log is set, LogMessage does nothing.
 */
using SLTMain;
using VELRONOR;
using ADODB;
using System;
using BELDEVIK;
using Midania.Session;
using Midania.Xml;
using System.Collections.Specialized;

namespace Midania.BusinessLogic
{
	public class TypedRecordSetDocumentRepository : DocumentRepository
    {
        private System.Collections.Specialized.StringCollection m_recordSetLog = null;
        /// <summary>
        /// The repository's Name is passed as the id, so the base constructor looks the repository
        /// up again by that name, and Id ends up equal to it.
        /// </summary>
        public TypedRecordSetDocumentRepository(SLTMain.CaseInformation caseInfo, 
											  SLTMain.DocumentRepository documentRepository,
											  SLTMain.DocumentRepositoryUdlType udlType)  
											  : base(caseInfo, ((SLTMain.IDocumentRepository)documentRepository).Name, udlType)
        {
		}

		public void SetRecordSetLog(System.Collections.Specialized.StringCollection recordSetLog)
	    {
				m_recordSetLog = recordSetLog;
				// The confirmation goes into the collection just installed, so a null argument
				// records nothing.
				this.LogMessage("Logfile successfully set.");
		}
		
		// Whether the case server counts this repository as an events companion (the case tree lists those under Events).
		public bool IsEventsCompanion()
		{
			return m_DocumentRepository.IsEventsCompanion();
		}

		private void LogMessage(string message)
		{
			if(m_recordSetLog != null)
				m_recordSetLog.Add(message + Environment.NewLine);
		}
    }
}
