/*
 * Page that builds two CarDetails objects, one per grid, and stamps three labels with the same UTC
 * time. Both objects are new on every request, and the sample values are set only on the first
 * request.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Samples.SampleUsages.PartialPageUpdates
{
    public partial class Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            // The stamp ends in two line-break tags, which the labels render as markup.
            String timeStamp = DateTime.UtcNow.ToLongTimeString() + " (UTC)<br /><br />";
            CarDetails details1 = new CarDetails();
            CarDetails details2 = new CarDetails();

            // On a postback neither object gets these values; each stays as its constructor left
            // it when it is assigned to its grid.
            if (!IsPostBack)
            {
                details1.Name = "Honda Accord";
                details1.Upholstery = UpholsteryType.Leather;
                details1.Seats = SeatsType.Heated;
                details1.Radio = RadioType.Satellite;
                details1.Style = StyleType.Midsize;
                details1.Transmission = TransmissionType.Automatic;
                details1.Sunroof = SunroofType.Builtin;

                details2.Name = "Ford Focus";
                details2.Upholstery = UpholsteryType.Fabric;
                details2.Seats = SeatsType.Standard;
                details2.Radio = RadioType.FM;
                details2.Style = StyleType.Small;
                details2.Transmission = TransmissionType.Manual;
                details2.Sunroof = SunroofType.None;
            }

            this.Label1.Text = "Control 1 Refreshed: " + timeStamp;
            this.WebPropertyGrid1.SelectedObject = details1;

            this.Label2.Text = "Control 2 Refreshed: " + timeStamp;
            this.WebPropertyGrid2.SelectedObject = details2;

            this.Label3.Text = "Page Refreshed: " + timeStamp;
        }
    }
}
