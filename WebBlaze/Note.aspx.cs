/*
 * Shows and edits one note attached to a transcript or OCR document, and moves between notes.
 * Page_Load checks the view right and, on the first request only, loads the note's XML by id, by
 * document location, or by stepping from the note kept in Session["CurrentNote"], then copies its
 * fields into the form. Each navigation handler may save first through NoteNavigateSave and
 * SaveNote, then redirects to a URL from GenerateUrl that reloads this page with new query
 * parameters. Session["caseinfo"] and Session["CurrentNote"] carry state across requests, and text
 * boxes such as changed, SaveOnNavigate, destinationid and LookupItems carry values the page's
 * client script sets or reads.
 */
namespace Midania.Web.UI
{
	using System;
	using System.Globalization;
	using System.IO;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	using SLTMain;
    using SLTSearch;
    using Midania.BusinessLogic;
    using static Midania.BusinessLogic.QueryParameters;
    using System.Text.RegularExpressions;
    using System.Xml;


	/// <summary>
	///		Summary description for Note.
	/// </summary>
	public class Note : PageBase
	{
		/// <summary>
		/// Values of the "action" query parameter that Page_Load compares against; any other
		/// non-null action makes it return without loading a note.
		/// </summary>
		private const string MoveNext	 = "next";
		private const string MovePrevious= "previous";
		protected System.Web.UI.WebControls.ListBox Issues;
		protected System.Web.UI.WebControls.TextBox Date;
		protected System.Web.UI.WebControls.TextBox Author;
		protected System.Web.UI.WebControls.TextBox NoteType;
		protected System.Web.UI.WebControls.TextBox HotfactState;
		protected System.Web.UI.WebControls.TextBox NoteId;
		protected System.Web.UI.WebControls.TextBox NoteTxt;
		protected System.Web.UI.WebControls.TextBox NoteName;
		protected System.Web.UI.WebControls.TextBox multi;
		protected System.Web.UI.WebControls.TextBox absLine;
		protected System.Web.UI.WebControls.TextBox pageNum;
		protected System.Web.UI.WebControls.TextBox lineNum;
		protected System.Web.UI.WebControls.TextBox destinationid;
		protected System.Web.UI.WebControls.ImageButton prevNote;
		protected System.Web.UI.WebControls.ImageButton nextNote;
		protected System.Web.UI.WebControls.ImageButton prevLine;
		protected System.Web.UI.WebControls.TextBox	LookupItems;
		protected System.Web.UI.WebControls.TextBox	changed;
		protected System.Web.UI.WebControls.ImageButton newNote;
		protected System.Web.UI.WebControls.TextBox	numOfMulti;
		protected System.Web.UI.WebControls.TextBox	currentNumOfMulti;
		protected System.Web.UI.WebControls.TextBox	NoteImageId;
		protected System.Web.UI.WebControls.TextBox	documentType;
		protected System.Web.UI.WebControls.ImageButton nextLine;
		protected System.Web.UI.WebControls.ImageButton Save;
		protected System.Web.UI.WebControls.ImageButton Cancel;
		protected System.Web.UI.WebControls.TextBox	DateValidationMsg;
		protected System.Web.UI.WebControls.TextBox	ChangedOnBeforeUnload;
		protected System.Web.UI.WebControls.TextBox	UpdateNoteIconOnLoad;
		protected System.Web.UI.WebControls.TextBox CloseOnLoad;
		protected System.Web.UI.WebControls.TextBox	SaveOnNavigate;
		protected System.Web.UI.WebControls.TextBox	previous_NoteType;
		protected System.Web.UI.WebControls.TextBox	NewNoteFlag;
		protected System.Web.UI.WebControls.TextBox	orderOfMulti;
		protected System.Web.UI.WebControls.TextBox	canEditOthers;
		protected System.Web.UI.WebControls.TextBox	canHotfactOthers;
        protected System.Web.UI.WebControls.TextBox Audio;
        protected System.Web.UI.WebControls.TextBox Range;
        protected System.Web.UI.WebControls.ImageButton deleteNote;
        protected System.Web.UI.WebControls.TextBox canDeleteNote;
        protected System.Web.UI.WebControls.TextBox canDeleteOthersNote;
        protected System.Web.UI.WebControls.TextBox neighborType;
        protected System.Web.UI.WebControls.TextBox excerptRange;

