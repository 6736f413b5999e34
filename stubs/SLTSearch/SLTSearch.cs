// Stand-in for the SLTSearch type library (the text search engine): the excerpter, the text encoder, the text
// format spec and the translators from quick-search text to SQL or repository queries. Built into the SLTMain
// stand-in assembly. Settings are held; searching, excerpting, encoding and translating need the search engine.
using System;

namespace SLTSearch
{
    /// <summary>How a text is encoded in excerpts and highlighted strings.</summary>
    public enum EncodingEnum
    {
        enXML = 0,
        enBase64Encoding = 1,
        enEnca_Unicode = 2
    }

    /// <summary>How the words of a query must be near each other.</summary>
    public enum ProximityModeEnum
    {
        enPMDontExceed = 0,
        enPMWords = 1,
        enMultipleDocProximity = 2,
        enMultipleDocSameFieldProximity = 3
    }

    /// <summary>How page breaks in a text are found.</summary>
    public enum PageBreakModeEnum
    {
        enPMKeepPageBreaks = 0
    }

    /// <summary>How line numbers in a text are found.</summary>
    public enum LineNumberingModeEnum
    {
        enProcessLineNumbers = 0
    }

    /// <summary>The kind of search a document repository takes.</summary>
    public enum SearchTargetEnum
    {
        saFullText = 0,
        saQuickSearch = 1,
        saTran = 2,
        saQueryUnion = 3
    }

    /// <summary>How the Saturn translator quotes values.</summary>
    public enum SaturnQuoteMode
    {
        saQuoteModeNone = 0
    }

    /// <summary>A place in a text: page, line on the page, line in the text and character on the line.</summary>
    public interface TextPosition
    {
        int LogicalPageNum { get; }
        int LogicalLineNum { get; }
        int AbsoluteLineNum { get; }
        int CharacterOffset { get; }
    }

    /// <summary>A search hit: where it starts and ends.</summary>
    public interface SearchHit
    {
        TextPosition StartPosition { get; }
        TextPosition EndPosition { get; }
    }

    /// <summary>An excerpt around a hit: its text and where the hit starts.</summary>
    public interface IExcerpt
    {
        string Text { get; }
        TextPosition HitStartLocation { get; }
    }

    /// <summary>How a text is laid out in pages and numbered lines.</summary>
    public interface ITextFormatSpec
    {
        PageBreakModeEnum PageBreakMode { set; }
        LineNumberingModeEnum LineNumberingMode { set; }
    }

    /// <summary>Coclass interface of the text format spec.</summary>
    public interface TextFormatSpec : ITextFormatSpec
    {
    }

    /// <summary>The text format spec: holds its modes (also usable where SLTDATA takes a text format).</summary>
    public class TextFormatSpecClass : TextFormatSpec, VELRONOR.ITextFormatSpec
    {
        public PageBreakModeEnum PageBreakMode { get; set; }
        public LineNumberingModeEnum LineNumberingMode { get; set; }
    }

    /// <summary>Finds the hits of a query in a text and cuts excerpts around them.</summary>
    public interface IExcerpter
    {
        TextFormatSpec TextFormat { set; }
        EncodingEnum ExcerptEncoding { set; }
        ProximityModeEnum ProximityMode { set; }
        int Proximity { set; }
        string SearchString { set; }
        void SetTextString(string bstrText);
        IExcerpt GetExcerpt(short nRadius, short nMaxLines, bool bHighlight, string bstrHitStart, string bstrHitEnd);
        string HighlightStr(string bstrText, string bstrSearchString, string bstrHitStart, string bstrHitEnd);
        void SetSearchStartPosition(int lAbsoluteLine, int lCharacterOffset);
        SearchHit GetNextHit();
    }

    /// <summary>The excerpter: holds its settings and text; finding hits needs the search engine.</summary>
    public class ExcerpterClass : IExcerpter
    {
        private string m_Text;

        public TextFormatSpec TextFormat { get; set; }
        public EncodingEnum ExcerptEncoding { get; set; }
        public ProximityModeEnum ProximityMode { get; set; }
        public int Proximity { get; set; }
        public string SearchString { get; set; }
        public void SetTextString(string bstrText) => m_Text = bstrText;

        public IExcerpt GetExcerpt(short nRadius, short nMaxLines, bool bHighlight, string bstrHitStart, string bstrHitEnd)
            => throw new NotImplementedException("ExcerpterClass.GetExcerpt");

        public string HighlightStr(string bstrText, string bstrSearchString, string bstrHitStart, string bstrHitEnd)
            => throw new NotImplementedException("ExcerpterClass.HighlightStr");

        public void SetSearchStartPosition(int lAbsoluteLine, int lCharacterOffset)
            => throw new NotImplementedException("ExcerpterClass.SetSearchStartPosition");

        public SearchHit GetNextHit() => throw new NotImplementedException("ExcerpterClass.GetNextHit");
    }

    /// <summary>Encodes a text (XML, Base64, Unicode) the way the excerpter does.</summary>
    public interface ITextEncoder
    {
        string EncodeString(string bstrText, EncodingEnum eEncoding);
    }

