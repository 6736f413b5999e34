// Stand-in for the SLTMain COM library (the case server): the case-organizer items and the viewable core
// forms of a case.
using System;

namespace SLTMain
{
    /// <summary>The case-organizer items of the case (CaseInformation.CaseOrganizerCollection).</summary>
    public class CaseOrganizerCollection
    {
        public CaseOrganizerItem this[int index]
        {
            get { throw new NotImplementedException("CaseOrganizerCollection.this[]"); }
        }

        public int NumberOfItems(CaseInformation caseInfo)
        {
            throw new NotImplementedException("CaseOrganizerCollection.NumberOfItems");
        }

        public CaseOrganizerItem get_NamedItem(string name)
        {
            throw new NotImplementedException("CaseOrganizerCollection.get_NamedItem");
        }
    }

    /// <summary>One case-organizer item: its name and its XML file.</summary>
    public class CaseOrganizerItem
    {
        public string Name
        {
            get { throw new NotImplementedException("CaseOrganizerItem.Name"); }
        }

        public string FileName
        {
            get { throw new NotImplementedException("CaseOrganizerItem.FileName"); }
        }
    }

    /// <summary>The core forms the user may view (CaseInformation.ViewableFormCollection).</summary>
    public class ViewableFormCollection
    {
        public ViewableForm this[int index]
        {
            get { throw new NotImplementedException("ViewableFormCollection.this[]"); }
        }

        public int NumberOfViewableForms(CaseInformation caseInfo)
        {
            throw new NotImplementedException("ViewableFormCollection.NumberOfViewableForms");
        }
    }

    /// <summary>One viewable core form: its name and the table behind it.</summary>
    public class ViewableForm
    {
        public string Name
        {
            get { throw new NotImplementedException("ViewableForm.Name"); }
        }

        public string Table
        {
            get { throw new NotImplementedException("ViewableForm.Table"); }
        }
    }
}
