/*
 * Code-behind for a page whose PanelBar1 control takes its setup from ButtonImages.pbs, loaded on
 * every request in Page_Load.
 */
namespace Samples.Appearance.ButtonImages
{
    using System;

    public class Default : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlHead head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected Norsarex.PanelBar.PanelBar PanelBar1;

        protected void Page_Load(object sender, EventArgs e)
        {
            this.PanelBar1.LoadState(Server.MapPath("ButtonImages.pbs"));
        }
    }
}
