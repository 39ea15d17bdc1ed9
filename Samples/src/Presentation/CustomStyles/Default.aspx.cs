/*
 * On every request, including the first, writes the drill-down control's full path, HTML-encoded,
 * into the literal.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Samples.Presentation.CustomStyles
{
    public partial class Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            this.Literal1.Text = HttpUtility.HtmlEncode(this.WebDrillDown1.FullPath);
        }
    }
}
