// Stand-in for the SLTDATA type library (imported as BELDEVIK): the default query (search tree, sort orders, virtual
// columns, properties), the quick-search parser (where clause, sort clause, query syntax help, full-boolean items)
// and the field searcher. The case database stand-in (SLTMain) evaluates the search trees built here.
//
// Quick-search syntax, as the pages and the business logic build it (keywords and operators in any case):
//   fraud contract          words: each must occur in some text column of the row ("*" and "?" are wildcards)
//   "breach of contract"    a phrase: the words in this order in one text column
//   a AND b, a b            both;  a OR b: either;  NOT a, a AND NOT b, a OR NOT b;  ( ) group; AND binds before OR
//   Column op value         a condition on one column ([Column Name] for names with spaces; AnyText for any text
//                           column); op: eq = ne <> != gt > ge >= lt < le <= contains bw ew; value: a word or "quoted"
//                           (^" is a quote inside quotes)
//   Column exists, Column fails                  the column has a value / has none
//   Column in (a, b, c), Column bet a and b      one of the values / between the two values, ends included
//   Dates are written in the display format of the date parser configuration, or as YYYYMMDD, MMM/*/YYYY, */*/YYYY,
//   YYYY ...: "*" (and a part left out) matches any month, day or year.
// Sort clause: Column, Column=A, Column=D, ColumnëA, ColumnëD (exploded: one row per entry of a multi-entry column),
// several separated by spaces, optionally inside [sort=...].
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Text;

namespace BELDEVIK
{
    /// <summary>Coclass interface of the default query.</summary>
    public interface DefaultQuery : IQuery
    {
    }

    /// <summary>A query: table, search tree, sort orders, row limit (-1: none), virtual columns and properties.</summary>
    public class DefaultQueryClass : DefaultQuery
    {
        private readonly Dictionary<QueryPropertyEnum, object> m_Properties = new Dictionary<QueryPropertyEnum, object>();

        public string TableName { get; set; }
        public int MaxNumRecords { get; set; } = -1;
        public ISearchTree SearchTree { get; } = new DefaultSearchTreeClass();
        public ISortOrderCollection SortCollection { get; } = new DefaultSortOrderCollectionClass();
        public IWritableVirtualColumnCollection VirtualColumns { get; } = new DefaultVirtualColumnCollectionClass();

        public void AppendSort(ISortOrder pSortOrder) => SortCollection.Add(pSortOrder);

        public void ClearSort()
        {
            while (SortCollection.Count > 0)
            {
                SortCollection.Remove(0);
            }
        }

        public object get_Property(QueryPropertyEnum eProperty) => m_Properties.TryGetValue(eProperty, out object value) ? value : false;
        public void set_Property(QueryPropertyEnum eProperty, object vtValue) => m_Properties[eProperty] = vtValue;
    }

    /// <summary>The virtual columns a query asks for.</summary>
    public class DefaultVirtualColumnCollectionClass : IWritableVirtualColumnCollection
    {
        private readonly List<VirtualColumnEnum> m_Items = new List<VirtualColumnEnum>();

        public int Count => m_Items.Count;
        public VirtualColumnEnum this[int lIndex] => m_Items[lIndex];
        public bool Contains(VirtualColumnEnum eColumn) => m_Items.Contains(eColumn);
        /// <summary>
        /// In this stub, reading or replacing the whole column array throws
        /// NotImplementedException, unlike the library's collection, which implements both members.
        /// Only Add, Contains, Count and the indexer work here.
        /// </summary>
        Array IVirtualColumnCollection.get_Items() => throw new NotImplementedException("DefaultVirtualColumnCollectionClass.get_Items");
        void IVirtualColumnCollection.set_Items(ref Array arrVirtualCols) => throw new NotImplementedException("DefaultVirtualColumnCollectionClass.set_Items");

        public void Add(VirtualColumnEnum eColumn)
        {
            if (!m_Items.Contains(eColumn))
            {
                m_Items.Add(eColumn);
            }
        }
    }

