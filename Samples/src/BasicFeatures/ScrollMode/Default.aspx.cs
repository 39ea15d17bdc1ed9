/*
 * Loads PanelBar1 from ScrollMode.pbs, then reads the scrollmode query value to pick the scroll
 * mode. A value of 1 gives BuiltIn and a value of 2 gives ScrollControls.
 */
namespace Samples.BasicFeatures.ScrollMode
{
    using Norsarex.PanelBar;
    using System;

    public class Default : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlHead head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected Norsarex.PanelBar.PanelBar PanelBar1;

        protected void Page_Load(object sender, EventArgs e)
        {
            this.PanelBar1.LoadState(Server.MapPath("ScrollMode.pbs"));

            // If the value is missing or is anything other than 1 or 2, this method leaves
            // ScrollMode untouched.
            string scrollMode = Request.QueryString["scrollmode"];
            if (scrollMode == "1")
            {
                this.PanelBar1.ScrollMode = ScrollModeConstants.BuiltIn;
            }
            else if (scrollMode == "2")
            {
                this.PanelBar1.ScrollMode = ScrollModeConstants.ScrollControls;
            }
        }
    }
}
