using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace Samples.ClientSideFeatures.ClientControlEditor
{
    #region -- Sample Code --
    /// <summary>
    /// The default page for this sample.
    /// </summary>
    public partial class Default : System.Web.UI.Page
    {
        /// <summary>
        /// Event handler ~ Page_Load
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Create an ButtonDetails object in code rather than declaratively.
            // This is to ensure explicit .NET properties can be setup for each
            // member of the object. This applies if the object supports editable
            // members as depicted in this example. If the members are read-only then
            // we recommend you use the .aspx object definition which is easier to work with.
            ButtonDetails buttonDetails = new ButtonDetails();

            // Check if this is not a postback.
            // If (so), Then...
            if (!IsPostBack)
            {
                // Define the default button values.
                buttonDetails.BorderWidth = "1px";
                // These defaults apply only on the first request. On postbacks the new object is
                // left unset here, and the grid supplies its values.
                buttonDetails.Font.Name = "Arial";
                buttonDetails.Font.Size = FontUnit.Small;
                buttonDetails.Text = "Submit";
            }

            // Initialize the properties.
            WebPropertyGrid1.SelectedObject = buttonDetails;
        }
    }
    #endregion
}
