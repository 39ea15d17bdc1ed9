/*
 * Code-behind for a page that declares only its head and form and does nothing in Page_Load.
 */
namespace Samples.Dimensions.AutoSizeToFrame
{
    using System;

    public class Body : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlHead head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
