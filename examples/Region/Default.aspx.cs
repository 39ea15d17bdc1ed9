using System;
using Norsarex.Region;

namespace RegionExample
{
    public class _Default : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected System.Web.UI.WebControls.Literal Literal1;
        protected Norsarex.Region.Region Region1;
        protected Norsarex.Region.Region Region2;

        /// <summary>
        /// Prints the code of the region clicked on either map.
        /// </summary>
        protected void Region_ServerClick(object sender, ServerClickEventArgs e)
        {
            Literal1.Text = "Region code: " + e.Item;
        }
    }
}
