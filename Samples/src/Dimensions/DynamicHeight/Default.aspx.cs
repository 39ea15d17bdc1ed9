/*
 * Code-behind for a page whose PanelBar1 control takes its setup from DynamicHeight.pbs, loaded on
 * every request in Page_Load.
 */
namespace Samples.Dimensions.DynamicHeight
{
    using System;

    public class Default : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlHead head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected Norsarex.PanelBar.PanelBar PanelBar1;

        protected void Page_Load(object sender, EventArgs e)
        {
            this.PanelBar1.LoadState(Server.MapPath("DynamicHeight.pbs"));
        }
    }
}
