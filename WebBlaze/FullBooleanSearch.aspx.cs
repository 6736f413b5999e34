/*
 * Server side of a full Boolean query editor. Page_Load copies the dsType, id and tableName query
 * values into text boxes and wires client scripts to the buttons. display_Click checks the query
 * text in tempQueryString against the data source named by dsType. It answers with a tiny HTML
 * page whose onload runs either a warning or proceedSearch. load_Click parses the query text into
 * Boolean items and serializes them into tempQuickQueryParse, using the helper methods to turn
 * enum values into text.
 */
using System;
using System.ComponentModel;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

using Midania.BusinessLogic;

namespace Midania.Web.UI
{
    /// <summary>
    /// Summary description for FullBooleanSearch.
    /// </summary>
	public class FullBooleanSearch : PageBase
    {
        protected System.Web.UI.WebControls.Button display;
        /// <summary>
        /// Carries query text posted from the client; load_Click overwrites it with "-1" once it
        /// has serialized a parse.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox tempQueryString;
        protected System.Web.UI.WebControls.Button save;
        protected System.Web.UI.WebControls.TextBox dsType;
        protected System.Web.UI.WebControls.Button load;
        /// <summary>
        /// Receives the serialized query rows built by load_Click.
        /// </summary>
        protected System.Web.UI.WebControls.TextBox tempQuickQueryParse;
        protected System.Web.UI.WebControls.TextBox gridDbId;
        protected System.Web.UI.WebControls.TextBox tableName;

        /// <summary>
        /// The query values are kept in text boxes so that display_Click can read dsType and
        /// tableName on the later postback.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            try
            {
                // ThreadAbortException, which Response.End and Response.Redirect raise, is
                // swallowed instead of being sent through Error.
                VerifySessionState();
                // Display parameter is in the querystring
                this.dsType.Text = Request.QueryString.Get("dsType");
                this.gridDbId.Text = Request.QueryString.Get("id");
                this.tableName.Text = Request.QueryString.Get("tableName");

                this.AddAttributesToWebControls();

            }
            catch (System.Threading.ThreadAbortException){}
            catch(Exception ex) 
            {
                Error err = new Error(ex);
                err.Send(Response, (Midania.Session.SessionInfo)this.Session);
            }
        }

        /// <summary>
        /// Each onclick returns the script's result, and a false return cancels the postback, so
        /// the server click handler runs only when the script allows it.
        /// </summary>
        private void AddAttributesToWebControls()
        {
            this.display.Attributes.Add("onclick", "return runQuery();");
            this.load.Attributes.Add("onclick", "return loadQuery();");
            this.save.Attributes.Add("onclick", "return saveQuery();");
        }

        protected void display_Click(object sender, System.EventArgs e)
        {
            try
            {
                string query = tempQueryString.Text;
                //truncate duplicated spaces in the middle to one space
                query = query.Replace("  ", " ").Trim();
                bool isQueryValid = false;
                string childType = dsType.Text;
                string gridId = gridDbId.Text;

                // The data source is looked up by the dsType text. A missing source, or one that
                // is not a TypedRecordSetDataSource, throws, and the catch below passes the
                // message to warningMessage.
                TypedRecordSetDataSource datasource = this.GetDataSourceFromMap(childType) as TypedRecordSetDataSource;
                if (datasource == null)
                {
                    throw new Exception("No Records Found.");
                }

                // An empty data source is treated as an invalid query without calling
                // IsQueryValid.
                if (datasource.Count() == 0)
                {
                    isQueryValid = false;
                }
                else
                {
                    isQueryValid = datasource.IsQueryValid(tableName.Text, query);
                }

                // Only the valid branch loads fullBoolean.js and toolbar.js, which proceedSearch
                // needs. The invalid branch needs only common.js.
                if (!isQueryValid)
                {
                    Response.Write("<html><head>");
                    Response.Write("<script language=\"javascript\" src=\"js/common.js\" type=\"text/javascript\"></script>");
                    Response.Write("</head><body onload=\"warningMessage();\"></body></html>");
                }
                else
                {
                    Response.Write("<html><head>");
                    Response.Write("<script language=\"javascript\" src=\"js/common.js\" type=\"text/javascript\"></script>");
                    Response.Write("<script language=\"javascript\" src=\"js/fullBoolean.js\" type=\"text/javascript\"></script>");
                    Response.Write("<script language=\"javascript\" src=\"js/toolbar.js\" type=\"text/javascript\"></script>");
                    Response.Write("</head><body onload=\"proceedSearch();\"></body></html>");
                }
            }
            catch (System.Threading.ThreadAbortException){}
            catch(Exception ex)
            {
                Response.Write("<html><head>");
                Response.Write("<script language=\"javascript\" src=\"js/common.js\" type=\"text/javascript\"></script>");
                // The message is passed through EncodeScriptArgument because it sits inside a
                // single-quoted JavaScript string within an HTML attribute.
                Response.Write("</head><body onload=\"warningMessage('" + EncodeScriptArgument(ex.Message) + "');\"></body></html>");
            }
        }

