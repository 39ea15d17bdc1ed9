/*
 * Loads PanelBar1 from IconPosition.pbs, then lets the iconposition query value move the item
 * icons. A value of 1 centers them. Values 2 and 3 put them on the left or the right, sized 16 by
 * 16, with the item text aligned to the same side.
 */
namespace Samples.Orientations.IconPosition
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
            this.PanelBar1.LoadState(Server.MapPath("IconPosition.pbs"));

            string iconposition = Request.QueryString["iconposition"];
            if (iconposition == "1")
            {
                this.PanelBar1.IconPosition = IconPositionConstants.Center;
            }
            else if (iconposition == "2")
            {
                this.PanelBar1.IconPosition = IconPositionConstants.Left;
                // Unlike the centered case, the side positions also set the icon size and the text
                // alignment. Any other or missing value changes nothing here.
                this.PanelBar1.IconWidth = 16;
                this.PanelBar1.IconHeight = 16;
                this.PanelBar1.ItemFont.Alignment = "left";
            }
            else if (iconposition == "3")
            {
                this.PanelBar1.IconPosition = IconPositionConstants.Right;
                this.PanelBar1.IconWidth = 16;
                this.PanelBar1.IconHeight = 16;
                this.PanelBar1.ItemFont.Alignment = "right";
            }
        }
    }
}
