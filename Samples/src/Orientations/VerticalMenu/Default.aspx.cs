using System;
using System.Web;

namespace Samples.Orientations.VerticalMenu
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
            // Display the path when the button is clicked
            Literal1.Text = HttpUtility.HtmlEncode(WebDrillDown1.FullPath);
        }
    }
}
