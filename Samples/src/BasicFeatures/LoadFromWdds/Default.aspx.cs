/*
 * Fills the drill-down control from the Servers.wdds file beside the page, and on postback shows
 * its selected path, HTML-encoded, in Literal1.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Samples.BasicFeatures.LoadFromWdds
{
    public partial class Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Loading comes before the IsPostBack check, so it runs on the first request and on
            // every postback.
            WebDrillDown1.LoadState(Server.MapPath("Servers.wdds"));
            if (IsPostBack)
            {
                Literal1.Text = Server.HtmlEncode(WebDrillDown1.FullPath);
            }
        }
    }
}
