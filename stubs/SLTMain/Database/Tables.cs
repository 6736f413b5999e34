// Stand-in for the SLTMain COM library (the case server): the files of a case database, as the database stand-in
// reads and writes them. One XML file per table (<table name>.xml) and Forms.xml in the database folder; the format
// is described in stubs/data/README.md.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using VELRONOR;

namespace SLTMain
{
    /// <summary>A column of a table.</summary>
    internal class FieldDef
    {
        public string Name;
        public FieldTypeEnum Type;
        public int Size;
        public bool IsUnique;
        public bool IsIndexed;
        public bool IsSystem;
        public bool IsNullable = true;
        public bool IsReadOnly;
        public FieldPermissionEnum Permission = FieldPermissionEnum.SFP_ReadWrite;

        public bool IsText => Type == FieldTypeEnum.SEFT_FixedLengthText || Type == FieldTypeEnum.SEFT_VariableLengthText ||
            Type == FieldTypeEnum.SEFT_MultiEntry;
    }

    /// <summary>A date value: year, month, day (0: unknown).</summary>
    internal class DateParts
    {
        public int Year;
        public int Month;
        public int Day;
    }

    /// <summary>A time value: hour, minute, second (-1: unknown).</summary>
    internal class TimeParts
    {
        public int Hour;
        public int Minute;
        public int Second;
    }

    /// <summary>
    /// A row: its id, its values by column (absent: null; text as string, Int32 int, Real/Double double, Currency
    /// decimal, Date DateParts, Time TimeParts, DateTime DateTime, MultiEntry a list of strings), the users who
    /// hot-facted it and the files of its OCR text, image and e-doc (relative to the case data folder).
    /// </summary>
    internal class TableRow
    {
        public int Id;
        public Dictionary<string, object> Values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        public List<string> HotFacts = new List<string>();
        public string Ocr = string.Empty;
        public string Image = string.Empty;
        public string EDoc = string.Empty;

        public static Dictionary<string, object> Copy(Dictionary<string, object> values)
        {
            Dictionary<string, object> copy = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            foreach (KeyValuePair<string, object> pair in values)
            {
                copy[pair.Key] = pair.Value is List<string> list ? new List<string>(list) : pair.Value;
            }
            return copy;
        }
    }

    /// <summary>A table file: columns, meta columns, table settings and rows.</summary>
    internal class TableData
    {
        public string Name;
        public string FilePath;
        public bool IsDefault;
        public bool IsHotFactable;
        public string SortColumns = string.Empty;
        public string ImagingColumn = string.Empty;
        public List<FieldDef> Fields = new List<FieldDef>();
        public Dictionary<FormDescriptionMetaColumnEnum, string> MetaColumns = new Dictionary<FormDescriptionMetaColumnEnum, string>();
        public List<TableRow> Rows = new List<TableRow>();

        public FieldDef Field(string name) => Fields.FirstOrDefault(f => string.Equals(f.Name, name, StringComparison.OrdinalIgnoreCase));
        public TableRow Row(int id) => Rows.FirstOrDefault(r => r.Id == id);
        public int NextId => Rows.Count == 0 ? 1 : Rows.Max(r => r.Id) + 1;

        public static TableData Load(string path)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            XmlElement root = doc.DocumentElement;
            TableData table = new TableData
            {
                Name = Path.GetFileNameWithoutExtension(path),
                FilePath = path,
                IsDefault = root.GetAttribute("default") == "1",
                IsHotFactable = root.GetAttribute("hotFactable") == "1",
                SortColumns = root.GetAttribute("sortColumns"),
                ImagingColumn = root.GetAttribute("imagingColumn")
            };
            foreach (XmlElement e in root.SelectNodes("Field"))
            {
                table.Fields.Add(new FieldDef
                {
                    Name = e.GetAttribute("name"),
                    Type = (FieldTypeEnum)Enum.Parse(typeof(FieldTypeEnum), e.GetAttribute("type")),
                    Size = e.HasAttribute("size") ? int.Parse(e.GetAttribute("size"), CultureInfo.InvariantCulture) : 0,
                    IsUnique = e.GetAttribute("unique") == "1",
                    IsIndexed = e.GetAttribute("indexed") == "1",
                    IsSystem = e.GetAttribute("system") == "1",
                    IsNullable = e.GetAttribute("nullable") != "0",
                    IsReadOnly = e.GetAttribute("readOnly") == "1",
                    Permission = e.HasAttribute("permission")
                        ? (FieldPermissionEnum)Enum.Parse(typeof(FieldPermissionEnum), e.GetAttribute("permission"))
                        : FieldPermissionEnum.SFP_ReadWrite
                });
            }
            foreach (XmlElement e in root.SelectNodes("MetaColumn"))
            {
                FormDescriptionMetaColumnEnum meta = (FormDescriptionMetaColumnEnum)Enum.Parse(typeof(FormDescriptionMetaColumnEnum), e.GetAttribute("type"));
                table.MetaColumns[meta] = e.GetAttribute("field");
            }
            foreach (XmlElement e in root.SelectNodes("Row"))
            {
                TableRow row = new TableRow
                {
                    Id = int.Parse(e.GetAttribute("id"), CultureInfo.InvariantCulture),
                    Ocr = e.GetAttribute("ocr"),
                    Image = e.GetAttribute("image"),
                    EDoc = e.GetAttribute("edoc")
                };
                row.HotFacts.AddRange(e.GetAttribute("hotFacts").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
                foreach (XmlElement v in e.SelectNodes("Value"))
                {
                    FieldDef field = table.Field(v.GetAttribute("field"));
                    if (field != null)
                    {
                        object value = ReadValue(field, v);
                        if (value != null)
                        {
                            row.Values[field.Name] = value;
                        }
                    }
                }
                table.Rows.Add(row);
            }
            return table;
        }

