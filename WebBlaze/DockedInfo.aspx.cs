/*
 * Keeps the docked viewer layout in the current user's case settings. On a postback it writes the
 * posted hidden fields into the "DockedView" and "CaseTreeSaveSettings" sections. On first load it
 * fills the docked fields from those settings. When the session has no "caseinfo", the page does
 * neither.
 */
using System;
using System.Web.UI.WebControls;
using SLTMain;
using Midania.BusinessLogic;
using Midania.Session;

namespace Midania.Web.UI
{
	public class DockedInfoSubmit : PageBase
	{
        protected TextBox dockedEdoc;
        protected TextBox dockedImg;
        protected TextBox focusDocked;
        protected TextBox dockedWidth;
        protected TextBox caseTreeWidth;
        protected TextBox caseTreeView;

        protected void Page_Load(object sender, EventArgs e)
        {
            try
            {
                // Without case information the page renders unchanged and no error is raised.
                if (Session["caseinfo"] != null)
                {
                    CaseInformation caseInfo = this.Session["caseinfo"] as CaseInformation;
                    // The settings are scoped to the signed-in user's name.
                    ISettings theCaseSettings = caseInfo.SettingsCase(User.Identity.Name);

                    if (IsPostBack)
                    {
                        // These three docked values are saved even when they are empty.
                        theCaseSettings.set_SectionKey("DockedView", "DockedEdocView", dockedEdoc.Text);
                        theCaseSettings.set_SectionKey("DockedView", "DockedImgView", dockedImg.Text);
                        theCaseSettings.set_SectionKey("DockedView", "FocusView", focusDocked.Text);
                        // A width of "0" or empty is not saved, so the stored width survives; for
                        // example, dockedWidth "0" leaves DockedWidth as it was.
                        if (dockedWidth.Text != "0" && dockedWidth.Text != "")
                        {
                            theCaseSettings.set_SectionKey("DockedView", "DockedWidth", dockedWidth.Text);
                        }
                        if (caseTreeWidth.Text != "0" && caseTreeWidth.Text != "")
                        {
                            theCaseSettings.set_SectionKey("CaseTreeSaveSettings", "CaseTreeWidth", caseTreeWidth.Text);
                        }
                        // Only an empty tree view is skipped, so "0" is stored.
                        if (caseTreeView.Text != "")
                        {
                            theCaseSettings.set_SectionKey("CaseTreeSaveSettings", "CaseTreeView", caseTreeView.Text);
                        }
                    }
                    else
                    {
                        // First load restores only the DockedView keys; the case-tree values are
                        // written but never read back here.
                        dockedEdoc.Text = theCaseSettings.get_SectionKey("DockedView", "DockedEdocView");
                        dockedImg.Text = theCaseSettings.get_SectionKey("DockedView", "DockedImgView");
                        focusDocked.Text = theCaseSettings.get_SectionKey("DockedView", "FocusView");
                        dockedWidth.Text = theCaseSettings.get_SectionKey("DockedView", "DockedWidth");
                    }
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
            }
            catch (Exception ex)
            {
                // Errors other than the redirect abort are reported through Error.Send.
                Error err = new Error(ex);
                err.Send(Response, (SessionInfo)this.Session);
            }
        }
    }
}
