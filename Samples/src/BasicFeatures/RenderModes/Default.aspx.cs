/*
 * Renders a preview box from a BoxDetails object that the grid edits. BoxDetails_Results turns
 * each set property into an inline CSS declaration on a div and skips empty colors and units, a
 * NotSet border style and an empty font name. It then appends the encoded text, and the page's
 * BoxDetails_Content property returns that markup for the current request's object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Drawing;
using System.Text;

namespace Samples.BasicFeatures.RenderModes
{
    public static class BoxExtensions
    {
        /// <summary>
        /// Example: a red back color, a Solid border style, a bold font and the text "Hi" give
        /// &lt;div
        /// style="display:inline-block;background-color:red;border-style:solid;font-weight:bold;"&gt;Hi&lt;/div&gt;.
        /// </summary>
        public static string BoxDetails_Results(BoxDetails boxDetails)
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("<div style=\"display:inline-block;");  // Inline required to avoid 100% width.
            if (!boxDetails.BackColor.IsEmpty)
                builder.AppendFormat("background-color:{0};", ColorTranslator.ToHtml(boxDetails.BackColor).ToLower());

            if (!boxDetails.BorderColor.IsEmpty)
                builder.AppendFormat("border-color:{0};", ColorTranslator.ToHtml(boxDetails.BorderColor).ToLower());
            if (boxDetails.BorderStyle != BorderStyle.NotSet)
                builder.AppendFormat("border-style:{0};", boxDetails.BorderStyle.ToString().ToLower());
            if (!boxDetails.BorderWidth.IsEmpty)
                builder.AppendFormat("border-width:{0};", boxDetails.BorderWidth.ToString());

            if (boxDetails.Font.Bold)
                builder.Append("font-weight:bold;");
            if (boxDetails.Font.Italic)
                builder.Append("font-style:italic;");
            if (!string.IsNullOrEmpty(boxDetails.Font.Name))
                builder.AppendFormat("font-family:{0};", HttpUtility.HtmlAttributeEncode(boxDetails.Font.Name.ToLower()));
            if (!boxDetails.Font.Size.IsEmpty)
                builder.AppendFormat("font-size:{0};", boxDetails.Font.Size.ToString());

            // All set decorations share a single declaration, e.g. overline plus underline give
            // text-decoration:overline underline;, because a second text-decoration declaration
            // would override the first.
            List<string> textDecorations = new List<string>();
            if (boxDetails.Font.Overline)
                textDecorations.Add("overline");
            if (boxDetails.Font.Strikeout)
                textDecorations.Add("line-through");
            if (boxDetails.Font.Underline)
                textDecorations.Add("underline");
            if (textDecorations.Count > 0)
                builder.AppendFormat("text-decoration:{0};", string.Join(" ", textDecorations.ToArray()));
            if (!boxDetails.ForeColor.IsEmpty)
                builder.AppendFormat("color:{0};", ColorTranslator.ToHtml(boxDetails.ForeColor).ToLower());

            if (!boxDetails.Padding.IsEmpty)
                builder.AppendFormat("padding:{0};", boxDetails.Padding.ToString());
            builder.Append("\">");

            // The text is HTML-encoded because it is placed inside markup; of the style values above
            // only the font name is attribute-encoded.
            builder.Append(HttpUtility.HtmlEncode(boxDetails.Text));
            builder.Append("</div>");
            return builder.ToString();
        }
    }

    public partial class Default : System.Web.UI.Page
    {
        /// <summary>
        /// Created fresh for every request and handed to the grid in Page_Load.
        /// </summary>
        private BoxDetails boxDetails = BoxDetails.Create();

        protected void Page_Load(object sender, EventArgs e)
        {
            WebPropertyGrid1.SelectedObject = boxDetails;
        }

        public string BoxDetails_Content
        {
            get
            {
                // Built anew on every read, so the markup reflects the state boxDetails has at
                // that moment.
                return BoxExtensions.BoxDetails_Results(boxDetails);
            }
        }
    }
}