        public void Save()
        {
            XmlDocument doc = new XmlDocument();
            doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
            XmlElement root = doc.CreateElement("Table");
            SetFlag(root, "default", IsDefault);
            SetFlag(root, "hotFactable", IsHotFactable);
            SetText(root, "sortColumns", SortColumns);
            SetText(root, "imagingColumn", ImagingColumn);
            doc.AppendChild(root);
            foreach (FieldDef field in Fields)
            {
                XmlElement e = doc.CreateElement("Field");
                e.SetAttribute("name", field.Name);
                e.SetAttribute("type", field.Type.ToString());
                if (field.Size > 0)
                {
                    e.SetAttribute("size", field.Size.ToString(CultureInfo.InvariantCulture));
                }
                SetFlag(e, "unique", field.IsUnique);
                SetFlag(e, "indexed", field.IsIndexed);
                SetFlag(e, "system", field.IsSystem);
                if (!field.IsNullable)
                {
                    e.SetAttribute("nullable", "0");
                }
                SetFlag(e, "readOnly", field.IsReadOnly);
                if (field.Permission != FieldPermissionEnum.SFP_ReadWrite)
                {
                    e.SetAttribute("permission", field.Permission.ToString());
                }
                root.AppendChild(e);
            }
            foreach (KeyValuePair<FormDescriptionMetaColumnEnum, string> meta in MetaColumns)
            {
                XmlElement e = doc.CreateElement("MetaColumn");
                e.SetAttribute("type", meta.Key.ToString());
                e.SetAttribute("field", meta.Value);
                root.AppendChild(e);
            }
            foreach (TableRow row in Rows)
            {
                XmlElement e = doc.CreateElement("Row");
                e.SetAttribute("id", row.Id.ToString(CultureInfo.InvariantCulture));
                SetText(e, "hotFacts", string.Join(";", row.HotFacts.ToArray()));
                SetText(e, "ocr", row.Ocr);
                SetText(e, "image", row.Image);
                SetText(e, "edoc", row.EDoc);
                foreach (FieldDef field in Fields)
                {
                    if (row.Values.TryGetValue(field.Name, out object value) && value != null)
                    {
                        XmlElement v = doc.CreateElement("Value");
                        v.SetAttribute("field", field.Name);
                        WriteValue(value, v);
                        e.AppendChild(v);
                    }
                }
                root.AppendChild(e);
            }
            string temp = FilePath + ".tmp";
            using (XmlWriter writer = XmlWriter.Create(temp, new XmlWriterSettings { Indent = true, Encoding = new UTF8Encoding(false) }))
            {
                doc.Save(writer);
            }
            File.Copy(temp, FilePath, true);
            File.Delete(temp);
        }

        private static void SetFlag(XmlElement e, string name, bool value)
        {
            if (value)
            {
                e.SetAttribute(name, "1");
            }
        }

        private static void SetText(XmlElement e, string name, string value)
        {
            if (!string.IsNullOrEmpty(value))
            {
                e.SetAttribute(name, value);
            }
        }

