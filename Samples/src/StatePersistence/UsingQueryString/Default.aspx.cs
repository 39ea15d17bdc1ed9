/*
 * Loads PanelBar1 from UsingQueryString.pbs, then restores the selected group from the
 * groupSelected query value when one is present.
 */
namespace Samples.StatePersistence.UsingQueryString
{
    using System;
    using Norsarex.PanelBar;

    public class Default : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlHead head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected Norsarex.PanelBar.PanelBar PanelBar1;

        protected void Page_Load(object sender, EventArgs e)
        {
            this.PanelBar1.LoadState(Server.MapPath("UsingQueryString.pbs"));

            string groupSelected = Request.QueryString["groupSelected"];
            if (groupSelected != null)
            {
                // The value is URL-decoded before it is used. An absent parameter leaves
                // GroupSelected unset by this method, while an empty one is still applied.
                this.PanelBar1.GroupSelected = this.Server.UrlDecode(groupSelected);
            }
        }
    }
}
