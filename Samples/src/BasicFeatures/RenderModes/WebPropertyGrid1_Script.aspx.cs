/*
 * Page_Load marks the response as buffered and privately cacheable, sets it to expire after 180
 * minutes and gives it a JavaScript content type. It then gives the page's grid a new BoxDetails
 * object.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace Samples.BasicFeatures.RenderModes
{
    public partial class WebPropertyGrid1_Script : System.Web.UI.Page
    {
        private BoxDetails boxDetails = BoxDetails.Create();

        protected void Page_Load(object sender, EventArgs e)
        {
            Response.BufferOutput = true;
            Response.CacheControl = "private";
            Response.ContentType = "application/x-javascript";
            Response.Expires = 180;

            WebPropertyGrid1.SelectedObject = boxDetails;
        }
    }
}
