/*
 * Shows a fuzzy-match vocabulary for a search query as one or two list boxes, one for OCR text and
 * one for transcripts, chosen by query-string flags. Page_Load and refind_Click both end in
 * UpdateWebControls, which reads the similarity percentage from the session's case settings and
 * calls PopulateVocabList once per enabled type. PopulateVocabList gets a provider for the table
 * named in the query string and flattens its result blocks into one list, putting a header row
 * before each block when there are several. It also writes hidden text boxes that record where
 * those headers and blocks fall in the list, along with each block's AND/OR connector.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Collections.Specialized;
using Midania.BusinessLogic;
using Midania.Session;
using VELRONOR;
using SLTMain;

namespace Midania.Web.UI
{
	public class FuzzyVocabulary : Midania.Web.UI.PageBase
	{
		protected System.Web.UI.WebControls.Button search;
		protected System.Web.UI.WebControls.Button exit;
		protected System.Web.UI.WebControls.Button refind;
		protected System.Web.UI.WebControls.RadioButtonList ocrSearchOption;
		protected System.Web.UI.WebControls.ListBox ocrVocList;
		protected System.Web.UI.WebControls.Literal numOfWordsOcr;
		protected System.Web.UI.WebControls.Literal numOfUniqueOcr;
		protected System.Web.UI.WebControls.RadioButtonList tranSearchOption;
		protected System.Web.UI.WebControls.ListBox tranVocList;
		protected System.Web.UI.WebControls.Literal numOfWordsTran;
		protected System.Web.UI.WebControls.Literal numOfUniqueTran;
		protected System.Web.UI.WebControls.Literal numOfWordsBoth;
		protected System.Web.UI.WebControls.TextBox query;
		protected System.Web.UI.WebControls.TextBox similar;
		/// <summary>
		/// Comma-separated list indices of the header rows in the OCR list; headers are not real
		/// words.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox ocrInvalidSelIds;
		protected System.Web.UI.WebControls.TextBox tranInvalidSelIds;
		protected System.Web.UI.WebControls.TextBox strConnectors;
		/// <summary>
		/// Semicolon-separated "first-last" index ranges, one per result block, in the same order
		/// as the connectors in strConnectors.
		/// </summary>
		protected System.Web.UI.WebControls.TextBox tranConnectorRanges;
		protected System.Web.UI.WebControls.TextBox ocrConnectorRanges;
				
		/// <summary>
		/// Read again from the query string on every request, postbacks included, because fields do
		/// not survive between requests.
		/// </summary>
		private string m_TableName;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			try 
			{
				// Runs before anything reads Session["caseinfo"], which every later step depends
				// on.
				VerifySessionState ();

				m_TableName = Request.QueryString.Get ("tableName");
				if (!IsPostBack)
				{		
					// The query text is seeded only on the first load, so a postback keeps
					// whatever the user has typed since.
					query.Text = Request.QueryString.Get ("Query");
					UpdateWebControls ();
				}
			}                      
			catch (System.Threading.ThreadAbortException) 
			{}
			catch (System.Exception exc) 
			{
				Error error = new Error (exc);
				error.Send (Response, (SessionInfo) Session);
			}
		}

		private void UpdateWebControls ()
		{
			SLTMain.CaseInformation caseInfo = Session["caseinfo"] as SLTMain.CaseInformation;
			SLTMain.SearchSettings searchSettings = caseInfo.SearchSettings ();
			
            System.Globalization.CultureInfo culture = CultureFormatProvider.Instance().Culture;
            int percentSimilar = searchSettings.PercentSimilar;
			int totalWordsCount = 0;
			// The OCR list is filled only when this flag equals "true", in any letter case; the
			// transcript list follows the same rule with the "Tran" flag.
			string Query = Request.QueryString.Get (ToolbarOcr);
            if (Query.ToLower (culture).Equals ("true")) 
			{
				VocabTypeEnum vocabType = VocabTypeEnum.VOC_OCR;
				int ocrCount = PopulateVocabList (vocabType, percentSimilar, ocrVocList);
				totalWordsCount += ocrCount;
			}

			Query = Request.QueryString.Get ("Tran");
            if (Query.ToLower (culture).Equals ("true")) 
			{
				VocabTypeEnum vocabType = VocabTypeEnum.VOC_Transcripts;
				int tranCount = PopulateVocabList (vocabType, percentSimilar, tranVocList);
				totalWordsCount += tranCount;
			}

			// Holds the sum of the counts returned for whichever types were enabled, so header
			// rows are left out of it.
			numOfWordsBoth.Text = totalWordsCount.ToString(culture);
            similar.Text = searchSettings.PercentSimilar.ToString(culture);                       
		}

        private int PopulateVocabList(VocabTypeEnum vocabType, int nPercentSimilar, ListBox vocList)
        {
            string strInvalidSelIds = string.Empty;
            string strConnectors = string.Empty;
            string consecutiveIndexRanges = string.Empty;
            int matchCount = 0;
            int uniqueWordCount = 0;
            IFuzzyVocabProviderFactory fuzzyVocabProviderFactory = GetFuzzyVocabProviderFactory(vocabType);

            // A missing factory sends a warning rather than an error and leaves this type's list
            // and counters untouched, adding 0 to the total.
            if (fuzzyVocabProviderFactory == null)
            {
                System.Exception e = new System.Exception("The Fuzzy Vocabulary Provider is not available.");
                Error error = new Error(e);
                error.MakeWarning();
                error.Send(Response, (SessionInfo)Session);
                return matchCount;
            }

            if (fuzzyVocabProviderFactory != null)
            {
                IFuzzyVocabProvider fuzzyVocabProvider = fuzzyVocabProviderFactory.GetFuzzyVocabProvider(vocabType, m_TableName);
                IFuzzyMatchCriteria fuzzyMatchCriteria = fuzzyVocabProvider.GetNewMatchCriteria();

                // When the provider gives no criteria object, nothing is filled and 0 is returned.
                if (fuzzyMatchCriteria != null)
                {
                    System.Globalization.CultureInfo culture = CultureFormatProvider.Instance().Culture;
                    fuzzyMatchCriteria.MatchPercentage = nPercentSimilar;
                    fuzzyMatchCriteria.MatchString = query.Text;
                    uniqueWordCount = fuzzyVocabProvider.GetNumberOfUniqueWords();

                    IFuzzyMatchResultsCollection fuzzyVocabResults = fuzzyVocabProvider.GetMatches(fuzzyMatchCriteria);
                    int blocks = fuzzyVocabResults.Count;

                    StringCollection matchesWithConnectors = new StringCollection();//this is to hold the results with the same connectors next to it
                    int matchIndex = 0;
                    for (int i = 0; i < blocks; i++)
                    {
                        // For several blocks this is the list index of the block's first match,
                        // the row just after its header: with blocks of 3 and 2 matches, headers
                        // sit at 0 and 4, matches at 1-3 and 5-6.
                        string matchId = (matchIndex + 1).ToString(culture);
                        IFuzzyMatchResults fuzzyVocabResult = fuzzyVocabResults[i];
                        string connectorDesc = string.Empty;
                        // A single block gets no header row and an empty connector.
                        if (blocks > 1)
                        {
                            string phrase = fuzzyVocabResult.Phrase;
                            connectorDesc = fuzzyVocabResult.Connector;
                            if (connectorDesc.Length == 0)
                            {
                                connectorDesc = "\\";
                            }
                            // Only "&" becomes AND; an empty connector is first set to a
                            // backslash, which then falls through to OR like every other value.
                            if (connectorDesc.Equals("&"))
                            {
                                connectorDesc = "AND";
                            }
                            else
                            {
                                connectorDesc = "OR";
                            }
                            phrase = phrase.ToLower(culture);
                            if (phrase.Length > 0)
                            {
                                // Lower-cases the phrase and then capitalises its first letter, so
                                // "FOO bar" becomes "Foo bar".
                                phrase = phrase.Substring(0, 1).ToUpper(culture) + phrase.Substring(1, phrase.Length - 1);
                            }
                            matchesWithConnectors.Add(">>-----  " + phrase + "  -----<<");
                            if (strInvalidSelIds.Length > 0)
                            {
                                strInvalidSelIds += ",";
                            }
                            // Records the header's own index before matchIndex moves past it; for
                            // the example above this ends as "0,4".
                            strInvalidSelIds += matchIndex.ToString(culture);
                            matchIndex++;
                        }


                        IForwardOnlyStringIterator iterator = fuzzyVocabResult.Matches;
                        if (iterator != null)
                        {
                            iterator.Reset();
                            while (!iterator.Eof())
                            {
                                matchesWithConnectors.Add(iterator.GetNext());
                                matchIndex++;
                            }
                        }

                        // Connectors and ranges are appended in step with the same separator, so
                        // the nth connector belongs to the nth range, e.g. "AND;OR" with
                        // "1-3;5-6".
                        if (strConnectors.Length > 0)
                        {
                            strConnectors += ";";
                            consecutiveIndexRanges += ";";
                        }

                        strConnectors += connectorDesc;
                        consecutiveIndexRanges += matchId + "-" + (matchIndex - 1).ToString(culture);
                    }

                    //Fill our listbox
                    matchCount += FillListBox(vocList, matchesWithConnectors);

                    //Did we have more than 1 match
                    if (blocks > 1)
                    {
                        //Subtract out any ">>------ AND/OR ------>>" entries
                        matchCount -= blocks;
                    }

                    // Each vocabulary type writes its own set of counters and hidden fields.
                    switch (vocabType)
                    {
                        case VocabTypeEnum.VOC_OCR:
                            numOfWordsOcr.Text = matchCount.ToString(culture);
                            numOfUniqueOcr.Text = uniqueWordCount.ToString(culture);
                            ocrInvalidSelIds.Text = strInvalidSelIds;
                            ocrConnectorRanges.Text = consecutiveIndexRanges;
                            break;
                        case VocabTypeEnum.VOC_Transcripts:
                            numOfWordsTran.Text = matchCount.ToString(culture);
                            numOfUniqueTran.Text = uniqueWordCount.ToString(culture);
                            tranInvalidSelIds.Text = strInvalidSelIds;
                            tranConnectorRanges.Text = consecutiveIndexRanges;
                            break;
                    }

                    // The local string shadows the text box field of the same name, hence this.
                    // The box is shared by both types, so when both run it keeps the transcript
                    // connectors.
                    this.strConnectors.Text = strConnectors;
                }
            }

            return matchCount;
        }

		/// <summary>
		/// Returns null when the case has no data object factory, when that factory gives no fuzzy
		/// vocabulary provider factory, or when the provider factory reports that this table does
		/// not support the given vocabulary type.
		/// </summary>
		public IFuzzyVocabProviderFactory GetFuzzyVocabProviderFactory (VELRONOR.VocabTypeEnum vocabType)
		{
			IFuzzyVocabProviderFactory fuzzyVocabProviderFactory = null;
			
			CaseInformation caseInfo = Session["caseinfo"] as CaseInformation;
			IDataObjectFactory dataObjectFactory = caseInfo.GetDataObjectFactory ();
			if (dataObjectFactory != null)
			{
				fuzzyVocabProviderFactory = dataObjectFactory.GetDataObject (ObjectTypeEnum.OT_FuzzyVocabProviderFactory) as IFuzzyVocabProviderFactory;
				if (fuzzyVocabProviderFactory != null && fuzzyVocabProviderFactory.TableSupportsFuzzyVocab (vocabType, m_TableName) == false)
					fuzzyVocabProviderFactory = null;
			}

			return fuzzyVocabProviderFactory;
		}

		private int FillListBox (ListBox vocList, StringCollection strCollMatchConn)
		{
			DataTable dataTable = new DataTable();
			// Fixes the table's locale so the binding does not depend on the server's culture.
			dataTable.Locale = System.Globalization.CultureInfo.InvariantCulture;

			dataTable.Columns.Add(new DataColumn("Word", typeof(string)));
			DataRow dataRow;

			foreach (string match in strCollMatchConn)
			{
				dataRow = dataTable.NewRow();
				dataRow[0] = match;
				dataTable.Rows.Add(dataRow);
			}

			DataView dataView = new DataView(dataTable);
			vocList.DataSource = dataView;
			vocList.DataTextField = "Word";
			vocList.DataBind();

			// Counts every bound row, headers included, which PopulateVocabList accounts for.
			return vocList.Items.Count;
		}
		
		protected void refind_Click(object sender, System.EventArgs e)
		{
			try 
			{
                System.Globalization.CultureInfo culture = CultureFormatProvider.Instance().Culture;
                SLTMain.CaseInformation caseInfo = Session["caseinfo"] as SLTMain.CaseInformation;
				SLTMain.SearchSettings searchSettings = caseInfo.SearchSettings ();

				// Text that cannot be parsed as a number throws here, so nothing is saved and the
				// catch below reports it as an error.
				searchSettings.PercentSimilar = int.Parse (this.similar.Text, culture);
				// Saved before the refresh so UpdateWebControls reads the new percentage back from
				// the case settings.
				searchSettings.SaveSettings (caseInfo);
				UpdateWebControls ();
			}                      
			catch (System.Threading.ThreadAbortException) 
			{}
			catch (System.Exception exc) 
			{
				Error error = new Error (exc);
				error.Send (Response, (SessionInfo) Session);
			}
		}

		protected override void OnInit (EventArgs e)
		{
			// The component set-up runs before the base initialisation.
			InitializeComponent();
			base.OnInit (e);
		}
		
		private void InitializeComponent ()
		{}
	}
}
