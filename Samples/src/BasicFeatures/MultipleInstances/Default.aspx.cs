/*
 * Loads two separate WebMenu controls on the same page, each from its own .wms state file resolved
 * against this page's folder, on every request including postbacks.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Norsarex.WebMenu;

namespace Samples.BasicFeatures.MultipleInstances
{
    public class Default : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlHead head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected WebMenu WebMenu1;
        protected WebMenu WebMenu2;

        protected void Page_Load(object sender, EventArgs e)
        {
            WebMenu1.LoadState(Server.MapPath("MultipleInstances1.wms"));
            WebMenu2.LoadState(Server.MapPath("MultipleInstances2.wms"));
        }
    }
}
