/*
 * Page that fills a HardwareDetails object with random figures near fixed bases on every request
 * and shows it in the grid. It also stamps two labels with the same UTC time.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Samples.SampleUsages.HardwareMonitor
{
    public partial class Default : System.Web.UI.Page
    {
        /// <summary>
        /// Returns floor plus a random number from 0 to range inclusive, formatted with group
        /// separators and no decimals; for example, GetValue(rand, 25, 25) gives 25 to 50.
        /// </summary>
        private String GetValue(Random rand, int floor, int range)
        {
            return (floor + rand.Next(range + 1)).ToString("N0");
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // A single Random per request feeds all eleven values.
            Random rand = new Random();
            String timeStamp = DateTime.UtcNow.ToLongTimeString() + " (UTC)<br /><br />";
            HardwareDetails hd = new HardwareDetails();

            hd.Cpu1 = GetValue(rand, 25, 25);
            hd.Cpu2 = GetValue(rand, 25, 25);
            hd.Cpu3 = GetValue(rand, 25, 25);
            hd.Cpu4 = GetValue(rand, 25, 25);
            hd.Total = GetValue(rand, 16360, 100);
            hd.Cached = GetValue(rand, 4984, 100);
            hd.Available = GetValue(rand, 13126, 100);
            hd.Free = GetValue(rand, 8160, 100);
            hd.Handles = GetValue(rand, 32052, 10);
            hd.Threads = GetValue(rand, 1092, 5);
            hd.Processes = GetValue(rand, 80, 1);

            this.Label1.Text = "Control Refreshed: " + timeStamp;
            this.WebPropertyGrid1.SelectedObject = hd;
            this.Label2.Text = "Page Refreshed: " + timeStamp;
        }
    }
}
