/*
 * A contact-entry page: the grid edits a ContactDetails object on each request, and the button
 * either reports the grid's update-error count or echoes the contact back as HTML-encoded text.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Drawing;

namespace Samples.BasicFeatures.ContactForm
{
    public partial class Default : System.Web.UI.Page
    {
        /// <summary>
        /// A new instance for every request, since the page object itself lives for one request
        /// only.
        /// </summary>
        private ContactDetails contactDetails = new ContactDetails();

        protected void Page_Load(object sender, EventArgs e)
        {
            WebPropertyGrid1.SelectedObject = contactDetails;
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            // Any failed property update blocks the summary; the message uses the grid's own error
            // color, e.g. two errors print "2 update errors encountered, save canceled.".
            if (WebPropertyGrid1.UpdateErrorCount > 0)
            {
                Literal1.Text = string.Format("<span style=\"color:{0};\">{1} update errors encountered, save canceled.</span>",
                    ColorTranslator.ToHtml(WebPropertyGrid1.ErrorColor), WebPropertyGrid1.UpdateErrorCount);
            }
            else
            {
                string address2 = "";
                // The second address line is optional: when it is null or empty, its slot before
                // City stays blank rather than adding an extra line break.
                if (!string.IsNullOrEmpty(contactDetails.Address2))
                    address2 = HttpUtility.HtmlEncode(contactDetails.Address2) + "<br />";

                Literal1.Text = string.Format("{0} {1}<br />{2}<br />{3}{4}, {5} {6}<br />{7}: {8}<br />{9}",
                    HttpUtility.HtmlEncode(contactDetails.FirstName), HttpUtility.HtmlEncode(contactDetails.LastName),
                    HttpUtility.HtmlEncode(contactDetails.Address1), address2, HttpUtility.HtmlEncode(contactDetails.City),
                    HttpUtility.HtmlEncode(contactDetails.State), HttpUtility.HtmlEncode(contactDetails.ZIP),
                    HttpUtility.HtmlEncode(contactDetails.PhoneType), HttpUtility.HtmlEncode(contactDetails.PhoneNumber),
                    HttpUtility.HtmlEncode(contactDetails.Email));
            }
        }
    }
}