    /// <summary>The WHERE tree of a query; appending joins the new condition to the root with the connector.</summary>
    public class DefaultSearchTreeClass : ISearchTree
    {
        public ISearchField SearchRoot { get; set; }

        public void AppendSearchField(ISearchField pSearchField, FilterConnectorEnum eConnector)
        {
            SearchRoot = SearchConnectorField.Join(SearchRoot, eConnector, pSearchField);
        }
    }

    /// <summary>Two conditions joined by And, Or, AndNot or OrNot; with no left side it is NOT Right.</summary>
    public class SearchConnectorField : ISearchField
    {
        public ISearchField Left { get; set; }
        public FilterConnectorEnum Connector { get; set; }
        public ISearchField Right { get; set; }
        public bool Parenthesized { get; set; }

        public static ISearchField Join(ISearchField left, FilterConnectorEnum connector, ISearchField right)
        {
            bool negate = connector == FilterConnectorEnum.SEFC_AndNot || connector == FilterConnectorEnum.SEFC_OrNot;
            if (right == null)
            {
                return left;
            }
            if (left == null && !negate)
            {
                return right;
            }
            if (left == null)
            {
                connector = FilterConnectorEnum.SEFC_AndNot;
            }
            if (connector == FilterConnectorEnum.SEFC_None)
            {
                connector = FilterConnectorEnum.SEFC_And;
            }
            return new SearchConnectorField { Left = left, Connector = connector, Right = right };
        }
    }

    /// <summary>One condition: a column (null: any text column) compared with a value by an operator.</summary>
    public class SearchConditionField : ISearchField
    {
        public string ColumnName { get; set; }
        public QueryOperatorEnum Operator { get; set; }
        public string Value { get; set; }
        public bool Parenthesized { get; set; }
        // How date values of the condition read (the parser's date configuration when it parsed them).
        public IDateParserConfig DateFormat { get; set; }
    }

    /// <summary>The quick-search parser's own settings.</summary>
    public interface IDefaultQuickSearchQueryParser
    {
        LikelyAliasMap ColumnAliases { set; }
        DefaultTableDef SourceTableDef { set; }
        UnknownColumnHandlingEnum UnknownColumnHandling { set; }
        void AddDiscardColumns(DefaultTableDef pTableDef);
    }

