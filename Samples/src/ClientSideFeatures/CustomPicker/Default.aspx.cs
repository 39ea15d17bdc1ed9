using System;
using System.Linq;
using System.Text;
using System.Web;
using Norsarex.WebPropertyGrid;

namespace Samples.ClientSideFeatures.CustomPicker
{
    #region -- Sample Code --
    /// <summary>
    /// The default page for this sample. Note that this page
    /// derives from the <see cref="System.Web.UI.Page"/> base class.
    /// </summary>
    /// <remarks>
    /// To keep things simple this code shows you how to manage 
    /// your email operations, but to complete this functionality
    /// you must also create a .aspx form in your web page to 
    /// encapsulate the <see cref="Norsarex.WebPropertyGrid"/> control.
    /// </remarks>
    public partial class Default : System.Web.UI.Page
    {
        // Managed data objects of this class.
        private EmailDetails emailDetails = new EmailDetails();
        /// <summary>
        /// The first two entries seed From and To on the first request. The whole list fills both
        /// selection controls on every load.
        /// </summary>
        private static readonly string[] emailAddresses = new string[] { "alice@mail.example", "bob@mail.example", "carol@mail.example", "dave@mail.example", "erin@mail.example", "frank@mail.example" };

        /// <summary>
        /// Formats a name and value as a simple HTML email header row.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private string GetMessageHeader(string name, string value)
        {
            StringBuilder output = new StringBuilder("");

            // Check if there is a value.
            // If (so), Then...
            if (string.IsNullOrEmpty(value))
            {
                // Set the default value.
                value = "Unknown";
            }

            // Append the name.
            output.Append(name);
            output.Append(": ");

            // Append the value.
            output.Append(value);
            // Every row ends with a line break so rows can be joined straight into the message.
            // The value is appended as given, so callers encode any user text first, as is done
            // for Subject.
            output.Append("<br />");

            // Return the output.
            return output.ToString();
        }

        /// <summary>
        /// Formats an email address as a simple HTML email header row.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private string GetAddressHeader(string name, string value)
        {
            // Cc is the only optional header. An empty Cc produces an empty string and no row,
            // while an empty From or To shows "Unknown".
            StringBuilder output = new StringBuilder("");

            // Check if this is a required field AND has no value.
            // If (so), Then...
            if ((name != "Cc") && (string.IsNullOrEmpty(value)))
            {
                // Set the default value.
                value = "Unknown";
            }

            // Check if there is a value.
            // If (so), Then...
            if (!string.IsNullOrEmpty(value))
            {
                // Append the name.
                output.Append(name);
                output.Append(": ");

                // Check if there are multiple addresses.
                // If (so), Then...
                char[] delimiter = { ';' };
                string[] addresses = value.Split(delimiter);
                for (int i = 0; i < addresses.Length; i++)
                {
                    // Check if there are past email address.
                    // If (so), Then...
                    if (i > 0)
                    {
                        // Append the delimiter.
                        output.Append(", ");
                    }

                    // Append the address link.
                    output.Append("&lt;");
                    // Each address is trimmed and encoded on its own. The angle brackets around it
                    // are written as entities so the browser shows them instead of reading a tag.
                    output.Append(HttpUtility.HtmlEncode(addresses[i].Trim()));
                    output.Append("&gt;");
                }

                // Append the terminator.
                output.Append("<br />");
            }

            // Return the output.
            return output.ToString();
        }

        /// <summary>
        /// Event handler ~ Page_Load
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Check if it is not a postback.
            // If (so), Then...
            if (!IsPostBack)
            {
                // Set the default values.
                emailDetails.From = emailAddresses[0];
                // Defaults are set only on the first request. On postbacks the object is freshly
                // created, and the values come from what the grid posts back.
                emailDetails.To = emailAddresses[1];
                emailDetails.Subject = "Hello";
                emailDetails.Body = "Have a nice day!";
            }

            // Initialize the properties.
            WebPropertyGrid1.SelectedObject = emailDetails;

            // Initialize other controls on the page.

            // Add the email addresses to the selection controls; view state keeps them on postbacks.
            if (!IsPostBack)
            {
                foreach (string email in emailAddresses)
                {
                    RadioButtonList1.Items.Add(email);
                    CheckBoxList1.Items.Add(email);
                }
            }
        }

        /// <summary>
        /// Event handler ~ Button1_Click
        /// </summary>
        protected void Button1_Click(object sender, EventArgs e)
        {
            // Create the header values.
            string dateTime = string.Format("{0:r}", DateTime.UtcNow);
            // An empty body shows as "Unknown". The body is encoded here because GetMessageHeader
            // appends its value unencoded.
            string body = emailDetails.Body;
            if (string.IsNullOrEmpty(body))
            {
                body = "Unknown";
            }
            body = HttpUtility.HtmlEncode(body);

            // Simulate an email message which would
            // normally be delivered to the email server.
            Literal1.Text = string.Format("{0}{1}{2}{3}{4}{5}{6}{7}<br />{8}<br />",
                GetAddressHeader("From", emailDetails.From),
                GetAddressHeader("To", emailDetails.To),
                GetAddressHeader("Cc", emailDetails.Cc),
                GetMessageHeader("Subject", HttpUtility.HtmlEncode(emailDetails.Subject)),
                GetMessageHeader("Date", dateTime),
                GetMessageHeader("MIME-Version", "1.0"),
                GetMessageHeader("Content-Type", "text/plain;<br />&nbsp;&nbsp;&nbsp;&nbsp;charset=\"us-ascii\""),
                GetMessageHeader("Content-Transfer-Encoding", "quoted-printable"),
                body);
        }
    }
    #endregion
}