		#region Web Form Designer generated code
		/// <summary>
		/// InitializeComponent runs before base.OnInit, so the click handlers are attached before
		/// postback events are raised.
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
		///		Required method for Designer support - do not modify
		///		the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.deleteNote.Click += new System.Web.UI.ImageClickEventHandler(this.deleteNote_Click);
            this.newNote.Click += new System.Web.UI.ImageClickEventHandler(this.newNote_Click);
			this.prevNote.Click += new System.Web.UI.ImageClickEventHandler(this.prevNote_Click);
			this.nextNote.Click += new System.Web.UI.ImageClickEventHandler(this.nextNote_Click);
			this.prevLine.Click += new System.Web.UI.ImageClickEventHandler(this.prevLine_Click);
			this.nextLine.Click += new System.Web.UI.ImageClickEventHandler(this.nextLine_Click);
			this.Save.Click += new System.Web.UI.ImageClickEventHandler(this.Save_Click);
			this.Cancel.Click += new System.Web.UI.ImageClickEventHandler(this.Save_Click);
		}
		#endregion

		/// <summary>
		/// Permission checks and control flags run on every request, but the note itself is loaded
		/// into the controls only when the request is not a postback.
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				VerifySessionState();
				CaseInformation caseInfo = Session["caseinfo"] as CaseInformation;
				Permissions permissions  = caseInfo.Permissions();

				// Without the view right an error is sent and nothing else runs, so no control is
				// filled.
				if(!permissions.HasRight(RemotePermissionEnum.enViewNotes))
				{
					Error err = new Error("You cannot view notes");
                    err.Send(Response, Session);
					return;
				}

				// Update Flag on Page Load
				UpdateNoteIconOnLoad.Text  = "";
				// These flags start empty on every request and only SaveNote sets them to "1", so
				// each signal lasts for one response.
				DateValidationMsg.Text	   = "";
				CloseOnLoad.Text		   = "";
				Author.Enabled		       = false; // Always disable Author field as default value

				// Holds the raw query value here; on a first request it is replaced below by "1"
				// or "0".
				NewNoteFlag.Text   = Request.QueryString.Get("newNote");

				// bool.ToString gives "True" or "False", which is what these text boxes carry.
				canDeleteNote.Text  = permissions.HasRight(RemotePermissionEnum.DELETE_NOTE).ToString();
				canDeleteOthersNote.Text  = permissions.HasRight(RemotePermissionEnum.DELETE_OTHERS_NOTE).ToString();

				AddAttributesToWebControls();

				// Uses the data source cached under "CoreGrid" and builds one through
				// GetDataSource only when the map has none.
				string dataGridCategory = "CoreGrid";
				IDataSource datasource = GetDataSourceFromMap(dataGridCategory);
				if(datasource == null)
				{
					string category = "core";
					datasource = GetDataSource(ref category, string.Empty, string.Empty, string.Empty, DataSourceSortOrder.sortAscending, string.Empty, ref dataGridCategory, true);
				}


