// Stand-in for the SLTMain COM library (the case server): a database of the case.
using System;

namespace SLTMain
{
    /// <summary>One database of the case (core, notes), opened by CaseInformation.GetDatabase.</summary>
    public class DataSource
    {
        // The constructor agreed with the database engine, which replaces this file: the case's data folder and the
        // name of the database ("core", "Note").
        public DataSource(string caseDataPath, string databaseName)
        {
            throw new NotImplementedException("DataSource.DataSource");
        }

        public string DataDirectory
        {
            get { throw new NotImplementedException("DataSource.DataDirectory"); }
        }

        public string DefaultTableName
        {
            get { throw new NotImplementedException("DataSource.DefaultTableName"); }
        }

        public VELRONOR.IDataObjectFactory GetDataObjectFactory(string tableName)
        {
            throw new NotImplementedException("DataSource.GetDataObjectFactory");
        }

        public string ImagingColumn(string tableName)
        {
            throw new NotImplementedException("DataSource.ImagingColumn");
        }

        public string SortColumns(string tableName)
        {
            throw new NotImplementedException("DataSource.SortColumns");
        }
    }
}
