// Stand-in for the SLTSearch type library (the text search engine): the excerpter, the text encoder, the text
// format spec and the translators from quick-search text to SQL or repository queries. Built into the SLTMain
// stand-in assembly. The excerpter finds hits in texts and the encoder encodes; the translators hold their settings,
// translating needs the search engine.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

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

    /// <summary>
    /// The excerpter: finds the hits of SearchString (quick-search text as the text-document translator writes it:
    /// words, "*" and "?" wildcards, "phrases", AND / OR / NOT, parentheses) in the text given. A word of the query
    /// matches a word of the text (letters and digits) in any case; a phrase, its words in a row, across lines too.
    /// Terms under NOT are no hits. A text's lines end at \r\n, \n or \r; a form feed starts a new page and is no
    /// text. A position: the line in the text (from 0), the page (from 1), the line on its page (from 0: a page's first
    /// line is its heading) and the character on the line (from 0; a hit ends at the character after it).
    /// GetNextHit hands out the hits from the start position on; GetExcerpt, if the text satisfies the whole query,
    /// the lines around the next hit (radius lines before and after, on its page, after the last excerpt; the hits
    /// they hold go with it), each line ended by \n and encoded with the hits between the tags; its location is its
    /// first line.
    /// HighlightStr puts the tags around every hit of a text. Encoding: XML (Base64 too, as the excerpts stay lines
    /// of markup that the callers split), Unicode also writes the characters past ASCII as character references.
    /// The proximity settings are held only.
    /// </summary>
    public class ExcerpterClass : IExcerpter
    {
        private string m_Text = string.Empty;
        private string m_SearchString = string.Empty;
        private TextLines m_Lines;
        private List<Hit> m_Hits;
        private bool m_Matches;
        private int m_Next;
        private int m_LastLine = -1;

        public TextFormatSpec TextFormat { get; set; }
        public EncodingEnum ExcerptEncoding { get; set; }
        public ProximityModeEnum ProximityMode { get; set; }
        public int Proximity { get; set; }

        public string SearchString
        {
            get { return m_SearchString; }
            set { m_SearchString = value ?? string.Empty; m_Hits = null; }
        }

        public void SetTextString(string bstrText)
        {
            m_Text = bstrText ?? string.Empty;
            m_Hits = null;
        }

        public void SetSearchStartPosition(int lAbsoluteLine, int lCharacterOffset)
        {
            Find();
            m_Next = m_Hits.FindIndex(h => h.Start.AbsoluteLineNum > lAbsoluteLine ||
                h.Start.AbsoluteLineNum == lAbsoluteLine && h.Start.CharacterOffset >= lCharacterOffset);
            m_Next = m_Next < 0 ? m_Hits.Count : m_Next;
            m_LastLine = -1;
        }

        public SearchHit GetNextHit()
        {
            Find();
            return m_Next < m_Hits.Count ? m_Hits[m_Next++] : null;
        }

        public IExcerpt GetExcerpt(short nRadius, short nMaxLines, bool bHighlight, string bstrHitStart, string bstrHitEnd)
        {
            Find();
            if (!m_Matches || m_Next >= m_Hits.Count)
            {
                return null;
            }
            Hit hit = m_Hits[m_Next];
            int radius = Math.Max(0, (int)nRadius);
            int first = Math.Max(Math.Max(hit.Start.AbsoluteLineNum - radius, m_Lines.PageStart(hit.Start.AbsoluteLineNum)), m_LastLine + 1);
            int last = Math.Min(hit.End.AbsoluteLineNum + radius, m_Lines.PageEnd(hit.Start.AbsoluteLineNum));
            if (nMaxLines > 0)
            {
                last = Math.Max(hit.End.AbsoluteLineNum, Math.Min(last, first + nMaxLines - 1));
            }
            List<Hit> hits = new List<Hit>();
            while (m_Next < m_Hits.Count && m_Hits[m_Next].Start.AbsoluteLineNum <= last)
            {
                last = Math.Max(last, m_Hits[m_Next].End.AbsoluteLineNum);
                hits.Add(m_Hits[m_Next++]);
            }
            m_LastLine = last;
            StringBuilder text = new StringBuilder();
            for (int line = first; line <= last; line++)
            {
                text.Append(Mark(m_Lines.Text[line], line, bHighlight ? hits : new List<Hit>(), bstrHitStart, bstrHitEnd)).Append('\n');
            }
            return new Excerpt(text.ToString(), m_Lines.Position(first, 0));
        }

        public string HighlightStr(string bstrText, string bstrSearchString, string bstrHitStart, string bstrHitEnd)
        {
            TextLines lines = new TextLines(bstrText ?? string.Empty);
            List<Hit> hits = new QueryHits(bstrSearchString, lines).Hits;
            StringBuilder text = new StringBuilder();
            for (int line = 0; line < lines.Text.Count; line++)
            {
                text.Append(Mark(lines.Text[line], line, hits, bstrHitStart, bstrHitEnd)).Append(lines.Ends[line]);
            }
            return text.ToString();
        }

        private void Find()
        {
            if (m_Hits == null)
            {
                m_Lines = new TextLines(m_Text);
                QueryHits found = new QueryHits(m_SearchString, m_Lines);
                m_Hits = found.Hits;
                m_Matches = found.Matches;
                m_Next = 0;
                m_LastLine = -1;
            }
        }

        // The line encoded, with the start tag where a hit starts on it and the end tag where one ends.
        private string Mark(string line, int lineNum, List<Hit> hits, string start, string end)
        {
            StringBuilder marked = new StringBuilder();
            int done = 0;
            foreach (Hit hit in hits)
            {
                foreach (TextPos pos in new[] { hit.Start, hit.End })
                {
                    if (pos.AbsoluteLineNum == lineNum)
                    {
                        marked.Append(Encode(line.Substring(done, pos.CharacterOffset - done))).Append(pos == hit.Start ? start : end);
                        done = pos.CharacterOffset;
                    }
                }
            }
            return marked.Append(Encode(line.Substring(done))).ToString();
        }

        private string Encode(string text)
        {
            return new TextEncoderClass().EncodeString(text, ExcerptEncoding == EncodingEnum.enEnca_Unicode ? EncodingEnum.enEnca_Unicode : EncodingEnum.enXML);
        }

        // The lines of a text: their text (form feeds taken out), their line ends and their pages.
        private class TextLines
        {
            public readonly List<string> Text = new List<string>();
            public readonly List<string> Ends = new List<string>();
            private readonly List<int> m_Pages = new List<int>();
            private readonly List<int> m_PageStarts = new List<int>();

            public TextLines(string text)
            {
                string[] parts = Regex.Split(text, "(\r\n|\n|\r)");
                for (int i = 0; i < parts.Length; i += 2)
                {
                    if (parts[i].IndexOf('\f') >= 0 && Text.Count > 0 || m_PageStarts.Count == 0)
                    {
                        m_PageStarts.Add(Text.Count);
                    }
                    m_Pages.Add(m_PageStarts.Count);
                    Text.Add(parts[i].Replace("\f", string.Empty));
                    Ends.Add(i + 1 < parts.Length ? parts[i + 1] : string.Empty);
                }
            }

            public int PageStart(int line) => m_PageStarts[m_Pages[line] - 1];
            public int PageEnd(int line) => m_Pages[line] < m_PageStarts.Count ? m_PageStarts[m_Pages[line]] - 1 : Text.Count - 1;
            public TextPos Position(int line, int offset) => new TextPos(m_Pages[line], line - PageStart(line), line, offset);
        }

        // The hits of a query in a text (its terms that are not under NOT, in the order of the text, none inside
        // another) and whether the text satisfies the query.
        private class QueryHits
        {
            private readonly TextLines m_Lines;
            private readonly List<Match> m_Words = new List<Match>();
            private readonly List<int> m_WordLines = new List<int>();
            public readonly List<Hit> Hits = new List<Hit>();
            public readonly bool Matches;

            public QueryHits(string query, TextLines lines)
            {
                m_Lines = lines;
                for (int line = 0; line < lines.Text.Count; line++)
                {
                    foreach (Match word in Regex.Matches(lines.Text[line], "[\\p{L}\\p{N}]+"))
                    {
                        m_Words.Add(word);
                        m_WordLines.Add(line);
                    }
                }
                BELDEVIK.QuickSearchQueryParserClass parser = new BELDEVIK.QuickSearchQueryParserClass();
                parser.UnknownColumnHandling = BELDEVIK.UnknownColumnHandlingEnum.SUC_Discard;
                VELRONOR.IQuery parsed = parser.ParseWhereClause(query);
                VELRONOR.ISearchField root = parsed == null ? null : parsed.SearchTree.SearchRoot;
                Matches = root != null && Evaluate(root, true);
                Hits.Sort((a, b) => a.Start.AbsoluteLineNum != b.Start.AbsoluteLineNum ? a.Start.AbsoluteLineNum - b.Start.AbsoluteLineNum
                    : a.Start.CharacterOffset != b.Start.CharacterOffset ? a.Start.CharacterOffset - b.Start.CharacterOffset
                    : b.End.AbsoluteLineNum * 100000 + b.End.CharacterOffset - a.End.AbsoluteLineNum * 100000 - a.End.CharacterOffset);
                for (int i = 1; i < Hits.Count; i++)
                {
                    Hit previous = Hits[i - 1];
                    if (Hits[i].Start.AbsoluteLineNum < previous.End.AbsoluteLineNum ||
                        Hits[i].Start.AbsoluteLineNum == previous.End.AbsoluteLineNum && Hits[i].Start.CharacterOffset < previous.End.CharacterOffset)
                    {
                        Hits.RemoveAt(i--);
                    }
                }
            }

            // Whether the text satisfies the node; the hits of the terms not under NOT are collected.
            private bool Evaluate(VELRONOR.ISearchField node, bool positive)
            {
                BELDEVIK.SearchConnectorField join = node as BELDEVIK.SearchConnectorField;
                if (join != null)
                {
                    bool left = join.Left == null || Evaluate(join.Left, positive);
                    VELRONOR.FilterConnectorEnum connector = join.Connector;
                    bool negate = connector == VELRONOR.FilterConnectorEnum.SEFC_AndNot || connector == VELRONOR.FilterConnectorEnum.SEFC_OrNot;
                    bool right = Evaluate(join.Right, positive && !negate) != negate;
                    return connector == VELRONOR.FilterConnectorEnum.SEFC_Or || connector == VELRONOR.FilterConnectorEnum.SEFC_OrNot ? left || right : left && right;
                }
                BELDEVIK.SearchConditionField condition = node as BELDEVIK.SearchConditionField;
                if (condition == null || string.IsNullOrEmpty(condition.Value))
                {
                    return true;
                }
                List<Hit> hits = TermHits(condition.Value);
                if (positive)
                {
                    Hits.AddRange(hits);
                }
                return hits.Count > 0;
            }

            // Where the words of the term occur in a row.
            private List<Hit> TermHits(string term)
            {
                List<Regex> wanted = new List<Regex>();
                foreach (Match word in Regex.Matches(term, "[\\p{L}\\p{N}*?]+"))
                {
                    wanted.Add(new Regex("^" + Regex.Escape(word.Value).Replace("\\*", ".*").Replace("\\?", ".") + "$", RegexOptions.IgnoreCase));
                }
                List<Hit> hits = new List<Hit>();
                for (int start = 0; wanted.Count > 0 && start + wanted.Count <= m_Words.Count; start++)
                {
                    bool all = true;
                    for (int i = 0; i < wanted.Count && all; i++)
                    {
                        all = wanted[i].IsMatch(m_Words[start + i].Value);
                    }
                    if (all)
                    {
                        Match last = m_Words[start + wanted.Count - 1];
                        hits.Add(new Hit(m_Lines.Position(m_WordLines[start], m_Words[start].Index),
                            m_Lines.Position(m_WordLines[start + wanted.Count - 1], last.Index + last.Length)));
                    }
                }
                return hits;
            }
        }

        private class TextPos : TextPosition
        {
            public TextPos(int page, int pageLine, int line, int offset)
            {
                LogicalPageNum = page;
                LogicalLineNum = pageLine;
                AbsoluteLineNum = line;
                CharacterOffset = offset;
            }

            public int LogicalPageNum { get; }
            public int LogicalLineNum { get; }
            public int AbsoluteLineNum { get; }
            public int CharacterOffset { get; }
        }

        private class Hit : SearchHit
        {
            public Hit(TextPos start, TextPos end)
            {
                Start = start;
                End = end;
            }

            public TextPos Start { get; }
            public TextPos End { get; }
            public TextPosition StartPosition => Start;
            public TextPosition EndPosition => End;
        }

        private class Excerpt : IExcerpt
        {
            public Excerpt(string text, TextPosition location)
            {
                Text = text;
                HitStartLocation = location;
            }

            public string Text { get; }
            public TextPosition HitStartLocation { get; }
        }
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
