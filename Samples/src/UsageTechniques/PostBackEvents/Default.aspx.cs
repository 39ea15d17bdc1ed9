/*
 * Loads WebMenu1 on every request and subscribes Item_Click to its ServerItemClick event; the
 * handler writes the clicked item's caption into Literal1.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Norsarex.WebMenu;

namespace Samples.UsageTechniques.PostBackEvents
{
    public class Default : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlHead head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected WebMenu WebMenu1;
        protected CheckBox CheckBox1;
        protected Literal Literal1;

        protected void Page_Load(object sender, EventArgs e)
        {
            WebMenu1.LoadState(Server.MapPath("PostBackEvents.wms"));
            // Event handlers do not survive between requests, and postback events are raised after
            // Page_Load, so subscribing here on each request is what lets clicks reach Item_Click.
            WebMenu1.ServerItemClick += new EventHandler(Item_Click);
        }

        protected void Item_Click(object sender, EventArgs e)
        {
            ServerItemClickEventArgs args = e as ServerItemClickEventArgs;
            Literal1.Text = args.Item.Caption;
        }
    }
}
