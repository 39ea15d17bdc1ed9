using System;

namespace Samples.ClientSideFeatures.PartialPageUpdates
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
            // Build data
            string timeStamp = DateTime.UtcNow.ToLongTimeString() + " (UTC)<br /><br />";

            // Update all date labels with the appropriate times
            Label1.Text = "Control 1 Refreshed: " + timeStamp;
            // All labels share one timestamp, so only labels that are actually redrawn on a
            // partial refresh show a newer time.
            Label2.Text = "Control 2 Refreshed: " + timeStamp;
            // Label3 sits outside both update panels in the control list, so it shows a new time
            // only after a full page refresh.
            Label3.Text = "Page Refreshed: " + timeStamp;
        }
    }
}
