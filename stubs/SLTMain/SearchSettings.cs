// Stand-in for the SLTMain COM library (the case server): the user's search settings of a case
// (SearchSettings, ISearchSettings) and the enums they hold.
using System;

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

    /// <summary>The search settings of a user in a case (CaseInformation.SearchSettings); SaveSettings stores them.</summary>
    public class SearchSettings : ISearchSettings
    {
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
            throw new NotImplementedException("SearchSettings.SaveSettings");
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
