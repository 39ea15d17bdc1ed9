/*
 * Applies three drop-down choices to the tree's display switches on every load, then shows the
 * tree's current path, HTML-encoded, in the literal.
 */
using System;
using System.Web;

namespace Samples.Presentation.DisplayOptions
{
    public partial class Default : System.Web.UI.Page
    {
        /// <summary>
        /// bool.Parse throws unless each drop-down's text reads true or false.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // show/hide indention images
            WebObjectTree1.ShowIndentImages = bool.Parse(DropDownList1.Text);
            // show/hide items expander/collapse control
            WebObjectTree1.ShowItemExpanders = bool.Parse(DropDownList2.Text);
            // show/hide items icons
            WebObjectTree1.ShowItemIcons = bool.Parse(DropDownList3.Text);

            Literal1.Text = HttpUtility.HtmlEncode(WebObjectTree1.FullPath);
        }
    }
}
