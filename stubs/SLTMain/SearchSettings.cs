// Stand-in for the SLTMain COM library (the case server): the user's search settings of a case
// (SearchSettings, ISearchSettings) and the enums they hold.
using System;
using System.Globalization;

namespace SLTMain
{
    /// <summary>The search settings as read through the interface.</summary>
    public interface ISearchSettings
    {
        short AndProximity { get; }
        SearchHotFactsEnum HotFacts { get; }
        ProximityModeEnum ProximityMode { get; }
        short Radius { get; }
        bool ShowQAPairs { get; }
    }

    /// <summary>The search settings of a user in a case (CaseInformation.SearchSettings), kept in the section
    /// [SearchSettings] of the user's case settings, one key per setting (enums by name); SaveSettings stores them.
    /// A setting not stored yet has its default: proximity 10, radius 3, 10 hits per page, 80 percent similar, and 0
    /// for the others (no hot-fact filter, simple proximity, no Q/A pairs, not exploded, unsorted, ascending).</summary>
    public class SearchSettings : ISearchSettings
    {
        private const string Section = "SearchSettings";

        internal SearchSettings(ISettings caseSettings)
        {
            AndProximity = short.Parse(Read(caseSettings, "AndProximity", "10"), CultureInfo.InvariantCulture);
            HitsPerPage = int.Parse(Read(caseSettings, "HitsPerPage", "10"), CultureInfo.InvariantCulture);
            HotFacts = (SearchHotFactsEnum)Enum.Parse(typeof(SearchHotFactsEnum), Read(caseSettings, "HotFacts", "HotFactNoFilter"));
            PercentSimilar = int.Parse(Read(caseSettings, "PercentSimilar", "80"), CultureInfo.InvariantCulture);
            ProximityMode = (ProximityModeEnum)Enum.Parse(typeof(ProximityModeEnum), Read(caseSettings, "ProximityMode", "proximityModeSimple"));
            Radius = short.Parse(Read(caseSettings, "Radius", "3"), CultureInfo.InvariantCulture);
            ShowQAPairs = bool.Parse(Read(caseSettings, "ShowQAPairs", "False"));
            SortExploded = (SearchSortExplodedEnum)Enum.Parse(typeof(SearchSortExplodedEnum), Read(caseSettings, "SortExploded", "0"));
            SortField = (SearchSortFieldEnum)Enum.Parse(typeof(SearchSortFieldEnum), Read(caseSettings, "SortField", "enNone"));
            SortOrder = (SearchSortOrderEnum)Enum.Parse(typeof(SearchSortOrderEnum), Read(caseSettings, "SortOrder", "srchSortOrderAscending"));
        }

        // Plain values: the callers set them and read them back; SaveSettings persists them.
        public short AndProximity { get; set; }
        public int HitsPerPage { get; set; }
        public SearchHotFactsEnum HotFacts { get; set; }
        public int PercentSimilar { get; set; }
        public ProximityModeEnum ProximityMode { get; set; }
        public short Radius { get; set; }
        public bool ShowQAPairs { get; set; }
        public SearchSortExplodedEnum SortExploded { get; set; }
        public SearchSortFieldEnum SortField { get; set; }
        public SearchSortOrderEnum SortOrder { get; set; }

        public void SaveSettings(CaseInformation caseInfo)
        {
            ISettings caseSettings = caseInfo.SettingsCase(caseInfo.UserName);
            caseSettings.set_SectionKey(Section, "AndProximity", AndProximity.ToString(CultureInfo.InvariantCulture));
            caseSettings.set_SectionKey(Section, "HitsPerPage", HitsPerPage.ToString(CultureInfo.InvariantCulture));
            caseSettings.set_SectionKey(Section, "HotFacts", HotFacts.ToString());
            caseSettings.set_SectionKey(Section, "PercentSimilar", PercentSimilar.ToString(CultureInfo.InvariantCulture));
            caseSettings.set_SectionKey(Section, "ProximityMode", ProximityMode.ToString());
            caseSettings.set_SectionKey(Section, "Radius", Radius.ToString(CultureInfo.InvariantCulture));
            caseSettings.set_SectionKey(Section, "ShowQAPairs", ShowQAPairs.ToString());
            caseSettings.set_SectionKey(Section, "SortExploded", SortExploded.ToString());
            caseSettings.set_SectionKey(Section, "SortField", SortField.ToString());
            caseSettings.set_SectionKey(Section, "SortOrder", SortOrder.ToString());
        }

        private static string Read(ISettings caseSettings, string key, string defaultValue)
        {
            string value = caseSettings.get_SectionKey(Section, key);
            return value.Length == 0 ? defaultValue : value;
        }
    }

    /// <summary>What the search results are sorted by.</summary>
    public enum SearchSortFieldEnum
    {
        enNone = 0,
        enDocDate = 1,
        enIssues = 2,
        enCanonical = 3
    }

    /// <summary>Ascending or descending result order.</summary>
    public enum SearchSortOrderEnum
    {
        srchSortOrderAscending = 0,
        srchSortOrderDescending = 1
    }

    /// <summary>Whether an issue sort is exploded (one entry per issue); 0 = not exploded.</summary>
    public enum SearchSortExplodedEnum
    {
        srchSortExplodedStandard = 1
    }

    /// <summary>Hot-fact filter of a search; 0 = no filter (hot facts only marked).</summary>
    public enum SearchHotFactsEnum
    {
        HotFactNoFilter = 0,
        srchHFShowMyHotFacts = 1,
        srchHFShowSearchHotFacts = 2,
        hotFactUnhotfactedOnly = 3
    }

    /// <summary>How proximity (AndProximity) is counted.</summary>
    public enum ProximityModeEnum
    {
        proximityModeSimple = 0,
        proximityModeStandard = 1
    }
}
