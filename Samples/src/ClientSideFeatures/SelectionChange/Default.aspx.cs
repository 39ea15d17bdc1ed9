using System;
using System.Linq;
using System.Web;
using Norsarex.WebPropertyGrid;

namespace Samples.ClientSideFeatures.SelectionChange
{
    #region -- Sample Code --
    /// <summary>
    /// The default page for this sample.
    /// </summary>
    public partial class Default : System.Web.UI.Page
    {
        // Managed data variables for this class.
        WeatherDetails weatherDetails = new WeatherDetails();

        /// <summary>
        /// Returns the property value without the file path. For example: 
        /// "./Image/Fair.png" converts to "Fair" in the output.
        /// </summary>
        /// <param name="propertyKey">The value provided for the property.</param>
        /// <returns>The property value without the file path.</returns>
        private string GetPropertyValue(string propertyKey)
        {
            // Find the last slash and the last dot in the propertyKey.
            int start = propertyKey.LastIndexOf('/') + 1;
            // For "./Images/Small/Fair.png", start is 15 and the last '.' is at 19, so stop is 4
            // and the result is "Fair". The input must have a '.' after its last '/', and null
            // throws.
            int stop = propertyKey.LastIndexOf('.') - start;

            // Separate the file name from the rest of the image string.
            string output = propertyKey.Substring(start, stop);

            // Return the output.
            return HttpUtility.HtmlEncode(output);
        }

        /// <summary>
        /// Event handler ~ Page_Load
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Check if this is not a postback.
            // If (so), Then...
            if (!IsPostBack)
            {
                // Define the default values.
                weatherDetails.Monday = "./Images/Small/Sunny.png";
                // Defaults apply on the first request only. Each value must be a path in the form
                // that GetPropertyValue can cut.
                weatherDetails.Tuesday = "./Images/Small/Sunny.png";
                weatherDetails.Wednesday = "./Images/Small/Fair.png";
                weatherDetails.Thursday = "./Images/Small/Cloudy.png";
                weatherDetails.Friday = "./Images/Small/Rain.png";
                weatherDetails.Saturday = "./Images/Small/Fair.png";
                weatherDetails.Sunday = "./Images/Small/Sunny.png";
            }

            // Initialize the properties.
            WebPropertyGrid1.SelectedObject = weatherDetails;
        }

        /// <summary>
        /// Event handler ~ Button1_Click
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            // Display the values provided by the user.
            Literal1.Text = string.Format("Monday = {0}<br />Tuesday = {1}<br />Wednesday = {2}<br />Thursday = {3}<br />Friday = {4}<br />Saturday = {5}<br />Sunday = {6}", GetPropertyValue(weatherDetails.Monday), GetPropertyValue(weatherDetails.Tuesday), GetPropertyValue(weatherDetails.Wednesday), GetPropertyValue(weatherDetails.Thursday), GetPropertyValue(weatherDetails.Friday), GetPropertyValue(weatherDetails.Saturday), GetPropertyValue(weatherDetails.Sunday));
        }
    }
    #endregion
}
