// Stand-in for the SLTMain COM library (the case server): the case-organizer items and the viewable core
// forms of a case.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;

namespace SLTMain
{
    /// <summary>The case-organizer items of the case (CaseInformation.CaseOrganizerCollection): one file each in the
    /// case's CaseOrganizer folder (the HTML page of the tab), in the order of their names.</summary>
    public class CaseOrganizerCollection
    {
        private readonly List<string> m_Files = new List<string>();

        // folder: the case's CaseOrganizer folder, Windows style.
        internal CaseOrganizerCollection(string folder)
        {
            if (Directory.Exists(DataRoot.LocalPath(folder)))
                foreach (string file in Directory.GetFiles(DataRoot.LocalPath(folder)))
                    m_Files.Add(folder + "\\" + Path.GetFileName(file));
            m_Files.Sort(StringComparer.OrdinalIgnoreCase);
        }

        public CaseOrganizerItem this[int index]
        {
            get { return new CaseOrganizerItem(m_Files[index]); }
        }

        public int NumberOfItems(CaseInformation caseInfo)
        {
            return m_Files.Count;
        }

        public CaseOrganizerItem get_NamedItem(string name)
        {
            for (int index = 0; index < m_Files.Count; index++)
                if (string.Equals(this[index].Name, name, StringComparison.OrdinalIgnoreCase))
                    return this[index];
            throw new ArgumentException("The case organizer has no tab " + name + ".");
        }
    }

    /// <summary>One case-organizer item: its name (the name of its file without the extension) and its file.</summary>
    public class CaseOrganizerItem
    {
        private readonly string m_File;

        // file: the item's file, Windows style.
        internal CaseOrganizerItem(string file)
        {
            m_File = file;
        }

        public string Name
        {
            get { return Path.GetFileNameWithoutExtension(DataRoot.LocalPath(m_File)); }
        }

        // The item's file, Windows style.
        public string FileName
        {
            get { return m_File; }
        }
    }

    /// <summary>The core forms the user may view (CaseInformation.ViewableFormCollection): the forms of the case's
    /// core database, listed in Database\Forms.xml of the case as the root's Form name="..." table="..." elements.</summary>
    public class ViewableFormCollection
    {
        private readonly List<ViewableForm> m_Forms = new List<ViewableForm>();

        internal ViewableFormCollection(string formsFile)
        {
            if (!File.Exists(formsFile))
                return;
            XmlDocument forms = new XmlDocument();
            forms.Load(formsFile);
            foreach (XmlElement form in forms.DocumentElement.SelectNodes("Form"))
                m_Forms.Add(new ViewableForm(form.GetAttribute("name"), form.GetAttribute("table")));
        }

        public ViewableForm this[int index]
        {
            get { return m_Forms[index]; }
        }

        public int NumberOfViewableForms(CaseInformation caseInfo)
        {
            return m_Forms.Count;
        }
    }

    /// <summary>One viewable core form: its name and the table behind it.</summary>
    public class ViewableForm
    {
        internal ViewableForm(string name, string table)
        {
            Name = name;
            Table = table;
        }

        public string Name { get; private set; }

        public string Table { get; private set; }
    }
}