        protected void save_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Turns the posted query text into rows that client script can rebuild as editor lines. If
        /// there is no data source or no full Boolean processor, or the collection is null, both
        /// text boxes are left as posted.
        /// </summary>
        protected void load_Click(object sender, System.EventArgs e)
        {
            try
            {
                string queryString = tempQueryString.Text;

                // Unlike display_Click, this path takes the source type from GetDataSourceType and
                // the table from datasource.TableName, not from the text boxes.
                string dsType = GetDataSourceType();
               
                TypedRecordSetDataSource datasource = GetDataSourceFromMap(dsType) as TypedRecordSetDataSource; 
              
                if (datasource != null)
                {
                    string tName = datasource.TableName;

                    // The parser receives a copy of the case's date settings before parsing, so
                    // dates in the query are read with the case's display format and fuzzy
                    // replacements.
                    VELRONOR.IQuickSearchWhereClauseParser whereClauseParser = datasource.GetDefaultQueryParser(tName);
                    VELRONOR.IDateParserConfig config = this.GetDateParserConfig();
                    VELRONOR.IDateParseInitialize intializer = whereClauseParser as VELRONOR.IDateParseInitialize ;
                    intializer.DateParserConfig.Copy(config);
                    // Only parsers that also implement IFullBooleanProcessor produce output.
                    VELRONOR.IFullBooleanProcessor fulllBooleanProcessor = whereClauseParser as VELRONOR.IFullBooleanProcessor ;
                    VELRONOR.IQuerySyntax syntax = datasource.GetQuerySyntax(tName);
                    if (fulllBooleanProcessor != null)
                    {
                        VELRONOR.IQuery query =  whereClauseParser.ParseWhereClause(queryString);
                        VELRONOR.IFullBooleanItemCollection collection = fulllBooleanProcessor.GetFullBooleanItemsForQuery(query);
                        if (collection != null)
                        {
                            System.Globalization.CultureInfo culture = CultureFormatProvider.Instance().Culture;
                            int count = collection.Count ;
                            System.Text.StringBuilder queryParse = new System.Text.StringBuilder();
                            // Each item becomes index;connector;open
                            // parens;column;condition;operator;value;close parens followed by "þ".
                            // For example, item 0 with no connector, one open paren, column Name,
                            // EqualTo and value Smith gives "0;;(;Name;Equal To;EQ;Smith;þ". Null
                            // items are skipped, but the index still advances, so the numbers can
                            // have gaps.
                            for (int index = 0; index < count; index++)
                            {
                                VELRONOR.IFullBooleanItem item = collection[index];
                                if (item != null)
                                {
                                    string connector = this.GetConnector(item.Connector);
                                    string openParen = this.GetParens(item.OpenParens, "Open");
                                    string columnName = item.ColumnName ;
                                    string condition = string.Empty;
                                    string operatorValue = this.GetOperator(item.Operator, out condition);
                                    string value = item.Value ;
                                    string closeParen = this.GetParens(item.CloseParens, "Close");
                                    // The index is formatted with the application's culture from
                                    // CultureFormatProvider.
                                    queryParse.Append(index.ToString(culture));
                                    queryParse.Append(";");
                                    queryParse.Append(connector);
                                    queryParse.Append(";");
                                    queryParse.Append(openParen);
                                    queryParse.Append(";");
                                    queryParse.Append(columnName);
                                    queryParse.Append(";");
                                    queryParse.Append(condition);
                                    queryParse.Append(";");
                                    queryParse.Append(operatorValue);
                                    queryParse.Append(";");
                                    queryParse.Append(value);
                                    queryParse.Append(";");
                                    queryParse.Append(closeParen);
                                    queryParse.Append("þ");
                                }
                            }
                            this.tempQuickQueryParse.Text = queryParse.ToString();
                            // "-1" is written only after a non-null collection has been
                            // serialized.
                            this.tempQueryString.Text = "-1";
                        }
                    }
                }
            }
            catch (System.Threading.ThreadAbortException){}
            catch(Exception ex) 
            {
                Error err = new Error(ex);
                err.Send(Response, (Midania.Session.SessionInfo)this.Session);
            }
        }

