using System;
using System.Web;
using Norsarex.WebObjectTree;

namespace Samples.Presentation.AddModifyDelete
{
    public partial class Default : System.Web.UI.Page
    {
        /* Raw tree data with four nodes.  */
        private const string treeData =
        "{\"rootNode\":{\"innerKey\": \"ID0\",\"innerText\": \"Root\",\"firstChild\":{\"innerKey\": \"ID1\",\"innerText\": \"New Item 1\",\"firstChild\":{\"innerKey\": \"ID2\",\"innerText\": \"New Item 2\",\"nextSibling\":{\"innerKey\": \"ID3\",\"innerText\": \"New Item 3\",\"nextSibling\":{\"innerKey\": \"ID4\",\"innerText\": \"New Item 4\"}}}}},\"nodeCounter\": 5}";

        /// <summary>
        /// Runs on every request. The tree data and the selected path are seeded only while the
        /// control's own values are still empty, so values that are already there are left alone.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // CustomData property contains entire tree data,
            // every node of it. I loaded tree data, but you can obtain this data from any
            // other source like, DB or file.
            string custData = WebObjectTree1.CustomData;

            // load data, if none available
            if (string.IsNullOrEmpty(custData))
            {
                custData = treeData;
                // Writing back to the control keeps the seeded data, so later requests skip this
                // branch.
                WebObjectTree1.CustomData = custData;
            }
            // at the first time we add two items
            string path = WebObjectTree1.FullPath;

            /* load initial data if none available */
            if (string.IsNullOrEmpty(path))
            {
                /* select two items */
                path = WebObjectTree.AppendKeyValue(path, "ID1", "New Item 1");
                // Each call appends one key/text pair to the path. Here the path ends at ID2,
                // which is a child of ID1.
                path = WebObjectTree.AppendKeyValue(path, "ID2", "New Item 2");
                
                WebObjectTree1.FullPath = path;
            }


            // the goal is to obtain number of nodes without using json deserializer
            int countBefore = custData.Length;
            // Removing every "innerKey" token shortens the string by 10 characters per occurrence.
            // The seed data has five tokens, so the string is 50 characters shorter.
            int countAfter = custData.Replace("\"innerKey\"", String.Empty).Length;
            // Dividing by the token length gives the number of keys, and the root is subtracted.
            // For the seed data: 50 / 10 - 1 = 4 nodes. This only holds while no text contains
            // "innerKey" in quotes.
            int nodeCount = (countBefore - countAfter) / "\"innerKey\"".Length - 1;


            // extract key-text pairs
            string selectedPath = WebObjectTree.ExtractValues(path);
            // practise any security measurements - maybe encoding to prevent XSS
            selectedPath = HttpUtility.HtmlEncode(selectedPath);

            // selectedPath is HTML-encoded, so only the fixed markup reaches the page unencoded.
            Literal1.Text = string.Format("Selected path = \"{0}\",<br />Node count = {1}.", selectedPath, nodeCount);
        }
    }
}
