/*
 * Loads WebMenu1 from its state file, then lets three optional cookies override the menu bar's
 * absolute left, top and dock state. Each cookie is applied only when present, so any missing one
 * keeps the value from the file.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Norsarex.WebMenu;

namespace Samples.BasicFeatures.DragAndDockMenuBar
{
    public class Default : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlHead head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected WebMenu WebMenu1;

        protected void Page_Load(object sender, EventArgs e)
        {
            WebMenu1.LoadState(Server.MapPath("DragAndDockMenuBar.wms"));
            // These reads run after LoadState so cookie values win over the file; Convert.ToInt32
            // throws FormatException if a cookie holds text that is not an integer.
            HttpCookie hcMenubarLeft = Request.Cookies["menubarLeft"];
            if (hcMenubarLeft != null)
                WebMenu1.MenuBar.AbsoluteLeft = Convert.ToInt32(hcMenubarLeft.Value);
            HttpCookie hcMenubarTop = Request.Cookies["menubarTop"];
            if (hcMenubarTop != null)
                WebMenu1.MenuBar.AbsoluteTop = Convert.ToInt32(hcMenubarTop.Value);
            HttpCookie hcDockLocation = Request.Cookies["dockLocation"];
            if (hcDockLocation != null)
            {
                // Comparisons are exact and case-sensitive, so any other value, such as "left" or
                // "Top", leaves the dock state from the file unchanged.
                if (hcDockLocation.Value == "undocked")
                    WebMenu1.MenuBar.AbsoluteDockState = AbsoluteDockStateConstants.Undocked;
                else if (hcDockLocation.Value == "top")
                    WebMenu1.MenuBar.AbsoluteDockState = AbsoluteDockStateConstants.Top;
                else if (hcDockLocation.Value == "bottom")
                    WebMenu1.MenuBar.AbsoluteDockState = AbsoluteDockStateConstants.Bottom;
            }
        }
    }
}
