/*
 * Shows the "folder" query-string value as the page text, HTML-encoded so any markup in it is
 * displayed as plain text.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Samples.BasicFeatures.SiteNavigation
{
    public class Placeholder : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlHead head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected Literal Literal1;

        protected void Page_Load(object sender, EventArgs e)
        {
            String folder = Request.QueryString["folder"];
            // A missing or empty value leaves Literal1.Text untouched.
            if (!String.IsNullOrEmpty(folder))
                Literal1.Text = Server.HtmlEncode(folder);
        }
    }
}
