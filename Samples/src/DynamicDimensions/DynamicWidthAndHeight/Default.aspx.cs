/*
 * Page code-behind that makes the grid edit its own properties and attaches
 * ReadOnlyOverrides.CheckProperty to its OverridePropertyAttributes event.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Samples.DynamicDimensions.DynamicWidthAndHeight
{
    public partial class Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            this.WebPropertyGrid1.SelectedObject = this.WebPropertyGrid1;
            // The handler is attached again on every request, since each request builds a new
            // grid.
            this.WebPropertyGrid1.OverridePropertyAttributes += new Norsarex.WebPropertyGrid.OverridePropertyAttributesEventHandler(ReadOnlyOverrides.CheckProperty);
        }
    }
}
