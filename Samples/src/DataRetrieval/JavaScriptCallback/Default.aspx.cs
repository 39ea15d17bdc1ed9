/*
 * On postback, writes the drill-down control's full path, HTML-encoded, into Literal1; the first
 * request leaves the literal as the markup set it.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Samples.DataRetrieval.JavaScriptCallback
{
    public partial class Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack)
            {
                // HtmlEncode keeps any markup characters in node names from being rendered as
                // HTML.
                Literal1.Text = Server.HtmlEncode(WebDrillDown1.FullPath);
            }
        }
    }
}
