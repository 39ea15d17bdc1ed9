using System;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Samples.BasicFeatures.PopupKeyValuePairs
{
    public partial class Default : System.Web.UI.Page
    {
        /// <summary>
        /// Shows store, department and product as separate levels, with "Not selected" for each
        /// level the path does not reach.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            //Because by default we will have full path:
            string noStorePath = "/(store)";
            
            //This "defaults" are for when no selections are made.
            string defaultSection = "Not selected";
            
            //Variables to hold the sections
            string[] sections = new string[] { };
            string fullPath;
            string keys;
            StringBuilder sb;

            // On the first request sections stays empty, so all three levels show the default
            // text.
            if (IsPostBack)
            {
                fullPath = WebDrillDown1.FullPath;
                
                //Store full path = /(store) = no keys
                //if nothing is selected this will be the full path
                if (fullPath != noStorePath)
                {
                    // The split assumes the keys start with '/', which leaves index 0 empty. For
                    // example, "/s1/d2" splits into ["", "s1", "d2"], so store is index 1 and
                    // department is index 2.
                    keys = Norsarex.WebDrillDown.WebDrillDown.ExtractKeys(fullPath);
                    sections = keys.Split(new char[] { '/' });
                }
            }

            sb = new StringBuilder();

            sb.Append("Store = ");
            // Each level is read only when the array is long enough for it, so a shorter path
            // never causes an index error.
            sb.Append(HttpUtility.HtmlEncode(sections.Length > 1 ? sections[1] : defaultSection));
            sb.Append("<br />");
            sb.Append("Department = ");
            sb.Append(HttpUtility.HtmlEncode(sections.Length > 2 ? sections[2] : defaultSection));
            sb.Append("<br />");
            sb.Append("Product = ");
            sb.Append(HttpUtility.HtmlEncode(sections.Length > 3 ? sections[3] : defaultSection));
            sb.Append("<br />");

            Literal1.Text = sb.ToString();
        }
    }
}
