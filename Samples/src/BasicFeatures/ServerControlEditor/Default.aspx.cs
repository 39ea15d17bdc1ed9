/*
 * Lets the grid edit the page's own Button1; because the shared hook matches the Button type, the
 * properties listed in ReadOnlyOverrides show as read-only.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Norsarex.WebPropertyGrid;

namespace Samples.BasicFeatures.ServerControlEditor
{
    public partial class Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            WebPropertyGrid1.SelectedObject = Button1;
            WebPropertyGrid1.OverridePropertyAttributes += new OverridePropertyAttributesEventHandler(ReadOnlyOverrides.CheckProperty);
        }
    }
}
