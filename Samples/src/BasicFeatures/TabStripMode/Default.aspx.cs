/*
 * Loads WebMenu1 from its state file, then, if a "selectedId" cookie exists, selects the group
 * that cookie names.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Norsarex.WebMenu;

namespace Samples.BasicFeatures.TabStripMode
{
    public class Default : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlHead head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected WebMenu WebMenu1;

        protected void Page_Load(object sender, EventArgs e)
        {
            WebMenu1.LoadState(Server.MapPath("TabStripMode.wms"));
            // The cookie value is URL-decoded before use and is applied after LoadState, so it
            // replaces whatever selection the file set.
            HttpCookie hcSelectedId = Request.Cookies["selectedId"];
            if (hcSelectedId != null)
                WebMenu1.GroupSelected = Server.UrlDecode(hcSelectedId.Value);
        }
    }
}
