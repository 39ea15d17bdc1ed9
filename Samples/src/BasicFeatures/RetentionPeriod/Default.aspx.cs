/*
 * Shows the drill-down control's current full path, HTML-encoded, in a literal on every request,
 * first load included.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Samples.BasicFeatures.RetentionPeriod
{
    public partial class Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            this.Literal1.Text = HttpUtility.HtmlEncode(this.WebDrillDown1.FullPath);
        }
    }
}
