/*
 * Lets two image buttons switch the grid between categorized and alphabetical order. On every
 * request Page_Load asks GetPropertySort for the order, which also restyles the buttons and stores
 * the choice in view state. It then gives the grid a ComputerDetails object that is seeded only on
 * the first request, and Button1 prints each chosen part HTML-encoded.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Norsarex.WebPropertyGrid;

namespace Samples.BasicFeatures.PropertySorting
{
    public partial class Default : System.Web.UI.Page
    {
        PropertySort GetPropertySort()
        {
            // Control that posted back (WebPropertyGrid, Button1, ImageButton1, ImageButton2).
            ImageButton postbackImageButton = null;
            if (IsPostBack)
            {
                // An image button posts its click coordinates as form keys named after the button
                // plus ".x" and ".y", so a key ending in ".x" names the button that was clicked.
                string imageButtonSuffix = ".x";
                foreach (string key in Request.Form)
                {
                    if (key.EndsWith(imageButtonSuffix))
                    {
                        string name = key.Replace(imageButtonSuffix, string.Empty);
                        postbackImageButton = FindControl(name) as ImageButton;
                        break;
                    }
                }
            }

            PropertySort propertySort = PropertySort.Categorized;  // Default for fresh start after opening the page.
            // The order of these tests matters: a postback without an image click keeps the stored
            // order, ImageButton2 selects alphabetical, and ImageButton1 or a first visit fall
            // through to categorized. E.g. click ImageButton2 and then Button1: the first request
            // yields Alphabetical, and the second finds no ".x" key and restores Alphabetical from
            // view state.
            if (postbackImageButton == null && ViewState["categorized"] != null)
            {
                propertySort = (PropertySort)ViewState["categorized"];  // For Button1 and WebPropertyGrid postbacks.
            }
            else if (postbackImageButton == ImageButton2)
            {
                propertySort = PropertySort.Alphabetical;
            }

            string imageUrlPrefix = "~/BasicFeatures/PropertySorting/Images/";
            // The button for the active mode is disabled and shows its "1" image; the other stays
            // clickable with its "0" image.
            if (propertySort == PropertySort.Categorized)
            {
                ImageButton1.Enabled = false;
                ImageButton1.ImageUrl = imageUrlPrefix + "categorized1.png";
                ImageButton2.Enabled = true;
                ImageButton2.ImageUrl = imageUrlPrefix + "alphabetical0.png";
            }
            else
            {
                ImageButton1.Enabled = true;
                ImageButton1.ImageUrl = imageUrlPrefix + "categorized0.png";
                ImageButton2.Enabled = false;
                ImageButton2.ImageUrl = imageUrlPrefix + "alphabetical1.png";
            }

            // Saved on every request so that later postbacks from Button1 or the grid keep the
            // user's choice.
            ViewState["categorized"] = propertySort;
            return propertySort;
        }

        private ComputerDetails computerDetails = new ComputerDetails();

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only the first request seeds defaults; each seeded value is the element at index 0
            // of the matching converter list, so those lists must not be empty.
            if (!IsPostBack)
            {
                computerDetails.HardDrive = HardDriveConverter.HardDrives[0];
                computerDetails.Memory = MemoryConverter.Memories[0];
                computerDetails.OpticalDrive = OpticalDriveConverter.OpticalDrives[0];
                computerDetails.Processor = ProcessorConverter.Processors[0];
                computerDetails.VideoCard = VideoCardConverter.VideoCards[0];

                computerDetails.OperatingSystem = OperatingSystemConverter.OperatingSystems[0];
                computerDetails.ProductivityApplication = ProductivityApplicationConverter.ProductivityApplications[0];
                computerDetails.SecurityProtection = SecurityProtectionConverter.SecurityProtections[0];
            }

            WebPropertyGrid1.PropertySort = GetPropertySort();
            WebPropertyGrid1.SelectedObject = computerDetails;
        }

        protected void Button1_Click(object sender, EventArgs e)
        {
            Literal1.Text = string.Format("Hard Drive = {0}<br />Memory = {1}<br />Operating System = {2}<br />Optical Drive = {3}<br />"
                + "Processor = {4}<br />Productivity Application = {5}<br />Security Protection = {6}<br />Video Card = {7}",
                HttpUtility.HtmlEncode(computerDetails.HardDrive), HttpUtility.HtmlEncode(computerDetails.Memory),
                HttpUtility.HtmlEncode(computerDetails.OperatingSystem), HttpUtility.HtmlEncode(computerDetails.OpticalDrive),
                HttpUtility.HtmlEncode(computerDetails.Processor), HttpUtility.HtmlEncode(computerDetails.ProductivityApplication),
                HttpUtility.HtmlEncode(computerDetails.SecurityProtection), HttpUtility.HtmlEncode(computerDetails.VideoCard));
        }
    }
}