        /// <summary>
        /// Builds a new parser config on each call from the "caseinfo" session object. It copies
        /// the default date display format and the numeric, short-month and long-month fuzzy
        /// replacement settings.
        /// </summary>
        private VELRONOR.IDateParserConfig GetDateParserConfig()
        {
            VELRONOR.IDateParserConfig config = new BELDEVIK.DateParserConfigClass();
            SLTMain.CaseInformation caseInfo = this.Session["caseinfo"] as SLTMain.CaseInformation;
	        FieldValueFormatInfo valueFormatInfo = new FieldValueFormatInfo(caseInfo);
            config.DisplayFormat = valueFormatInfo.m_DateFormat.m_FormatDefaultDate ;
            config.FuzzyNumericReplacement = valueFormatInfo.m_DateFormat.m_FuzzyNumericReplacement ;
            config.FuzzyShortMonthReplacement = valueFormatInfo.m_DateFormat.m_FuzzyShortMonthReplacement ;
            config.FuzzyLongMonthReplacement = valueFormatInfo.m_DateFormat.m_FuzzyLongMonthReplacement ;
            return config;
        }
        /// <summary>
        /// Maps a connector to its display words. SEFC_None and any unlisted value give an empty
        /// string.
        /// </summary>
        private string GetConnector(VELRONOR.FilterConnectorEnum connector)
        {
            string connectText = string.Empty;
            switch (connector)
            {
                case VELRONOR.FilterConnectorEnum.SEFC_And:
                    connectText = "And";
                    break;
                case VELRONOR.FilterConnectorEnum.SEFC_AndNot:
                    connectText = "And Not";
                    break;
                case VELRONOR.FilterConnectorEnum.SEFC_Or:
                    connectText = "Or";
                    break;
                case VELRONOR.FilterConnectorEnum.SEFC_OrNot:
                    connectText = "Or Not";
                    break;
                case VELRONOR.FilterConnectorEnum.SEFC_None:
                default:
                    connectText = "";
                    break;
            }
            return connectText;
        }

        /// <summary>
        /// Returns numOfParen copies of "(" when whichParen is exactly "Open", and of ")"
        /// otherwise. For example, (3, "Close") gives ")))", and a count of zero or less gives an
        /// empty string.
        /// </summary>
        private string GetParens(int numOfParen, string whichParen)
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder();
            for ( int count = 0; count < numOfParen; count++)
            {
                if (whichParen.Equals("Open"))
                {
                    builder.Append("(");
                }
                else
                {
                    builder.Append(")");
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// Returns a short operator code and sets condition to its readable label. For example,
        /// QO_GreaterThanOrEqualTo gives "GE" with "Greater Than Or Equal To". Contains, Exists and
        /// Fails use the same word for both, and QO_None or any unlisted value leaves both empty.
        /// </summary>
        private string GetOperator(VELRONOR.QueryOperatorEnum queryOperator, out string condition)
        {

            string operatorText = string.Empty;
            condition = string.Empty;
            switch (queryOperator)
            {
                case VELRONOR.QueryOperatorEnum.QO_Contains:
                    operatorText = "Contains";
                    condition = "Contains";
                    break;
                case VELRONOR.QueryOperatorEnum.QO_EqualTo:
                    operatorText = "EQ";
                    condition = "Equal To";
                    break;
                case VELRONOR.QueryOperatorEnum.QO_NotEqualTo:
                    operatorText = "NE";
                    condition = "Not Equal To";
                    break;
                case VELRONOR.QueryOperatorEnum.QO_GreaterThan:
                    operatorText = "GT";
                    condition = "Greater Than";
                    break;
                case VELRONOR.QueryOperatorEnum.QO_GreaterThanOrEqualTo:
                    operatorText = "GE";
                    condition = "Greater Than Or Equal To";
                    break;
                case VELRONOR.QueryOperatorEnum.QO_LessThan:
                    operatorText = "LT";
                    condition = "Less Than";
                    break;
                case VELRONOR.QueryOperatorEnum.QO_LessThanOrEqualTo:
                    operatorText = "LE";
                    condition = "Less Than Or Equal To";
                    break;
                case VELRONOR.QueryOperatorEnum.QO_BeginsWith:
                    operatorText = "BW";
                    condition = "Begins With";
                    break;
                case VELRONOR.QueryOperatorEnum.QO_EndsWith:
                    operatorText = "EW";
                    condition = "Ends With";
                    break;
                case VELRONOR.QueryOperatorEnum.QO_Exists:
                    operatorText = "Exists";
                    condition = "Exists";
                    break;
                case VELRONOR.QueryOperatorEnum.QO_Fails:
                    operatorText = "Fails";
                    condition = "Fails";
                    break;
                case VELRONOR.QueryOperatorEnum.QO_None:
                default:
                    operatorText = "";
                    condition = "";
                    break;
            }
            return operatorText;
        }
       

		#region Web Form Designer generated code
        /// <summary>
        /// InitializeComponent has an empty body, so this override adds nothing beyond base.OnInit.
        /// </summary>
        override protected void OnInit(EventArgs e)
        {
            //
            // CODEGEN: This call is required by the ASP.NET Web Form Designer.
            //
            InitializeComponent();
            base.OnInit(e);
        }
		
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {    

        }
		#endregion
    }
}
