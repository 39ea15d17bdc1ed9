/*
 * Code-behind for the samples start page; Page_Load does nothing, so the page renders only its
 * markup.
 */
using System;

namespace Samples
{
    public class _Default : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlHead head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
