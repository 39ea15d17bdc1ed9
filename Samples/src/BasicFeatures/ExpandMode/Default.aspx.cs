/*
 * Loads PanelBar1 from ExpandMode.pbs, then lets the expandmode query value change how groups
 * expand. A value of 1 selects single expansion. A value of 2 opens groups 0 and 3 and selects
 * multiple expansion.
 */
namespace Samples.BasicFeatures.ExpandMode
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
            this.PanelBar1.LoadState(Server.MapPath("ExpandMode.pbs"));

            string expandMode = Request.QueryString["expandmode"];
            if (expandMode == "1")
            {
                this.PanelBar1.ExpandMode = ExpandModeConstants.ExpandSingle;
            }
            else if (expandMode == "2")
            {
                // These indexes need the loaded state to hold at least four groups. A missing
                // expandmode, or any other value, changes nothing here.
                this.PanelBar1.Groups[0].Expanded = true;
                this.PanelBar1.Groups[3].Expanded = true;
                this.PanelBar1.ExpandMode = ExpandModeConstants.ExpandMultiple;
            }
        }
    }
}
