/*
 * Renders WebMenu1, loaded from its state file with IncludeScript enabled, as a JavaScript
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

namespace Samples.UsageTechniques.SingleInstanceCache
{
    public class MyControl : System.Web.UI.Page
    {
        protected WebMenu WebMenu1;

        protected void Page_Load(object sender, EventArgs e)
        {
            Response.BufferOutput = true;
            Response.CacheControl = "private";
            Response.ContentType = "application/x-javascript";
            // Expires is in minutes, so 180 means three hours; "private" above keeps shared
            // proxies from storing the response.
            Response.Expires = 180;
            WebMenu1.LoadState(Server.MapPath("SingleInstanceCache.wms"));
            WebMenu1.IncludeScript = true;
        }
    }
}