				if(!IsPostBack)
				{
					CultureInfo culture		= CultureFormatProvider.Instance().Culture;
					string action			= Request.QueryString.Get("action");
					string id				= Request.QueryString.Get("id");
					string pageNum			= Request.QueryString.Get("pageNum");
					string lineNum			= Request.QueryString.Get("lineNum");
					string absLine			= Request.QueryString.Get("absLineNum");
					string documentId		= Request.QueryString.Get("documentId");
					// A null documentId throws here and is reported by the outer catch.
					string documentIdLower	= documentId.ToLower(culture);
					
					// Strips a leading "T|" or "O|" in either case, so "T|abc" becomes "abc";
					// GenerateUrl adds "T|" for new transcript notes.
					if(documentIdLower.StartsWith("t|") || documentIdLower.StartsWith("o|"))
					{
						documentId			= documentId.Substring(2, documentId.Length - 2);
					}
				
					documentType.Text		= Request.QueryString.Get("documentType");
			
					// Any value counts, even "0" or an empty string, because only the presence of
					// the parameter is tested.
					bool isNewNote			= (Request.QueryString.Get("newNote") != null);
                    NewNoteFlag.Text        = isNewNote ? "1" : "0";

					XmlDocument noteXml		= null;

					// Stepping uses the note object saved in the session by an earlier load, not a
					// fresh one.
					if(action != null)
					{
						Midania.BusinessLogic.Note note	= Session["CurrentNote"] as Midania.BusinessLogic.Note;
						if(action == MoveNext)
						{
							noteXml						= note.GetNext();
						}
						else if (action == MovePrevious)
						{
							noteXml						= note.GetPrevious();
						}
						else
						{
							return;
						}
					}
					else
					{
						// Any documentType other than exactly "transcript" is treated as an OCR
						// note.
						SLTMain.NoteTypeEnum noteType    = (documentType.Text.Equals("transcript")) ? NoteTypeEnum.TRANSCRIPT_NOTE : NoteTypeEnum.enumOcrNote;
						Midania.BusinessLogic.Note note = new Midania.BusinessLogic.Note(caseInfo);
						
						// A new note is created when id is missing or empty, or when newNote is
						// present even with an id.
						if(id == null || id.Length == 0 || isNewNote)
						{
							if(!permissions.HasRight(RemotePermissionEnum.rpNoteManage))
							{
								Error err = new Error("You cannot add notes");
                                err.Send(Response, Session);
								return;
							}

							// Transcript ids from the query are mapped to the longer name through
							// GetLongFileName before the lookup.
							if(noteType == NoteTypeEnum.TRANSCRIPT_NOTE)
							{
								documentId = GetLongFileName(documentId, caseInfo);
							}
							
							noteXml						= note.GetNote(documentId, pageNum, lineNum, absLine, noteType);
							// The new note's id is read from the first attribute of the root
							// element, so it depends on attribute order in the returned XML.
							NoteId.Text					= noteXml.DocumentElement.Attributes.Item(0).Value;
						}
						else
						{
							noteXml = note.GetNote(id, noteType);
						}

						// Saved so later saves, deletes and line steps act on this same note
						// object.
						Session["CurrentNote"] = note;
					}

					// Children are read by position: 0 author, 1 date, 2 issue categories, 3 text,
					// 4 image id. Author and Date use InnerXml, so characters escaped in the XML
					// stay as entities, e.g. "&amp;".
					NoteTxt.Text					= noteXml.DocumentElement.ChildNodes.Item(3).InnerText;
					Date.Text						= noteXml.DocumentElement.ChildNodes.Item(1).InnerXml;
					Author.Text						= noteXml.DocumentElement.ChildNodes.Item(0).InnerXml;
					NoteImageId.Text				= noteXml.DocumentElement.ChildNodes.Item(4).InnerText;
					HotfactState.Text				= noteXml.DocumentElement.GetAttribute("hotFact");
					NoteType.Text					= noteXml.DocumentElement.GetAttribute("type");
					Audio.Text                      = noteXml.DocumentElement.GetAttribute("audio");

					string range					= noteXml.DocumentElement.GetAttribute("range");
					// A range such as "12,15" is kept as is for saving and shown as "[12 - 15]";
					// every comma is replaced.
					if(range.Length != 0)
					{
						excerptRange.Text			= range;
						Range.Text					= "[" + Regex.Replace(range, ",", " - ") + "]";
					}
					else
					{
						// Reformats page and line numbers with the culture, e.g. "007" becomes
						// "7"; if parsing fails, including on null, the raw query text is shown
						// instead.
						string pageText				= pageNum;
						try
						{
							pageText				= int.Parse(pageNum).ToString(culture);
						}
						catch(Exception)
						{
						}

						string lineText				= lineNum;
						try
						{
							lineText				= int.Parse(lineNum).ToString(culture);
						}
						catch(Exception)
						{
						}

						Range.Text					= "[Pg " + pageText + " Ln " + lineText + "]";
					}

					neighborType.Text               = noteXml.DocumentElement.GetAttribute("neighborType");

					// Issues sit two levels down, categories then issues, and each leaf issue
					// becomes one list entry.
					foreach(XmlNode categoryNode in noteXml.DocumentElement.ChildNodes.Item(2))
					{
						foreach(XmlNode issueNode in categoryNode)
						{
							Issues.Items.Add(issueNode.InnerText);
						}
					}
				}

