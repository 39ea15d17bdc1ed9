/*
 * Shows the tab set's HTML-encoded full path on each load, or placeholder text when the path is
 * null or "/".
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Samples.Presentation.ClassicLayout {
	public partial class Default : System.Web.UI.Page {
		protected void Page_Load(object sender, EventArgs e) {
			// The path is encoded because the Literal renders its Text unescaped.
			string path = HttpUtility.HtmlEncode(WebTabSet1.FullPath);

			if(path == null || path == "/") {
				path = "No path selected.";
			}

			Literal1.Text = path;
		}
	}
}
