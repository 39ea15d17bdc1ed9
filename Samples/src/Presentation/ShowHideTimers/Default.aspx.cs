using System;
using System.Web;

namespace Samples.Presentation.ShowHideTimers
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
            // int.Parse throws if the list text is not an integer, so every option in both lists
            // must be an integer string.
            WebDrillDown1.ShowTimer = int.Parse(DropDownList1.Text);
            WebDrillDown1.HideTimer = int.Parse(DropDownList2.Text);

            // Display the path when the button is clicked
            Literal1.Text = HttpUtility.HtmlEncode(WebDrillDown1.FullPath);
        }
    }
}
