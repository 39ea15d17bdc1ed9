/*
 * The WebMenu1 and GroupA to GroupC fields are bound to controls declared in the page markup;
 * Page_Load loads nothing, so the menu comes from that markup alone.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Norsarex.WebMenu;

namespace Samples.UsageTechniques.DeclarativeSyntax
{
    public class Default : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlHead head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected WebMenu WebMenu1;
        protected Group GroupA;
        protected Group GroupB;
        protected Group GroupC;

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