    /// <summary>The quick-search parser (syntax at the top of this file).</summary>
    public class QuickSearchQueryParserClass : IDefaultQuickSearchQueryParser, IQuickSearchWhereClauseParser, IQuickSearchSortClauseParser,
        IDateParseInitialize, IQuerySyntaxProvider, IFullBooleanProcessor
    {
        private readonly List<DefaultTableDef> m_DiscardColumns = new List<DefaultTableDef>();

        public LikelyAliasMap ColumnAliases { get; set; }
        public DefaultTableDef SourceTableDef { get; set; }
        public UnknownColumnHandlingEnum UnknownColumnHandling { get; set; }
        public IDateParserConfig DateParserConfig { get; } = new DateParserConfigClass();
        public void AddDiscardColumns(DefaultTableDef pTableDef) => m_DiscardColumns.Add(pTableDef);

        // Column names in conditions the parser takes without a table (set by the text-document translator, which
        // leaves conditions on columns out): a word before an operator word names a column.
        internal bool AnyColumnName { get; set; }

        // A blank where clause is no query: null.
        public IQuery ParseWhereClause(string bstrWhereClause)
        {
            if (string.IsNullOrWhiteSpace(bstrWhereClause))
            {
                return null;
            }
            DefaultQueryClass query = new DefaultQueryClass();
            query.TableName = SourceTableDef?.LogicalTableName;
            WhereParser parser = new WhereParser(this, bstrWhereClause ?? string.Empty);
            query.SearchTree.SearchRoot = parser.Parse();
            query.MaxNumRecords = parser.Limit;
            return query;
        }

        public ISortOrderCollection ParseSortClause(string bstrSortClause)
        {
            string clause = (bstrSortClause ?? string.Empty).Trim();
            if (clause.StartsWith("[sort=", StringComparison.OrdinalIgnoreCase) && clause.EndsWith("]"))
            {
                clause = clause.Substring(6, clause.Length - 7);
            }
            ISortOrderCollection orders = new DefaultSortOrderCollectionClass();
            foreach (string item in clause.Split(new[] { ' ', ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int mark = item.LastIndexOfAny(new[] { '=', 'ë' });
                string name = mark < 0 ? item : item.Substring(0, mark);
                bool descending = mark >= 0 && item.Substring(mark + 1).StartsWith("D", StringComparison.OrdinalIgnoreCase);
                bool exploded = mark >= 0 && item[mark] == 'ë';
                ISortOrder order = new DefaultSortOrderClass();
                order.ColumnName = ColumnName(name) ?? name;
                order.SortOrder = exploded ? (descending ? SortOrderEnum.SESO_Exploded_Descending : SortOrderEnum.SESO_Exploded_Ascending)
                    : (descending ? SortOrderEnum.SESO_Descending : SortOrderEnum.SESO_Ascending);
                orders.Add(order);
            }
            return orders;
        }

        public IQuerySyntax GetQuerySyntaxForTable(ITableDef pTableDef)
        {
            QuerySyntax syntax = new QuerySyntax();
            IDBFieldCollection fields = pTableDef.Fields;
            for (int i = 0; i < fields.Count; i++)
            {
                IDBField field = fields.get_Item(i);
                QuerySyntaxItemCollection items = new QuerySyntaxItemCollection(field.Name);
                foreach (QueryOperatorEnum op in OperatorsFor(field.Type))
                {
                    items.Add(new QuerySyntaxItem(s_Descriptions[op], s_Operators[op]));
                }
                syntax.Add(items);
            }
            return syntax;
        }

        public IFullBooleanItemCollection GetFullBooleanItemsForQuery(IQuery pQuery)
        {
            FullBooleanItemCollection items = new FullBooleanItemCollection();
            if (pQuery != null)
            {
                Flatten(pQuery.SearchTree.SearchRoot, FilterConnectorEnum.SEFC_None, items);
            }
            return items;
        }

        private static void Flatten(ISearchField node, FilterConnectorEnum connector, FullBooleanItemCollection items)
        {
            int first = items.Count;
            SearchConnectorField join = node as SearchConnectorField;
            SearchConditionField condition = node as SearchConditionField;
            if (join != null)
            {
                if (join.Left != null)
                {
                    Flatten(join.Left, connector, items);
                    Flatten(join.Right, join.Connector, items);
                }
                else
                {
                    Flatten(join.Right, connector == FilterConnectorEnum.SEFC_Or ? FilterConnectorEnum.SEFC_OrNot : FilterConnectorEnum.SEFC_AndNot, items);
                }
            }
            else if (condition != null)
            {
                items.Add(new FullBooleanItem
                {
                    Connector = connector,
                    ColumnName = condition.ColumnName ?? "AnyText",
                    Operator = condition.Operator,
                    Value = condition.Value ?? string.Empty
                });
            }
            bool parenthesized = join != null ? join.Parenthesized : condition != null && condition.Parenthesized;
            if (parenthesized && items.Count > first)
            {
                items.ItemAt(first).OpenParens++;
                items.ItemAt(items.Count - 1).CloseParens++;
            }
        }

        // The table's spelling of a column, or null when the table has no such column.
        internal string ColumnName(string name)
        {
            if (SourceTableDef == null || !SourceTableDef.Fields.ItemExists(name))
            {
                return null;
            }
            return SourceTableDef.Fields.get_NamedItem(name).Name;
        }

        internal bool IsDiscarded(string column)
        {
            return m_DiscardColumns.Exists(tableDef => tableDef != null && tableDef.Fields.ItemExists(column));
        }

        private static IEnumerable<QueryOperatorEnum> OperatorsFor(FieldTypeEnum type)
        {
            switch (type)
            {
                case FieldTypeEnum.SEFT_FixedLengthText:
                case FieldTypeEnum.SEFT_VariableLengthText:
                case FieldTypeEnum.SEFT_MultiEntry:
                    return new[] { QueryOperatorEnum.QO_Contains, QueryOperatorEnum.QO_EqualTo, QueryOperatorEnum.QO_NotEqualTo,
                        QueryOperatorEnum.QO_BeginsWith, QueryOperatorEnum.QO_EndsWith, QueryOperatorEnum.QO_Exists, QueryOperatorEnum.QO_Fails };
                default:
                    return new[] { QueryOperatorEnum.QO_EqualTo, QueryOperatorEnum.QO_NotEqualTo, QueryOperatorEnum.QO_GreaterThan,
                        QueryOperatorEnum.QO_GreaterThanOrEqualTo, QueryOperatorEnum.QO_LessThan, QueryOperatorEnum.QO_LessThanOrEqualTo,
                        QueryOperatorEnum.QO_Exists, QueryOperatorEnum.QO_Fails };
            }
        }

        private static readonly Dictionary<QueryOperatorEnum, string> s_Operators = new Dictionary<QueryOperatorEnum, string>
        {
            { QueryOperatorEnum.QO_Contains, "contains" }, { QueryOperatorEnum.QO_EqualTo, "eq" }, { QueryOperatorEnum.QO_NotEqualTo, "ne" },
            { QueryOperatorEnum.QO_GreaterThan, "gt" }, { QueryOperatorEnum.QO_GreaterThanOrEqualTo, "ge" }, { QueryOperatorEnum.QO_LessThan, "lt" },
            { QueryOperatorEnum.QO_LessThanOrEqualTo, "le" }, { QueryOperatorEnum.QO_BeginsWith, "bw" }, { QueryOperatorEnum.QO_EndsWith, "ew" },
            { QueryOperatorEnum.QO_Exists, "exists" }, { QueryOperatorEnum.QO_Fails, "fails" }
        };

        private static readonly Dictionary<QueryOperatorEnum, string> s_Descriptions = new Dictionary<QueryOperatorEnum, string>
        {
            { QueryOperatorEnum.QO_Contains, "Contains" }, { QueryOperatorEnum.QO_EqualTo, "Equal To" }, { QueryOperatorEnum.QO_NotEqualTo, "Not Equal To" },
            { QueryOperatorEnum.QO_GreaterThan, "Greater Than" }, { QueryOperatorEnum.QO_GreaterThanOrEqualTo, "Greater Than Or Equal To" },
            { QueryOperatorEnum.QO_LessThan, "Less Than" }, { QueryOperatorEnum.QO_LessThanOrEqualTo, "Less Than Or Equal To" },
            { QueryOperatorEnum.QO_BeginsWith, "Begins With" }, { QueryOperatorEnum.QO_EndsWith, "Ends With" },
            { QueryOperatorEnum.QO_Exists, "Exists" }, { QueryOperatorEnum.QO_Fails, "Fails" }
        };

        // The operators of the syntax, by the words and signs that write them.
        internal static readonly Dictionary<string, QueryOperatorEnum> Operators = new Dictionary<string, QueryOperatorEnum>(StringComparer.OrdinalIgnoreCase)
        {
            { "=", QueryOperatorEnum.QO_EqualTo }, { "==", QueryOperatorEnum.QO_EqualTo }, { "eq", QueryOperatorEnum.QO_EqualTo },
            { "<>", QueryOperatorEnum.QO_NotEqualTo }, { "!=", QueryOperatorEnum.QO_NotEqualTo }, { "ne", QueryOperatorEnum.QO_NotEqualTo },
            { ">", QueryOperatorEnum.QO_GreaterThan }, { "gt", QueryOperatorEnum.QO_GreaterThan },
            { ">=", QueryOperatorEnum.QO_GreaterThanOrEqualTo }, { "ge", QueryOperatorEnum.QO_GreaterThanOrEqualTo },
            { "<", QueryOperatorEnum.QO_LessThan }, { "lt", QueryOperatorEnum.QO_LessThan },
            { "<=", QueryOperatorEnum.QO_LessThanOrEqualTo }, { "le", QueryOperatorEnum.QO_LessThanOrEqualTo },
            { "contains", QueryOperatorEnum.QO_Contains }, { "bw", QueryOperatorEnum.QO_BeginsWith }, { "ew", QueryOperatorEnum.QO_EndsWith },
            { "exists", QueryOperatorEnum.QO_Exists }, { "fails", QueryOperatorEnum.QO_Fails },
            { "in", QueryOperatorEnum.QO_None }, { "bet", QueryOperatorEnum.QO_None }, { "between", QueryOperatorEnum.QO_None }
        };
    }

    /// <summary>Recursive-descent parser of one where clause.</summary>
    internal class WhereParser
    {
        private enum Kind { Word, Quoted, Field, Symbol, Open, Close, Comma }

        private struct Token
        {
            public Kind Kind;
            public string Text;
        }

        private readonly QuickSearchQueryParserClass m_Settings;
        private readonly List<Token> m_Tokens = new List<Token>();
        private readonly DateParserConfigClass m_DateFormat = new DateParserConfigClass();
        private int m_Pos;

        public WhereParser(QuickSearchQueryParserClass settings, string text)
        {
            m_Settings = settings;
            m_DateFormat.Copy(settings.DateParserConfig);
            Tokenize(text);
        }

        public ISearchField Parse()
        {
            ISearchField root = ParseOr();
            if (m_Pos < m_Tokens.Count)
            {
                throw new ArgumentException("Unexpected \"" + m_Tokens[m_Pos].Text + "\" in the search.");
            }
            return root;
        }

        private ISearchField ParseOr()
        {
            ISearchField node = ParseAnd();
            while (IsKeyword("or"))
            {
                m_Pos++;
                bool not = AcceptKeyword("not");
                node = SearchConnectorField.Join(node, not ? FilterConnectorEnum.SEFC_OrNot : FilterConnectorEnum.SEFC_Or, ParseAnd());
            }
            return node;
        }

        private ISearchField ParseAnd()
        {
            ISearchField node = null;
            bool first = true;
            while (m_Pos < m_Tokens.Count && m_Tokens[m_Pos].Kind != Kind.Close && !IsKeyword("or"))
            {
                bool joined = !first && AcceptKeyword("and");
                bool not = AcceptKeyword("not");
                if ((joined || not) && (m_Pos >= m_Tokens.Count || m_Tokens[m_Pos].Kind == Kind.Close || IsKeyword("or")))
                {
                    throw new ArgumentException("A search term is missing after AND or NOT.");
                }
                node = SearchConnectorField.Join(node, not ? FilterConnectorEnum.SEFC_AndNot : FilterConnectorEnum.SEFC_And, ParsePrimary());
                first = false;
            }
            return node;
        }

        private ISearchField ParsePrimary()
        {
            Token token = m_Tokens[m_Pos];
            switch (token.Kind)
            {
                case Kind.Open:
                    m_Pos++;
                    ISearchField inner = ParseOr();
                    if (m_Pos < m_Tokens.Count)
                    {
                        m_Pos++;
                    }
                    SetParenthesized(inner);
                    return inner;
                case Kind.Quoted:
                    m_Pos++;
                    return Condition(null, QueryOperatorEnum.QO_Contains, token.Text);
                case Kind.Word:
                case Kind.Field:
                    if (IsConditionAt(m_Pos))
                    {
                        return ParseCondition();
                    }
                    m_Pos++;
                    return Condition(null, QueryOperatorEnum.QO_Contains, token.Text);
                case Kind.Comma:
                    m_Pos++;
                    return null;
                default:
                    throw new ArgumentException("Unexpected \"" + token.Text + "\" in the search.");
            }
        }

        private bool IsConditionAt(int pos)
        {
            if (pos + 1 >= m_Tokens.Count)
            {
                return false;
            }
            Token name = m_Tokens[pos];
            Token op = m_Tokens[pos + 1];
            bool isOperator = (op.Kind == Kind.Symbol || op.Kind == Kind.Word) && QuickSearchQueryParserClass.Operators.ContainsKey(op.Text);
            if (!isOperator)
            {
                return false;
            }
            return op.Kind == Kind.Symbol || name.Kind == Kind.Field || IsAnyText(name.Text) || m_Settings.ColumnName(name.Text) != null ||
                string.Equals(name.Text, "#LIMIT", StringComparison.OrdinalIgnoreCase) ||
                (m_Settings.AnyColumnName && name.Kind == Kind.Word && !IsKeywordText(name.Text) &&
                 (!op.Text.Equals("in", StringComparison.OrdinalIgnoreCase) || pos + 2 < m_Tokens.Count && m_Tokens[pos + 2].Kind == Kind.Open));
        }

        private ISearchField ParseCondition()
        {
            string column = m_Tokens[m_Pos++].Text;
            string op = m_Tokens[m_Pos++].Text.ToLowerInvariant();
            ISearchField node;
            switch (op)
            {
                case "exists":
                case "fails":
                    node = Condition(column, QuickSearchQueryParserClass.Operators[op], null);
                    break;
                case "in":
                    if (m_Pos >= m_Tokens.Count || m_Tokens[m_Pos].Kind != Kind.Open)
                    {
                        throw new ArgumentException("IN needs a list of values in parentheses.");
                    }
                    m_Pos++;
                    node = null;
                    while (m_Pos < m_Tokens.Count && m_Tokens[m_Pos].Kind != Kind.Close)
                    {
                        if (m_Tokens[m_Pos].Kind == Kind.Comma)
                        {
                            m_Pos++;
                            continue;
                        }
                        node = SearchConnectorField.Join(node, FilterConnectorEnum.SEFC_Or, Condition(column, QueryOperatorEnum.QO_EqualTo, ReadValue()));
                    }
                    m_Pos++;
                    SetParenthesized(node);
                    break;
                case "bet":
                case "between":
                    string low = ReadValue();
                    AcceptKeyword("and");
                    string high = ReadValue();
                    node = SearchConnectorField.Join(Condition(column, QueryOperatorEnum.QO_GreaterThanOrEqualTo, low),
                        FilterConnectorEnum.SEFC_And, Condition(column, QueryOperatorEnum.QO_LessThanOrEqualTo, high));
                    SetParenthesized(node);
                    break;
                default:
                    node = Condition(column, QuickSearchQueryParserClass.Operators[op], ReadValue());
                    break;
            }
            return node;
        }

        private string ReadValue()
        {
            if (m_Pos < m_Tokens.Count && (m_Tokens[m_Pos].Kind == Kind.Word || m_Tokens[m_Pos].Kind == Kind.Quoted))
            {
                return m_Tokens[m_Pos++].Text;
            }
            throw new ArgumentException("A value is missing in the search.");
        }

        // The row limit the where clause sets with the pseudo-column #LIMIT (-1: none).
        public int Limit { get; private set; } = -1;

        // A condition on the column (null or AnyText: any text column), after the unknown-column rules; #LIMIT EQ n
        // limits the rows instead.
        private ISearchField Condition(string column, QueryOperatorEnum op, string value)
        {
            if (string.Equals(column, "#LIMIT", StringComparison.OrdinalIgnoreCase) && op == QueryOperatorEnum.QO_EqualTo)
            {
                Limit = int.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
                return null;
            }
            if (column != null && !IsAnyText(column))
            {
                string known = m_Settings.ColumnName(column);
                if (m_Settings.IsDiscarded(column))
                {
                    return null;
                }
                if (known == null)
                {
                    switch (m_Settings.UnknownColumnHandling)
                    {
                        case UnknownColumnHandlingEnum.SUC_Error:
                            throw new ArgumentException("The table has no column " + column + ".");
                        case UnknownColumnHandlingEnum.SUC_Discard:
                            return null;
                        default:
                            known = null;
                            op = op == QueryOperatorEnum.QO_Exists || op == QueryOperatorEnum.QO_Fails ? op : QueryOperatorEnum.QO_Contains;
                            break;
                    }
                }
                column = known;
            }
            else
            {
                column = null;
            }
            return new SearchConditionField { ColumnName = column, Operator = op, Value = value, DateFormat = m_DateFormat };
        }

        private static bool IsKeywordText(string text) => text.Equals("and", StringComparison.OrdinalIgnoreCase) ||
            text.Equals("or", StringComparison.OrdinalIgnoreCase) || text.Equals("not", StringComparison.OrdinalIgnoreCase);

        private static bool IsAnyText(string name) => string.Equals(name, "AnyText", StringComparison.OrdinalIgnoreCase);

        private static void SetParenthesized(ISearchField node)
        {
            if (node is SearchConnectorField join)
            {
                join.Parenthesized = true;
            }
            else if (node is SearchConditionField condition)
            {
                condition.Parenthesized = true;
            }
        }

        private bool IsKeyword(string keyword)
        {
            return m_Pos < m_Tokens.Count && m_Tokens[m_Pos].Kind == Kind.Word &&
                string.Equals(m_Tokens[m_Pos].Text, keyword, StringComparison.OrdinalIgnoreCase);
        }

        private bool AcceptKeyword(string keyword)
        {
            if (IsKeyword(keyword))
            {
                m_Pos++;
                return true;
            }
            return false;
        }

        private void Tokenize(string text)
        {
            int i = 0;
            while (i < text.Length)
            {
                char c = text[i];
                if (char.IsWhiteSpace(c))
                {
                    i++;
                }
                else if (c == '(' || c == ')' || c == ',')
                {
                    m_Tokens.Add(new Token { Kind = c == '(' ? Kind.Open : c == ')' ? Kind.Close : Kind.Comma, Text = c.ToString() });
                    i++;
                }
                else if (c == '"')
                {
                    StringBuilder quoted = new StringBuilder();
                    for (i++; i < text.Length && text[i] != '"'; i++)
                    {
                        if (text[i] == '^' && i + 1 < text.Length && text[i + 1] == '"')
                        {
                            i++;
                        }
                        quoted.Append(text[i]);
                    }
                    i++;
                    m_Tokens.Add(new Token { Kind = Kind.Quoted, Text = quoted.ToString() });
                }
                else if (c == '[')
                {
                    int end = text.IndexOf(']', i);
                    end = end < 0 ? text.Length : end;
                    m_Tokens.Add(new Token { Kind = Kind.Field, Text = text.Substring(i + 1, end - i - 1).Trim() });
                    i = end + 1;
                }
                else if ("=<>!".IndexOf(c) >= 0)
                {
                    int start = i;
                    while (i < text.Length && "=<>!".IndexOf(text[i]) >= 0 && i - start < 2)
                    {
                        i++;
                    }
                    m_Tokens.Add(new Token { Kind = Kind.Symbol, Text = text.Substring(start, i - start) });
                }
                else
                {
                    int start = i;
                    while (i < text.Length && !char.IsWhiteSpace(text[i]) && "()\",[=<>!".IndexOf(text[i]) < 0)
                    {
                        i++;
                    }
                    m_Tokens.Add(new Token { Kind = Kind.Word, Text = text.Substring(start, i - start) });
                }
            }
        }
    }

    /// <summary>The operators each column of a table accepts.</summary>
    internal class QuerySyntax : List<IQuerySyntaxItemCollection>, IQuerySyntax
    {
    }

    internal class QuerySyntaxItemCollection : List<IQuerySyntaxItem>, IQuerySyntaxItemCollection
    {
        public QuerySyntaxItemCollection(string fieldName)
        {
            FieldName = fieldName;
        }

        public string FieldName { get; }
    }

    internal class QuerySyntaxItem : IQuerySyntaxItem
    {
        public QuerySyntaxItem(string description, string op)
        {
            Description = description;
            Operator = op;
        }

        public string Description { get; }
        public string Operator { get; }
    }

    /// <summary>One condition of a query as the full-boolean search form shows it.</summary>
    internal class FullBooleanItem : IFullBooleanItem
    {
        public FilterConnectorEnum Connector { get; set; }
        public int OpenParens { get; set; }
        public string ColumnName { get; set; }
        public QueryOperatorEnum Operator { get; set; }
        public string Value { get; set; }
        public int CloseParens { get; set; }
    }

    internal class FullBooleanItemCollection : IFullBooleanItemCollection
    {
        private readonly List<FullBooleanItem> m_Items = new List<FullBooleanItem>();

        public int Count => m_Items.Count;
        public IFullBooleanItem this[int lIndex] => m_Items[lIndex];
        internal FullBooleanItem ItemAt(int index) => m_Items[index];
        internal void Add(FullBooleanItem item) => m_Items.Add(item);
        public IEnumerator GetEnumerator() => m_Items.GetEnumerator();
    }

    /// <summary>Derives from a query the search string that excerpts a field.</summary>
    public interface IDBFieldSearcher
    {
        DefaultQuery Query { set; }
        string GetExcerptSearchString(string bstrFieldName);
    }

    /// <summary>Coclass interface of the field searcher (the code creates it with new).</summary>
    [ComImport, Guid("84316A71-F552-4360-9B8A-5EB2149CF1D0"), CoClass(typeof(DBFieldSearcherClass))]
    public interface DBFieldSearcher : IDBFieldSearcher
    {
    }

    /// <summary>
    /// The field searcher: the words and phrases the query looks for in the field (its any-text terms and its
    /// contains/eq/bw/ew conditions on the field, negated ones left out), in quick-search syntax; empty if none.
    /// </summary>
    public class DBFieldSearcherClass : DBFieldSearcher
    {
        public DefaultQuery Query { get; set; }

        public string GetExcerptSearchString(string bstrFieldName)
        {
            List<string> terms = new List<string>();
            if (Query != null)
            {
                Collect(Query.SearchTree.SearchRoot, bstrFieldName, terms);
            }
            return string.Join(" ", terms.ToArray());
        }

        private static void Collect(ISearchField node, string field, List<string> terms)
        {
            if (node is SearchConnectorField join)
            {
                Collect(join.Left, field, terms);
                if (join.Connector == FilterConnectorEnum.SEFC_And || join.Connector == FilterConnectorEnum.SEFC_Or)
                {
                    Collect(join.Right, field, terms);
                }
            }
            else if (node is SearchConditionField condition && !string.IsNullOrEmpty(condition.Value) &&
                (condition.ColumnName == null || string.Equals(condition.ColumnName, field, StringComparison.OrdinalIgnoreCase)) &&
                (condition.Operator == QueryOperatorEnum.QO_Contains || condition.Operator == QueryOperatorEnum.QO_EqualTo ||
                 condition.Operator == QueryOperatorEnum.QO_BeginsWith || condition.Operator == QueryOperatorEnum.QO_EndsWith))
            {
                string value = condition.Value.Replace("\"", "^\"");
                string term = value.IndexOf(' ') >= 0 ? "\"" + value + "\"" : value;
                if (!terms.Contains(term))
                {
                    terms.Add(term);
                }
            }
        }
    }
}
