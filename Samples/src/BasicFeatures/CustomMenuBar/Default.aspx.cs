/*
 * Fills the page's WebMenu1 from a saved state file on every request, postbacks included, since
 * Page_Load does not check IsPostBack.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Norsarex.WebMenu;

namespace Samples.BasicFeatures.CustomMenuBar
{
    public class Default : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlHead head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected WebMenu WebMenu1;

        protected void Page_Load(object sender, EventArgs e)
        {
            // MapPath resolves the relative name against this page's folder, so the .wms state
            // file must sit beside the page.
            WebMenu1.LoadState(Server.MapPath("CustomMenuBar.wms"));
        }
    }
}
