/*
 * The grid edits itself: each request sets the grid as its own selected object and attaches
 * ReadOnlyOverrides.CheckProperty once to that request's new control, so the listed properties
 * show as read-only.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Norsarex.WebPropertyGrid;

namespace Samples.FixedDimensions.FixedHeight
{
    public partial class Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            WebPropertyGrid1.SelectedObject = WebPropertyGrid1;
            WebPropertyGrid1.OverridePropertyAttributes += new OverridePropertyAttributesEventHandler(ReadOnlyOverrides.CheckProperty);
        }
    }
}