				// Runs on postbacks too and compares case-sensitively, while SaveNote and
				// deleteNote_Click lowercase both names before comparing.
				if(Author.Text != caseInfo.UserName)
				{
					Author.Attributes.Add("sameAuthor", bool.FalseString);
					if(!permissions.HasRight(RemotePermissionEnum.EDIT_OTHERS_NOTE))
					{
						// canEditOthers is set to False only on this path.
						DisableControls();
						canEditOthers.Text = bool.FalseString;
					}
				}
				else
				{
					Author.Attributes.Add("sameAuthor", bool.TrueString);
				}

				canHotfactOthers.Text  = permissions.HasRight(RemotePermissionEnum.EDIT_OTHERS_HOTFACT).ToString();

			}
			catch (System.Threading.ThreadAbortException){}
			catch(Exception ex)
			{
				// Other exceptions go to the error page; ThreadAbortException, raised when a
				// response is ended, is caught and ignored before this.
				Midania.BusinessLogic.Error err = new Midania.BusinessLogic.Error(ex);
				err.Send(Response, Session);
			}
		}

		/// <summary>
		/// Builds a URL that does not start a new note.
		/// </summary>
		private string GenerateUrl(string key, string theValue)
		{
			return GenerateUrl(key, theValue, false);
		}

		/// <summary>
		/// Builds the reload URL from the current form values. For key "id", value "42",
		/// documentType "transcript" and multi "0" it gives
		/// "Note.aspx?documentId=…&amp;id=42&amp;documentType=transcript&amp;multi=0&amp;absLineNum=…&amp;pageNum=…&amp;lineNum=…".
		/// </summary>
		private string GenerateUrl(string key, string theValue, bool newNote)
		{
			string url			= "Note.aspx?";
			string id			= destinationid.Text;
			string docType		= documentType.Text;
            string documentId   = string.Empty;

			if (newNote)
			{
				// For a new note the document is taken from the current NoteId, and transcripts
				// get the "T|" prefix that Page_Load removes.
				Midania.BusinessLogic.NoteId noteId = new Midania.BusinessLogic.NoteId(NoteId.Text);
				if(docType.Equals("transcript"))
				{
					documentId = "T|" + noteId.GetTranscript();
				}
				else
				{
					documentId = noteId.GetDocument(NoteId.Text);
				}
				url += "newNote=1&";
			}
			else
			{
				// Otherwise reuses the documentId of the current request, which on a postback is
				// still the URL the page was first loaded with.
				documentId = Request.QueryString.Get("documentId");
			}

			if(documentId.Length != 0)
			{
				url += "documentId=" + documentId + "&";
			}

			// "action" sends destinationid as the id plus the action and multiLocation; "id" sends
			// theValue as the id. Any other key adds only the location fields.
			if(key == "action")
			{
				url						        +=  "id=" + id + "&";
				url						        +=  "action=" + theValue + "&";
				url						        +=  "documentType=" + docType + "&";
				url						        +=  "multi=" + multi.Text + "&";
				url						        +=  "multiLocation=" + orderOfMulti.Text + "&";
			}
			else if (key == "id")
			{
				url						        +=  "id=" + theValue + "&";
				url						        +=  "documentType=" + docType + "&";
				url						        +=  "multi=" + multi.Text + "&";
			}
			url						+=  "absLineNum=" + absLine.Text + "&";
			url						+=  "pageNum=" + pageNum.Text + "&";
			url						+=  "lineNum=" + lineNum.Text;

			return url;
		}

		/// <summary>
		/// Locks the editable fields when the user may not edit another author's note.
		/// </summary>
		private void DisableControls()
		{
			Date.Enabled = false;
			NoteTxt.Enabled = false;
			Issues.Enabled = false;
		}

		/// <summary>
		/// Client-side wiring: edits call ChangeStatus, and every button first runs a script
		/// function whose return value decides whether the postback goes ahead. The new-note and
		/// line buttons are rendered disabled.
		/// </summary>
		private void AddAttributesToWebControls()
		{
			Date.Attributes.Add("onpropertychange", "ChangeStatus();");
			Issues.Attributes.Add("onpropertychange", "CheckIssuesEvent();");
			Author.Attributes.Add("onpropertychange", "ChangeStatus();");
			NoteTxt.Attributes.Add("onpropertychange", "ChangeStatus();");
			LookupItems.Attributes.Add("onpropertychange", "ChangeStatus();changeOptionList(this.value, 'Issues');");
			
			newNote.Attributes.Add("disabled", "disabled");
			prevLine.Attributes.Add("disabled", "disabled");
			nextLine.Attributes.Add("disabled", "disabled");

			prevNote.Attributes.Add("onclick", "return NavigationButtonOnClick(id);");
			nextNote.Attributes.Add("onclick", "return NavigationButtonOnClick(id);");
			prevLine.Attributes.Add("onclick", "return NavigationButtonOnClick(id);");
			nextLine.Attributes.Add("onclick", "return NavigationButtonOnClick(id);");
			newNote.Attributes.Add("onclick", "return NavigationButtonOnClick(id);");
			Save.Attributes.Add("onclick", "return SaveButtonOnClick();");
			Cancel.Attributes.Add("onclick", "return CancelButtonOnClick();");
			deleteNote.Attributes.Add("onclick", "return DeleteButtonClick();");
		}

		/// <summary>
		/// Saves only when SaveOnNavigate is "1"; otherwise it returns true and the caller
		/// navigates without saving.
		/// </summary>
		private bool NoteNavigateSave()
		{
			bool success = true;
			if(SaveOnNavigate.Text.Equals("1"))
			{
				success			= SaveNote(false);
			}
			return success;
		}

		/// <summary>
		/// Returns false only when the note changed and the date is invalid, which makes callers
		/// skip their redirect so the message shows. An unchanged note returns true with nothing
		/// saved.
		/// </summary>
		private bool SaveNote(bool closeOnSave)
		{
			DateValidationMsg.Text  = "";
			UpdateNoteIconOnLoad.Text    = "";
			CloseOnLoad.Text        = "";

			if(changed.Text.Equals("1"))
			{
				if(IsDateValid(Date.Text))
				{
					CultureInfo culture           = CultureFormatProvider.Instance().Culture;
					CaseInformation caseInfo      = Session["caseinfo"] as CaseInformation;
					Permissions permissions       = caseInfo.Permissions();
					bool hasRight                 = permissions.HasRight(RemotePermissionEnum.EDIT_OTHERS_NOTE);
					string author                 = Author.Text;

					// Without the right to edit others' notes and without a case-insensitive name
					// match, nothing is saved, yet the method still returns true and may set
					// CloseOnLoad.
					if(hasRight || author.ToLower(culture) == caseInfo.UserName.ToLower(culture)) 
					{
						bool hotfact				  = HotfactState.Text.Equals("1");
						string noteString             = NoteTxt.Text;
						string dateString             = Date.Text;
						// A NoteType that is not an integer throws here, and the calling handler
						// reports it.
						System.Int32 noteValue        = System.Int32.Parse(NoteType.Text, culture);
						// Issues arrive as one string separated by 'þ'; an empty string yields one
						// empty entry.
						string[] issues               = LookupItems.Text.Split('þ');
						string range                  = excerptRange.Text;

						Midania.BusinessLogic.Note note = Session["CurrentNote"] as Midania.BusinessLogic.Note;
						note.SaveNote(noteString, author, dateString, noteValue, issues, hotfact, range);

						// Signals the returned page that a note was saved.
						UpdateNoteIconOnLoad.Text = "1";
					}
					if(closeOnSave)
					{
						CloseOnLoad.Text = "1";
					};
					return true;
				}
				else
				{
					DateValidationMsg.Text = "The Date is invalid.  Please enter a valid date.";
					return false;
				}
			}
			return true;
		}

		private void prevNote_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			try
			{
				if(NoteNavigateSave())
				{
					// Goes to the note whose id the client script placed in destinationid;
					// nextNote_Click does the same, so the direction comes only from that value.
					Response.Redirect(GenerateUrl("id", destinationid.Text));
				}
			}
			catch (System.Threading.ThreadAbortException){}
			catch(Exception ex)
			{
				Midania.BusinessLogic.Error err = new Midania.BusinessLogic.Error(ex);
				err.Send(Response, Session);
			}
		}

		private void nextNote_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			try
			{
				if(NoteNavigateSave())
				{
					Response.Redirect(GenerateUrl("id", destinationid.Text));
				}
			}
			catch (System.Threading.ThreadAbortException){}
			catch(Exception ex)
			{
				Midania.BusinessLogic.Error err = new Midania.BusinessLogic.Error(ex);
				err.Send(Response, Session);
			}
		}

		private void prevLine_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			try
			{
				if(NoteNavigateSave())
				{
					// Reloads with action=previous, so Page_Load calls GetPrevious on the session
					// note; nextLine_Click does the same with action=next and GetNext.
					Response.Redirect(GenerateUrl("action", MovePrevious));
				}
			}
			catch (System.Threading.ThreadAbortException){}
			catch(Exception ex)
			{
				Midania.BusinessLogic.Error err = new Midania.BusinessLogic.Error(ex);
				err.Send(Response, Session);
			}
		}

		private void nextLine_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			try
			{
				if(NoteNavigateSave())
				{
					Response.Redirect(GenerateUrl("action", MoveNext));
				}
			}
			catch (System.Threading.ThreadAbortException){}
			catch(Exception ex)
			{
				Midania.BusinessLogic.Error err = new Midania.BusinessLogic.Error(ex);
				err.Send(Response, Session);
			}

		}

		private void newNote_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			try
			{
				if(NoteNavigateSave())
				{
					// Reloads with newNote=1 and a documentId taken from the current note's id.
					Response.Redirect(GenerateUrl("id", NoteId.Text, true));
				}
			}
			catch (System.Threading.ThreadAbortException){}
			catch(Exception ex)
			{
				Midania.BusinessLogic.Error err = new Midania.BusinessLogic.Error(ex);
				err.Send(Response, Session);
			}
		}

		private void Save_Click(object sender, System.Web.UI.ImageClickEventArgs e)
		{
			try
			{
				// Also wired to the Cancel button in InitializeComponent; passes true so a
				// successful save asks the page to close on load.
				SaveNote(true);
			}
			catch (System.Threading.ThreadAbortException){}
			catch(Exception ex)
			{
				Midania.BusinessLogic.Error err = new Midania.BusinessLogic.Error(ex);
				err.Send(Response, Session);
			}
		}

        private void deleteNote_Click(object sender, System.Web.UI.ImageClickEventArgs e)
        {
            try
            {
                CultureInfo culture = CultureFormatProvider.Instance().Culture;
                CaseInformation caseInfo = Session["caseinfo"] as CaseInformation;
                Permissions permissions = caseInfo.Permissions();
                // Ownership here ignores case, matching SaveNote.
                bool isOwnNote = Author.Text.ToLower(culture) == caseInfo.UserName.ToLower(culture);
                // DELETE_NOTE is always required, and a note by another author also needs
                // DELETE_OTHERS_NOTE.
                if(!permissions.HasRight(RemotePermissionEnum.DELETE_NOTE) || (!isOwnNote && !permissions.HasRight(RemotePermissionEnum.DELETE_OTHERS_NOTE)))
                {
                    Error err = new Error("You cannot delete this note");
                    err.Send(Response, Session);
                    return;
                }

                Midania.BusinessLogic.Note note = Session["CurrentNote"] as Midania.BusinessLogic.Note;
                note.DeleteNote();

                // Returns a page that closes its window at once; Response.End then throws
                // ThreadAbortException, which the empty catch absorbs.
                Response.Write("<html><head>");
                Response.Write("</head><body onload=\"window.close();\"></body></html>");
                Response.End();
            }
            catch (System.Threading.ThreadAbortException) { }
            catch (Exception ex)
            {
                Midania.BusinessLogic.Error err = new Midania.BusinessLogic.Error(ex);
                err.Send(Response, Session);
            }
        }

		/// <summary>
		/// Scans the file line by line; a line needs at least three '|' fields and a second field
		/// equal to transcriptId, and its first field is returned. For "long|short|x" and id
		/// "short" the result is "long". The first match wins, and with no match the input comes
		/// back unchanged.
		/// </summary>
		private string GetLongFileName(string transcriptId, CaseInformation caseInfo)
		{
            string p = Midania.BusinessLogic.Note.GetXftFilePath(caseInfo);
			using(StreamReader sr = new StreamReader(p))
			{
				string line;
				while((line = sr.ReadLine()) != null)
				{
					string[] lineArray	= line.Split('|');
					if(lineArray.Length > 2 && (lineArray[1].Equals(transcriptId)))
					{
						transcriptId	= lineArray[0];
						break;
					}
				}
				sr.Close();
			}
			return transcriptId;
		}

	}
}
