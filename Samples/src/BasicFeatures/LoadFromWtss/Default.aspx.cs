/*
 * On every load, restores the tab set from the Servers.wtss file beside the page, then shows its
 * HTML-encoded full path.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;


namespace Samples.BasicFeatures.LoadFromWtss {
	public partial class Default : System.Web.UI.Page {
		protected void Page_Load(object sender, EventArgs e) {
			WebTabSet1.LoadState(Server.MapPath("Servers.wtss"));
			string path = HttpUtility.HtmlEncode(WebTabSet1.FullPath);

			// HtmlEncode returns null for null and leaves "/" unchanged, so both checks still work
			// after encoding.
			if(path == null || path == "/") {
				path = "No path selected.";
			}

			Literal1.Text = path;
		}
	}
}
