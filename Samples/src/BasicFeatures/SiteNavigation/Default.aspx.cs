/*
 * Loads WebMenu1 from its state file, then, just before rendering, turns each item's link into a
 * client-side DisplayPage call.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Norsarex.WebMenu;

namespace Samples.BasicFeatures.SiteNavigation
{
    public class Default : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlHead head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected SiteMapDataSource SiteMapDataSource1;
        protected WebMenu WebMenu1;

        protected void Page_Load(object sender, EventArgs e)
        {
            WebMenu1.LoadState(Server.MapPath("SiteNavigation.wms"));
        }

        /// <summary>
        /// PreRenderComplete runs after Page_Load and all postback events, so the rewrite sees the
        /// items as they were finally loaded.
        /// </summary>
        protected void Page_PreRenderComplete(object sender, EventArgs e)
        {
            foreach (Group group in WebMenu1.Groups)
            {
                foreach (Item item in group.Items)
                {
                    // For example, URL "Folder/Page.aspx" becomes OnClick
                    // "DisplayPage('Folder/Page.aspx')"; URL must be read here, before the next
                    // line clears it.
                    item.OnClick = "DisplayPage('" + item.URL + "')";
                    item.URL = "";
                }
            }
        }
    }
}
