// Stand-in for the SLTMain COM library (the case server): a database of the case (SLTDATA's data source), kept as
// plain files. The core database is the folder <case data folder>\Database, another database (e.g. "Note") the
// folder Database\<name>; file format in stubs/data/README.md.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace SLTMain
{
    /// <summary>One database of the case (core, notes), opened by CaseInformation.GetDatabase.</summary>
    public class DataSource
    {
        // Serializes the read-change-write of the table files of all databases.
        internal static readonly object FileLock = new object();

        private readonly string m_CaseDataPath;

        /// <param name="caseDataPath">The case's data folder (CaseDir), Windows-style separators allowed.</param>
        /// <param name="databaseName">The property bag's "Name": "core" (any case) or another database's name.</param>
        public DataSource(string caseDataPath, string databaseName)
        {
            m_CaseDataPath = LocalPath(caseDataPath);
            Folder = Path.Combine(m_CaseDataPath, "Database");
            if (!string.Equals(databaseName, "core", StringComparison.OrdinalIgnoreCase))
            {
                Folder = Path.Combine(Folder, databaseName);
            }
        }

        /// <summary>The user whose hot facts the database reads and sets (set by the one who opens it).</summary>
        public string UserName { get; set; }

        /// <summary>The case data folder: relative paths stored in the case (exhibits, OCR, images) start there.</summary>
        public string DataDirectory => m_CaseDataPath;

        /// <summary>The table marked default="1", else the first table by name.</summary>
        public string DefaultTableName
        {
            get
            {
                string first = TableNames().FirstOrDefault() ?? string.Empty;
                foreach (string name in TableNames())
                {
                    if (LoadTable(name).IsDefault)
                    {
                        return name;
                    }
                }
                return first;
            }
        }

        public VELRONOR.IDataObjectFactory GetDataObjectFactory(string tableName)
        {
            return new DataObjectFactory(this, tableName);
        }

        /// <summary>The table's imaging column (its imagingColumn setting); empty if none.</summary>
        public string ImagingColumn(string tableName)
        {
            TableData table = LoadTable(tableName);
            return table == null ? string.Empty : table.ImagingColumn;
        }

        /// <summary>The table's canonical sort columns, separated by spaces; empty if none.</summary>
        public string SortColumns(string tableName)
        {
            TableData table = LoadTable(tableName);
            return table == null ? string.Empty : table.SortColumns;
        }

        /// <summary>The names of the forms of the database, in the order of Forms.xml.</summary>
        public string[] FormNames()
        {
            return Forms().Select(f => f.Name).ToArray();
        }

        /// <summary>The table a form shows; empty if there is no such form.</summary>
        public string FormTable(string formName)
        {
            FormDef form = Forms().FirstOrDefault(f => string.Equals(f.Name, formName, StringComparison.OrdinalIgnoreCase));
            return form == null ? string.Empty : form.Table;
        }

        internal string Folder { get; }

        internal string FullPath(string relativePath)
        {
            return Path.Combine(m_CaseDataPath, LocalPath(relativePath));
        }

        internal IEnumerable<string> TableNames()
        {
            if (!Directory.Exists(Folder))
            {
                return new string[0];
            }
            return Directory.GetFiles(Folder, "*.xml").Select(Path.GetFileNameWithoutExtension)
                .Where(n => !string.Equals(n, "Forms", StringComparison.OrdinalIgnoreCase))
                .OrderBy(n => n, StringComparer.OrdinalIgnoreCase);
        }

        /// <summary>The table as its file holds it now; null if there is no such table.</summary>
        internal TableData LoadTable(string tableName)
        {
            string name = TableNames().FirstOrDefault(n => string.Equals(n, tableName, StringComparison.OrdinalIgnoreCase));
            if (name == null)
            {
                return null;
            }
            lock (FileLock)
            {
                return TableData.Load(Path.Combine(Folder, name + ".xml"));
            }
        }

        /// <summary>Reads the table, lets the change work on it and writes it back, as one step.</summary>
        internal void ChangeTable(string tableName, Action<TableData> change)
        {
            lock (FileLock)
            {
                TableData table = LoadTable(tableName);
                if (table == null)
                {
                    throw new ArgumentException("The database has no table " + tableName + ".");
                }
                change(table);
                table.Save();
            }
        }

        internal List<FormDef> Forms()
        {
            lock (FileLock)
            {
                return FormDef.Load(Path.Combine(Folder, "Forms.xml"));
            }
        }

        private static string LocalPath(string path)
        {
            return Path.DirectorySeparatorChar == '/' ? path.Replace('\\', '/') : path;
        }
    }
}
