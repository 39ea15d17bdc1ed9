/*
 * Code-behind for a page whose Page_Load is empty.
 */
namespace Samples.Dimensions.AutoSizeToFrame
{
    using System;

    public class Default : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
