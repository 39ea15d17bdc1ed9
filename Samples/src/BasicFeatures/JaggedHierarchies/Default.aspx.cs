/*
 * Turns the drill-down control's current path into a dotted string on every load and writes it,
 * HTML-encoded, into Literal1.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Samples.BasicFeatures.JaggedHierarchies
{
    public partial class Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // Drops the leading slash, then the [next] steps, then turns slashes into dots:
            // /a/[next]/b gives a/[next]/b, then a/b, then a.b.
            string path = WebDrillDown1.FullPath.Substring(1);
            path = path.Replace("/[next]", "");
            path = path.Replace('/', '.');
            Literal1.Text = Server.HtmlEncode(path);
        }
    }
}
