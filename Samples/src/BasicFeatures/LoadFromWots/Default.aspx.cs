using System;
using System.Web;

namespace Samples.BasicFeatures.LoadFromWots
{
    public partial class Default : System.Web.UI.Page
    {
        /// <summary>
        /// The saved layout is loaded on every request. FullPath is set only on the first request,
        /// so postbacks keep whatever the user selected.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // you can load *.wots with multiple trees and different CustomImagePath's
            // and CustomPath.
            WebObjectTree1.LoadState(Server.MapPath("Servers.wots"));
            // -------------------------------------------------------------------
            // set custom path on first page load
            if (!IsPostBack)
                WebObjectTree1.FullPath = "/Americas";

            // FullPath is encoded because it carries item text.
            Literal1.Text = HttpUtility.HtmlEncode(WebObjectTree1.FullPath);
        }
    }
}
