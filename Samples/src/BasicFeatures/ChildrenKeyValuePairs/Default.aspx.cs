using System;
using System.Text;
using System.Web;
using Norsarex.WebObjectTree;

namespace Samples.BasicFeatures.ChildrenKeyValuePairs
{
    public partial class Default : System.Web.UI.Page
    {
        /// <summary>
        /// Shows the first three keys of the selected path as store, department and product.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
           // extract selected path data (KeyText pairs)
            string rootData = "/";
            string selectedPath = "/";
            string notSelected = "Not selected";
            string[] keys = new string[] { };

            string fullPath = WebObjectTree1.FullPath;
            // "/" means nothing is selected. In that case keys stays empty and every line reports
            // "Not selected".
            if (fullPath != rootData)
            {
                // StringText Parts separated with "/" is available, it means selection exists or some
                // item selected through code
                selectedPath = WebObjectTree.ExtractKeys(fullPath);
                // Now you have all keys without individual innerText.
                keys = selectedPath.Split(new char[] { '/' });
            }
            // A path with a leading slash splits into an empty first element, so the keys start at
            // index 1. For example, "/S1/D2" gives ["", "S1", "D2"], which means Store = S1,
            // Department = D2 and Product = Not selected.
            StringBuilder sb = new StringBuilder();
            sb.Append("Store = ");
            sb.Append(keys.Length > 1 ? HttpUtility.HtmlEncode(keys[1]) : notSelected);
            sb.Append("<br />");
            sb.Append("Department = ");
            sb.Append(keys.Length > 2 ? HttpUtility.HtmlEncode(keys[2]) : notSelected);
            sb.Append("<br />");
            sb.Append("Product = ");
            sb.Append(keys.Length > 3 ? HttpUtility.HtmlEncode(keys[3]) : notSelected);
            sb.Append("<br />");
            // now we have all corresponding keys and can do any work
            Literal1.Text = sb.ToString();
        }
    }
}