        private static object ReadValue(FieldDef field, XmlElement v)
        {
            if (field.Type == FieldTypeEnum.SEFT_MultiEntry)
            {
                List<string> items = v.SelectNodes("Item").Cast<XmlElement>().Select(i => i.InnerText).Where(s => s.Length > 0).ToList();
                return items.Count > 0 ? items : null;
            }
            string text = v.InnerText;
            return text.Length == 0 ? null : Values.FromStorage(field.Type, text);
        }

        private static void WriteValue(object value, XmlElement v)
        {
            if (value is List<string> items)
            {
                foreach (string item in items)
                {
                    XmlElement i = v.OwnerDocument.CreateElement("Item");
                    i.InnerText = item;
                    v.AppendChild(i);
                }
            }
            else
            {
                v.InnerText = Values.ToStorage(value);
            }
        }
    }

    /// <summary>Values in their stored text form: invariant numbers, dates YYYY-MM-DD and times HH:MM:SS (00 or -- when unknown).</summary>
    internal static class Values
    {
        public static object FromStorage(FieldTypeEnum type, string text)
        {
            CultureInfo inv = CultureInfo.InvariantCulture;
            switch (type)
            {
                case FieldTypeEnum.SEFT_Int32:
                    return int.Parse(text, inv);
                case FieldTypeEnum.SEFT_Real:
                case FieldTypeEnum.SEFT_Double:
                    return double.Parse(text, inv);
                case FieldTypeEnum.SEFT_Currency:
                    return decimal.Parse(text, inv);
                case FieldTypeEnum.SEFT_Date:
                    string[] d = text.Split('-');
                    return new DateParts { Year = int.Parse(d[0], inv), Month = int.Parse(d[1], inv), Day = int.Parse(d[2], inv) };
                case FieldTypeEnum.SEFT_Time:
                    int[] t = text.Split(':').Select(p => p == "--" ? -1 : int.Parse(p, inv)).ToArray();
                    return new TimeParts { Hour = t[0], Minute = t[1], Second = t[2] };
                case FieldTypeEnum.SEFT_DateTime:
                    return DateTime.Parse(text, inv, DateTimeStyles.RoundtripKind);
                default:
                    return text;
            }
        }

        public static string ToStorage(object value)
        {
            CultureInfo inv = CultureInfo.InvariantCulture;
            switch (value)
            {
                case DateParts d:
                    return string.Format(inv, "{0:0000}-{1:00}-{2:00}", d.Year, d.Month, d.Day);
                case TimeParts t:
                    return string.Join(":", new[] { t.Hour, t.Minute, t.Second }.Select(p => p < 0 ? "--" : p.ToString("00", inv)).ToArray());
                case DateTime dt:
                    return dt.ToString("yyyy-MM-ddTHH:mm:ss", inv);
                case double r:
                    return r.ToString("R", inv);
                case List<string> items:
                    return string.Join("; ", items.ToArray());
                default:
                    return Convert.ToString(value, inv);
            }
        }
    }

    /// <summary>A form: a view of a table, its fields in order with their properties and lookups.</summary>
    internal class FormDef
    {
        public string Name;
        public string Table;
        public List<FormFieldDef> Fields = new List<FormFieldDef>();

        public static List<FormDef> Load(string path)
        {
            List<FormDef> forms = new List<FormDef>();
            if (!File.Exists(path))
            {
                return forms;
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(path);
            foreach (XmlElement f in doc.DocumentElement.SelectNodes("Form"))
            {
                FormDef form = new FormDef { Name = f.GetAttribute("name"), Table = f.GetAttribute("table") };
                foreach (XmlElement e in f.SelectNodes("Field"))
                {
                    FormFieldDef field = new FormFieldDef { Name = e.GetAttribute("name") };
                    foreach (string p in e.GetAttribute("properties").Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        field.Properties.Add((FormFieldPropertyEnum)Enum.Parse(typeof(FormFieldPropertyEnum), p));
                    }
                    foreach (XmlElement l in e.SelectNodes("Lookup"))
                    {
                        field.Lookups.Add(new LookupDef
                        {
                            Table = l.GetAttribute("table"),
                            Column = l.GetAttribute("column"),
                            Key = l.GetAttribute("key"),
                            Value = l.GetAttribute("value")
                        });
                    }
                    form.Fields.Add(field);
                }
                forms.Add(form);
            }
            return forms;
        }
    }

    internal class FormFieldDef
    {
        public string Name;
        public HashSet<FormFieldPropertyEnum> Properties = new HashSet<FormFieldPropertyEnum>();
        public List<LookupDef> Lookups = new List<LookupDef>();
    }

    internal class LookupDef
    {
        public string Table;
        public string Column;
        public string Key;
        public string Value;
    }
}