    /// <summary>The text encoder of the search engine.</summary>
    public class TextEncoderClass : ITextEncoder
    {
        // XML: the markup characters escaped; Unicode: also every character past ASCII as a character
        // reference; Base64: the UTF-8 bytes.
        public string EncodeString(string bstrText, EncodingEnum eEncoding)
        {
            if (eEncoding == EncodingEnum.enBase64Encoding)
                return Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(bstrText ?? string.Empty));
            System.Text.StringBuilder encoded = new System.Text.StringBuilder();
            foreach (char c in bstrText ?? string.Empty)
            {
                switch (c)
                {
                    case '&': encoded.Append("&amp;"); break;
                    case '<': encoded.Append("&lt;"); break;
                    case '>': encoded.Append("&gt;"); break;
                    case '"': encoded.Append("&quot;"); break;
                    default:
                        if (c > 127 && eEncoding == EncodingEnum.enEnca_Unicode)
                            encoded.Append("&#").Append((int)c).Append(';');
                        else
                            encoded.Append(c);
                        break;
                }
            }
            return encoded.ToString();
        }
    }

    /// <summary>Turns quick-search text into the WHERE clause of a database.</summary>
    public interface IDBQuickSearchTranslator
    {
        string ColumnAliases { set; }
        string ColumnNames { set; }
        string TranslateSearch(string bstrQuickSearch);
    }

    /// <summary>The quick-search translator for Saturn databases: holds its settings; translating needs the search engine.</summary>
    public class SaturnQuickSearchTranslatorClass : IDBQuickSearchTranslator
    {
        public SaturnQuoteMode QuoteMode { get; set; }
        public string ColumnAliases { get; set; }
        public string ColumnNames { get; set; }
        public string TranslateSearch(string bstrQuickSearch)
            => throw new NotImplementedException("SaturnQuickSearchTranslatorClass.TranslateSearch");
    }

    /// <summary>The quick-search translator for Access databases. A term "column op value" (op = &lt;&gt; &lt; &lt;= &gt; &gt;=; the
    /// value runs to the next and/or) compares that column; any other word or "quoted phrase" must occur in one of the
    /// ColumnNames (separated by tabs). Terms are joined by AND unless "or" stands between them; ColumnAliases (alias,
    /// column, alias, column, ... separated by tabs) rename columns. Values are Access literals: 'text' (LIKE with %),
    /// #date#, or numbers.</summary>
    public class AccessQuickSearchTranslatorClass : IDBQuickSearchTranslator
    {
        public string ColumnAliases { get; set; }
        public string ColumnNames { get; set; }

        public string TranslateSearch(string bstrQuickSearch)
        {
            string[] aliases = (ColumnAliases ?? string.Empty).Split('\t');
            System.Text.StringBuilder where = new System.Text.StringBuilder();
            System.Text.RegularExpressions.MatchCollection terms = System.Text.RegularExpressions.Regex.Matches(bstrQuickSearch ?? string.Empty,
                @"(?<column>[^\s""<>=]+)\s*(?<op><>|<=|>=|=|<|>)\s*(?<value>""[^""]*""|.+?)(?=\s+(?i:and|or)\s|$)|""(?<word>[^""]*)""|(?<word>\S+)");
            string join = string.Empty;
            foreach (System.Text.RegularExpressions.Match term in terms)
            {
                string word = term.Groups["word"].Value;
                if (string.Equals(word, "or", StringComparison.OrdinalIgnoreCase) || string.Equals(word, "and", StringComparison.OrdinalIgnoreCase))
                {
                    join = " " + word.ToUpperInvariant() + " ";
                    continue;
                }
                where.Append(where.Length == 0 ? string.Empty : join.Length == 0 ? " AND " : join);
                join = string.Empty;
                if (term.Groups["column"].Success)
                {
                    string column = term.Groups["column"].Value, value = term.Groups["value"].Value.Trim('"');
                    int alias = Array.FindIndex(aliases, a => string.Equals(a, column, StringComparison.OrdinalIgnoreCase));
                    column = alias >= 0 && alias % 2 == 0 && alias + 1 < aliases.Length ? aliases[alias + 1] : column;
                    DateTime date;
                    double number;
                    string literal = DateTime.TryParse(value, System.Globalization.CultureInfo.GetCultureInfo("en-US"), System.Globalization.DateTimeStyles.None, out date)
                        ? "#" + date.ToString("MM/dd/yyyy", System.Globalization.CultureInfo.InvariantCulture) + "#"
                        : double.TryParse(value, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out number) ? value : "'" + value.Replace("'", "''") + "'";
                    where.Append("[").Append(column).Append("] ").Append(term.Groups["op"].Value).Append(" ").Append(literal);
                }
                else
                {
                    string[] columns = (ColumnNames ?? string.Empty).Split(new[] { '\t' }, StringSplitOptions.RemoveEmptyEntries);
                    where.Append("(").Append(string.Join(" OR ", Array.ConvertAll(columns, c => "[" + c.Trim() + "] LIKE '%" + word.Replace("'", "''") + "%'"))).Append(")");
                }
            }
            return where.ToString();
        }
    }

    /// <summary>Turns search text into the query language of a document repository.</summary>
    public interface IQueryTranslator
    {
        string TranslateQuery(SearchTargetEnum eTarget, string bstrSearch, string bstrColumn, string bstrColumnAliases);
    }

    /// <summary>The repository query translator; translating needs the search engine.</summary>
    public class QueryTranslatorClass : IQueryTranslator
    {
        public string TranslateQuery(SearchTargetEnum eTarget, string bstrSearch, string bstrColumn, string bstrColumnAliases)
            => throw new NotImplementedException("QueryTranslatorClass.TranslateQuery");
    }
}
