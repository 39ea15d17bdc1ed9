using System;
using System.Web;

namespace Samples.ClientSideFeatures.PathGettingSetting
{
    /// <summary>
    /// Main page.
    /// </summary>
    public partial class Default : System.Web.UI.Page
    {
        /// <summary>
        /// Runs when the page is loaded.
        /// </summary>
        /// <param name="sender">The object that generates the event.</param>
        /// <param name="e">The event arguments.</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Build result
            System.Text.StringBuilder builder = new System.Text.StringBuilder("");

            // FullPath is encoded because it is written into markup; SelectedIndex is a number and
            // is appended as is.
            builder.Append(HttpUtility.HtmlEncode(WebDrillDown1.FullPath));
            builder.Append(" (SelectedIndex = ");
            builder.Append(WebDrillDown1.SelectedIndex);
            builder.Append(")<br />");

            // Same format as the first control, so the two results appear one per line.
            builder.Append(HttpUtility.HtmlEncode(WebDrillDown2.FullPath));
            builder.Append(" (SelectedIndex = ");
            builder.Append(WebDrillDown2.SelectedIndex);
            builder.Append(")<br />");

            // This runs on every request, so the result also shows on the first load before any
            // postback.
            Literal1.Text = builder.ToString();
        }
    }
}
