using System;
using System.Linq;
using System.Text;
using System.Web;
using Norsarex.WebPropertyGrid;

namespace Samples.BasicFeatures.PropertySorting
{
    #region -- Sample Code --
    /// <summary>
    /// The default page for this sample.
    /// </summary>
    public partial class Default : System.Web.UI.Page
    {
        // Managed data variables for the base page.
        private MailAddress mailAddress = null;
        /// <summary>
        /// This object lives for one request only and is created fresh on each one.
        /// </summary>
        private ComputerDetails computerDetails = new ComputerDetails();

        /// <summary>
        /// Creates a HTML formatted output of the selected values.
        /// </summary>
        /// <remarks>
        /// It is possible to sort the default tabular view using the EditorTypeName to the
        /// CategorizedView, AlphabeticView or CustomView. Refer to the Default QuickStart for an example
        /// on how to add the View controls.
        /// </remarks>
        private void OutputSelectedValues()
        {
            // The output order is fixed here and is independent of how the grid sorts the
            // properties.
            StringBuilder output = new StringBuilder();

            // Append the mail values.
            output.Append("Mail Address");
            output.Append("<br />");
            output.Append("Title = ");
            // mailAddress is always assigned in Page_Load, so it is non-null by LoadComplete.
            output.Append(HttpUtility.HtmlEncode(mailAddress.Title));
            output.Append("<br />");
            output.Append("First Name = ");
            output.Append(HttpUtility.HtmlEncode(mailAddress.FirstName));
            output.Append("<br />");
            output.Append("Last Name = ");
            output.Append(HttpUtility.HtmlEncode(mailAddress.LastName));
            output.Append("<br />");
            output.Append("Address 1 = ");
            output.Append(HttpUtility.HtmlEncode(mailAddress.Address1));
            output.Append("<br />");
            output.Append("Address 2 = ");
            output.Append(HttpUtility.HtmlEncode(mailAddress.Address2));
            output.Append("<br />");
            output.Append("City = ");
            output.Append(HttpUtility.HtmlEncode(mailAddress.City));
            output.Append("<br />");
            output.Append("PostalCode = ");
            output.Append(HttpUtility.HtmlEncode(mailAddress.PostalCode));
            output.Append("<br />");

            // Append the computer values.
            output.Append("Computer Details");
            output.Append("<br />");
            output.Append("Hard Drive = ");
            output.Append(HttpUtility.HtmlEncode(computerDetails.HardDrive));
            output.Append("<br />");
            output.Append("Optical Drive = ");
            output.Append(HttpUtility.HtmlEncode(computerDetails.OpticalDrive));
            output.Append("<br />");
            output.Append("Processor = ");
            output.Append(HttpUtility.HtmlEncode(computerDetails.Processor));
            output.Append("<br />");
            output.Append("Memory = ");
            output.Append(HttpUtility.HtmlEncode(computerDetails.Memory));
            output.Append("<br />");
            output.Append("Video Card = ");
            output.Append(HttpUtility.HtmlEncode(computerDetails.VideoCard));
            output.Append("<br />");
            output.Append("Operating System = ");
            output.Append(HttpUtility.HtmlEncode(computerDetails.OperatingSystem));
            output.Append("<br />");
            output.Append("Productivity Application = ");
            output.Append(HttpUtility.HtmlEncode(computerDetails.ProductivityApplication));
            output.Append("<br />");
            output.Append("Security Protection = ");
            output.Append(HttpUtility.HtmlEncode(computerDetails.SecurityProtection));
            output.Append("<br />");

            // Place the HTML content on the page.
            Literal1.Text = output.ToString();
        }

        /// <summary>
        /// Event handler ~ Page_Load
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Simulate a prior data source the user has specified. Note this is
            // typically done from a datasource.
            mailAddress = new MailAddress("Mr.", "Alan", "Baker", "2020 Main Street", "Apt 233", "Springfield", "12345");

            // Initialize the data sources.
            WebPropertyGrid1.SelectedObjects = new object[] { mailAddress, computerDetails };
        }

        /// <summary>
        /// Event handler ~ Page_LoadComplete
        /// </summary>
        protected void Page_LoadComplete(object sender, EventArgs e)
        {
            // Output the results.
            OutputSelectedValues();
        }
    }
    #endregion
}
