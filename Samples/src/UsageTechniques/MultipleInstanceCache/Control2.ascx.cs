/*
 * Renders WebMenu2, loaded from its state file with InstanceScript enabled, as a JavaScript
 * response that the browser may cache privately.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Norsarex.WebMenu;

namespace Samples.UsageTechniques.MultipleInstanceCache
{
    public class MyControl2 : System.Web.UI.Page
    {
        protected WebMenu WebMenu2;

        protected void Page_Load(object sender, EventArgs e)
        {
            Response.BufferOutput = true;
            Response.CacheControl = "private";
            Response.ContentType = "application/x-javascript";
            // Expires is in minutes, so 180 means three hours; "private" above keeps shared
            // proxies from storing the response.
            Response.Expires = 180;
            WebMenu2.LoadState(Server.MapPath("MultipleInstanceCache2.wms"));
            WebMenu2.InstanceScript = true;
        }
    }
}
