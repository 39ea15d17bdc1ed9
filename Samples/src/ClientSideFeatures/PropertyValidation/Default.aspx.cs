/*
 * Page that fills a DataTypes object with sample text on the first request, shows it in the grid,
 * and on Button1 writes each value to Literal1. The object is built new on every request, and
 * Page_Load fills it only when the request is not a postback.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Samples.ClientSideFeatures.PropertyValidation
{
    public partial class Default : System.Web.UI.Page
    {
        private DataTypes dataTypes = new DataTypes();

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                this.dataTypes.Boolean = "false";
                this.dataTypes.Date = "June 14, 2013";
                this.dataTypes.Number = "123.45";
                // The stored text includes the double quotes themselves; encoding later turns them
                // into quote entities.
                this.dataTypes.String = "\"hello, world\"";
                this.dataTypes.Object.ColorA = "red";
                this.dataTypes.Object.ColorB = "green";
                this.dataTypes.Object.ColorC = "blue";
            }

            this.WebPropertyGrid1.SelectedObject = this.dataTypes;
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            SomeConverter converter = new SomeConverter();
            // The converter turns the nested object into one string for display, and that string
            // is then encoded like the others.
            String objectText = (String) converter.ConvertTo(this.dataTypes.Object, typeof(String));
            // Each value is HTML-encoded but the line-break tags are not, so values show as plain
            // text while the breaks stay markup.
            this.Literal1.Text = String.Format("Boolean = {0}<br />" +
                                                "Date = {1}<br />" +
                                                "Number = {2}<br />" +
                                                "String = {3}<br />" +
                                                "Object = {4}",
                                                HttpUtility.HtmlEncode(this.dataTypes.Boolean),
                                                HttpUtility.HtmlEncode(this.dataTypes.Date),
                                                HttpUtility.HtmlEncode(this.dataTypes.Number),
                                                HttpUtility.HtmlEncode(this.dataTypes.String),
                                                HttpUtility.HtmlEncode(objectText));
        }
    }
}
