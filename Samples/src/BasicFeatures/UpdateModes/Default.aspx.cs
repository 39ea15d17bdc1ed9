/*
 * Page that edits one BaseballDetails object kept in view state and takes the grid's update mode
 * from the UpdateMode query value. Page_Load restores or creates the object and highlights the
 * link for the chosen mode. Page_LoadComplete then calls RemoveUpdateMarkers on the same object
 * after postback events have run.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Drawing;

namespace Samples.BasicFeatures.UpdateModes
{
    public partial class Default : System.Web.UI.Page
    {
        private BaseballDetails baseballDetails;

        protected void Page_Load(object sender, EventArgs e)
        {
            // View state is loaded before Page_Load, so a postback gets the stored object back.
            // The same reference stays stored, so later changes are saved with the page.
            this.baseballDetails = this.ViewState["BaseballDetails"] as BaseballDetails;

            if (this.baseballDetails == null)
            {
                this.baseballDetails = new BaseballDetails("Walter Johnson", "Johnny Bench", "Lou Gehrig", "Rogers Hornsby", "Mike Schmidt", "Honus Wagner", "Ted Williams", "Willie Mays", "Babe Ruth");
                this.ViewState["BaseballDetails"] = this.baseballDetails;
            }

            String mode = this.Request.QueryString["UpdateMode"];

            // "0" gives None, a missing value or "1" gives PartialPageUpdate, and "2" gives
            // FullPostBack. Any other value keeps the grid's own setting and highlights no link.
            if (mode == "0")
            {
                this.WebPropertyGrid1.UpdateMode = Norsarex.WebPropertyGrid.UpdateMode.None;
                this.HyperLink1.BorderColor = Color.Gray;
                this.HyperLink1.ForeColor = Color.Green;
            }
            else if (mode == null || mode == "1")
            {
                this.WebPropertyGrid1.UpdateMode = Norsarex.WebPropertyGrid.UpdateMode.PartialPageUpdate;
                this.HyperLink2.BorderColor = Color.Gray;
                this.HyperLink2.ForeColor = Color.Green;
            }
            else if (mode == "2")
            {
                this.WebPropertyGrid1.UpdateMode = Norsarex.WebPropertyGrid.UpdateMode.FullPostBack;
                this.HyperLink3.BorderColor = Color.Gray;
                this.HyperLink3.ForeColor = Color.Green;
            }

            this.WebPropertyGrid1.SelectedObject = this.baseballDetails;
        }

        protected void Page_LoadComplete(object sender, EventArgs e)
        {
            this.baseballDetails.RemoveUpdateMarkers();
        }
    }
}
