/*
 * Page_Load is empty, so this page renders from its markup alone, with no server-side setup.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Samples.UsageTechniques.SingleInstanceCache
{
    public class Default : System.Web.UI.Page
    {
        protected HtmlHead head1;
        protected HtmlForm form1;

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
