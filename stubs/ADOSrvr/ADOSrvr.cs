// Stand-in declarations for the type libraries of the Blaze ADO database server, standard (ADOSrvr) and
// Enterprise (ADOSrvrEnt) editions: the interfaces and delegates their interop declarations name and that the
// imports lack, and the server coclass cBlazeSrvr (over the UDL files of the case's repositories). The two libraries have
// the same shapes: this file is built into Interop.ADOSrvr, and into Interop.ADOSrvrEnt with ADOSRVRENT defined.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Xml;

#if ADOSRVRENT
namespace ADOSrvrEnt
#else
namespace ADOSrvr
#endif
{
    /// <summary>Coclass interface of the Blaze server (the code creates it with new).</summary>
#if ADOSRVRENT
    [ComImport, Guid("9E3EA883-6498-4FA4-AC7E-5B625E6354ED"), CoClass(typeof(cBlazeSrvrClass))]
#else
    [ComImport, Guid("AE3B2F1F-A432-4233-A13C-F344D12684E8"), CoClass(typeof(cBlazeSrvrClass))]
#endif
    public interface cBlazeSrvr
    {
        string ErrorMsg { get; }
        int ErrorNum { get; }
        ADODB.Recordset GetWebRecset(string strWhere, string strUdl, string strSort, string strUser, string strPassword);
        bool ValidateLogin(string strUdl, string strUser, string strPassword);
    }

    /// <summary>The Blaze server: checks a repository's users and answers its queries. A repository is its UDL file (an
    /// INI file, stubs/data/README.md): [Users] holds user=password lines, [Connection] Records the records file
    /// (relative to the UDL): &lt;Records&gt; with &lt;Field name type="adVarChar|adDBDate|adInteger|..."/&gt; per column and
    /// &lt;Record&gt;&lt;Value field&gt;text&lt;/Value&gt;...&lt;/Record&gt; per record (dates yyyy-MM-dd).</summary>
    public class cBlazeSrvrClass : cBlazeSrvr
    {
        // The codes of OLE DB's refused login.
        private const int LoginFailed = -2147217843;

        public string ErrorMsg { get; private set; } = string.Empty;
        public int ErrorNum { get; private set; }

        // The records the where clause (WHERE ... with AND, OR, NOT, parentheses, [column] LIKE 'x%', [column] op value,
        // values 'text', #MM/dd/yyyy# or numbers) lets through, sorted by strSort ("column [ASC|DESC]").
        public ADODB.Recordset GetWebRecset(string strWhere, string strUdl, string strSort, string strUser, string strPassword)
        {
            if (!ValidateLogin(strUdl, strUser, strPassword))
                return null;
            string udl = Local(strUdl);
            XmlDocument records = new XmlDocument();
            records.Load(Path.Combine(Path.GetDirectoryName(udl), Ini(udl, "Connection")["Records"]));
            ADODB.Recordset recordset = new ADODB.Recordset();
            List<string> names = new List<string>();
            foreach (XmlElement field in records.DocumentElement.SelectNodes("Field"))
            {
                recordset.Fields.Append(field.GetAttribute("name"), (ADODB.DataTypeEnum)Enum.Parse(typeof(ADODB.DataTypeEnum), field.GetAttribute("type")));
                names.Add(field.GetAttribute("name"));
            }
            foreach (XmlElement record in records.DocumentElement.SelectNodes("Record"))
            {
                Dictionary<string, object> values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                foreach (string name in names)
                {
                    XmlElement value = (XmlElement)record.SelectSingleNode("Value[@field='" + name + "']");
                    values[name] = value == null ? null : Value(recordset.Fields[name].Type, value.InnerText);
                }
                if (new Where(strWhere, values).Matches())
                    recordset.AddNew(names.ToArray(), names.ConvertAll(n => values[n]).ToArray());
            }
            recordset.MoveFirst();
            if (!string.IsNullOrEmpty(strSort))
                recordset.Sort = strSort;
            return recordset;
        }

        public bool ValidateLogin(string strUdl, string strUser, string strPassword)
        {
            string password;
            if (Ini(Local(strUdl), "Users").TryGetValue(strUser ?? string.Empty, out password) && password == strPassword)
            {
                ErrorNum = 0;
                ErrorMsg = string.Empty;
                return true;
            }
            ErrorNum = LoginFailed;
            ErrorMsg = "Login failed for user '" + strUser + "'.";
            return false;
        }

        // The case names a UDL Windows style, the case tree with ':' for '&'.
        private static string Local(string udl) => udl.Replace(':', '&').Replace('\\', Path.DirectorySeparatorChar);

        private static Dictionary<string, string> Ini(string path, string section)
        {
            Dictionary<string, string> entries = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string current = null;
            foreach (string line in File.ReadAllLines(path))
            {
                string text = line.Trim();
                if (text.StartsWith("[") && text.EndsWith("]"))
                    current = text.Substring(1, text.Length - 2);
                else if (string.Equals(current, section, StringComparison.OrdinalIgnoreCase) && text.IndexOf('=') > 0)
                    entries[text.Substring(0, text.IndexOf('=')).Trim()] = text.Substring(text.IndexOf('=') + 1).Trim();
            }
            return entries;
        }

        private static object Value(ADODB.DataTypeEnum type, string text)
        {
            switch (type)
            {
                case ADODB.DataTypeEnum.adDate:
                case ADODB.DataTypeEnum.adDBDate:
                case ADODB.DataTypeEnum.adDBTimeStamp:
                    return DateTime.Parse(text, CultureInfo.InvariantCulture);
                case ADODB.DataTypeEnum.adInteger:
                case ADODB.DataTypeEnum.adSmallInt:
                    return int.Parse(text, CultureInfo.InvariantCulture);
                case ADODB.DataTypeEnum.adDouble:
                    return double.Parse(text, CultureInfo.InvariantCulture);
                case ADODB.DataTypeEnum.adCurrency:
                    return decimal.Parse(text, CultureInfo.InvariantCulture);
                default:
                    return text;
            }
        }

        /// <summary>A where clause evaluated for one record.</summary>
        private class Where
        {
            private readonly List<string> m_Tokens = new List<string>();
            private readonly Dictionary<string, object> m_Values;
            private int m_Pos;

            public Where(string where, Dictionary<string, object> values)
            {
                m_Values = values;
                foreach (Match token in Regex.Matches(where ?? string.Empty, @"\[[^\]]*\]|'(?:[^']|'')*'|#[^#]*#|<>|<=|>=|[=<>()]|[^\s=<>()]+"))
                    m_Tokens.Add(token.Value);
                if (m_Tokens.Count > 0 && Is(0, "WHERE"))
                    m_Pos++;
            }

            public bool Matches() => m_Pos >= m_Tokens.Count || Or();

            private bool Is(int offset, string word)
                => m_Pos + offset < m_Tokens.Count && string.Equals(m_Tokens[m_Pos + offset], word, StringComparison.OrdinalIgnoreCase);

            private bool Or()
            {
                bool result = And();
                while (Is(0, "OR"))
                {
                    m_Pos++;
                    result |= And();
                }
                return result;
            }

            private bool And()
            {
                bool result = Unary();
                while (Is(0, "AND"))
                {
                    m_Pos++;
                    result &= Unary();
                }
                return result;
            }

            private bool Unary()
            {
                if (Is(0, "NOT"))
                {
                    m_Pos++;
                    return !Unary();
                }
                if (Is(0, "("))
                {
                    m_Pos++;
                    bool inner = Or();
                    m_Pos++;
                    return inner;
                }
                string column = m_Tokens[m_Pos++].Trim('[', ']');
                string op = m_Tokens[m_Pos++].ToUpperInvariant();
                string literal = m_Tokens[m_Pos++];
                object value;
                m_Values.TryGetValue(column, out value);
                if (value == null)
                    return op == "<>";
                if (op == "LIKE")
                {
                    string pattern = "^" + Regex.Escape(literal.Trim('\'').Replace("''", "'")).Replace("%", ".*").Replace("_", ".").Replace(@"\*", ".*").Replace(@"\?", ".") + "$";
                    return Regex.IsMatch(value.ToString(), pattern, RegexOptions.IgnoreCase | RegexOptions.Singleline);
                }
                int order = value is DateTime ? ((DateTime)value).CompareTo(DateTime.Parse(literal.Trim('#'), CultureInfo.GetCultureInfo("en-US")))
                    : value is string ? string.Compare((string)value, literal.Trim('\'').Replace("''", "'"), StringComparison.OrdinalIgnoreCase)
                    : Convert.ToDecimal(value, CultureInfo.InvariantCulture).CompareTo(decimal.Parse(literal, CultureInfo.InvariantCulture));
                switch (op)
                {
                    case "=": return order == 0;
                    case "<>": return order != 0;
                    case "<": return order < 0;
                    case "<=": return order <= 0;
                    case ">": return order > 0;
                    default: return order >= 0;
                }
            }
        }
    }

    /// <summary>Version information of the server module.</summary>
    public interface _ModuleInfo
    {
        string get_ModulePath();
        int get_FileVersion(VELRONOR.VERSION_CONST eValue);
        string get_FileVersionString();
        int get_ProductVersion(VELRONOR.VERSION_CONST eValue);
        string get_ProductVersionString();
        int get_FileSize();
        System.DateTime get_DateLastModified();
        System.DateTime get_DateCreated();
    }

    /// <summary>Coclass interface of ModuleInfoClass.</summary>
    public interface ModuleInfo : _ModuleInfo
    {
    }

    /// <summary>Events of the UDL/ADO connection object.</summary>
    public interface __cUDLADO
    {
        void AsyncProgress(ADODB.EventStatusEnum adStatus, int ReceivedRows, int TotalRows, int DwnLdTime, ref bool Cancel, ref int modVar);
        void AsyncComplete(ADODB.EventStatusEnum adStatus, int ReceivedRows, int TotalRows, int DwnLdTime);
        void SortProgress(int Cur, ref bool Cancel);
        void ConflictDone(string strReturn);
    }

    public delegate void __cUDLADO_AsyncProgressEventHandler(ADODB.EventStatusEnum adStatus, int ReceivedRows, int TotalRows, int DwnLdTime, ref bool Cancel, ref int modVar);
    public delegate void __cUDLADO_AsyncCompleteEventHandler(ADODB.EventStatusEnum adStatus, int ReceivedRows, int TotalRows, int DwnLdTime);
    public delegate void __cUDLADO_SortProgressEventHandler(int Cur, ref bool Cancel);
    public delegate void __cUDLADO_ConflictDoneEventHandler(string strReturn);
#if ADOSRVRENT

    /// <summary>Coclass interface of cUDLADOClass.</summary>
    public interface cUDLADO : _cUDLADO, __cUDLADO_Event
    {
    }

    public interface __cUDLADO_Event
    {
    }

    public delegate void __cBlazeSrvr_AsyncProgressEventHandler(ADODB.EventStatusEnum adStatus, int ReceivedRows, int TotalRows, int DwnLdTime, ref bool Cancel, ref int modVar);
    public delegate void __cBlazeSrvr_SortProgressEventHandler(int Cur, ref bool Cancel);
    public delegate void __cBlazeSrvr_ConflictDoneEventHandler(string strReturn);
#endif
}
