/*
 * Loads PanelBar1 from UsingCookie.pbs, then restores the selected group from a groupSelected
 * cookie when the request carries one.
 */
namespace Samples.StatePersistence.UsingCookie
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
            this.PanelBar1.LoadState(Server.MapPath("UsingCookie.pbs"));

            System.Web.HttpCookie cookie = this.Request.Cookies["groupSelected"];
            if (cookie != null)
            {
                // The cookie value is URL-decoded before it is used. When there is no cookie, this
                // method does not set GroupSelected.
                this.PanelBar1.GroupSelected = this.Server.UrlDecode(cookie.Value);
            }
        }
    }
}
