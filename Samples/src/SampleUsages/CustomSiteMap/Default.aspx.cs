/*
 * Builds an HTML site map from a loaded WebMenu. RenderSiteMap writes one bold heading per group
 * and hands each group to RenderItems, which recursively writes caption items as a tree of
 * CSS-class line images. A shared lasts array records, per nesting level, whether the current item
 * there is last in its group.
 */
using System;
using System.Text;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

using Norsarex.WebMenu;

namespace Samples.SampleUsages.CustomSiteMap
{
    public class Default : System.Web.UI.Page
    {
        protected System.Web.UI.HtmlControls.HtmlHead head1;
        protected System.Web.UI.HtmlControls.HtmlForm form1;
        protected WebMenu WebMenu1;

        protected void Page_Load(object sender, EventArgs e)
        {
            WebMenu1.LoadState(Server.MapPath("CustomSiteMap.wms"));
        }

        /// <summary>
        /// Appends one row per Caption-style item in group; indent is the nesting depth, and
        /// lasts[0..indent-1] must already hold the ancestors' last-in-group flags.
        /// </summary>
        protected void RenderItems(StringBuilder contents, int indent, Group group, bool[] lasts)
        {
            int index = 0;
            foreach (Item item in group.Items)
            {
                if (item.Style == StyleConstants.Caption)
                {
                    // Example: a group holds A and B, and B holds C. A sets lasts[0]=false and
                    // gets an item image. B sets lasts[0]=true and gets a last image. C, at indent
                    // 1, gets a spacer for level 0 and a last image.
                    lasts[indent] = index + 1 == group.Items.Count;
                    contents.Append("<div class=\"csSiteMapItem\">");
                    for (int i = 0; i < indent; i++)
                    {
                        contents.Append("<div class=\"" +
                            (lasts[i] ? "csSiteMapItemSpacer" : "csSiteMapLineImage") + "\"></div>");
                    }
                    contents.Append("<div class=\"" +
                        (lasts[indent] ? "csSiteMapLastImage" : "csSiteMapItemImage") + "\"></div>");
                    contents.Append("<div class=\"csSiteMapItemText\">");
                    String itemurl = item.URL;
                    if (!String.IsNullOrEmpty(itemurl))
                        contents.Append("<a href=\"" + itemurl + "\">");
                    contents.Append(Server.HtmlEncode(item.Caption));
                    if (!String.IsNullOrEmpty(itemurl))
                        contents.Append("</a>");
                    contents.Append("</div>");
                    contents.Append("</div>");
                    // The same lasts array is passed down, so this level's flag still drives the
                    // children's prefix images.
                    if (item.Group != null)
                        RenderItems(contents, indent + 1, item.Group, lasts);
                }
                // index counts every item, captions or not, so when a group ends in a non-caption
                // item, none of its captions is marked last.
                ++index;
            }
        }

        protected string RenderSiteMap(WebMenu webmenu)
        {
            StringBuilder contents = new StringBuilder("");
            // There is one flag per nesting level, so indent can run from 0 to 24; deeper entries
            // are overwritten as the recursion moves between branches.
            bool[] lasts = new bool[25];
            contents.Append("<div class=\"csSiteMapBorder csSiteMapLinks\">");
            foreach (Group group in webmenu.Groups)
            {
                contents.Append("<div class=\"csSiteMapGroup\">");
                String itemurl = group.DownLevelURL;
                if (!String.IsNullOrEmpty(itemurl))
                    contents.Append("<a href=\"" + itemurl + "\">");
                contents.Append("<b>" + Server.HtmlEncode(group.Caption) + "</b>");
                if (!String.IsNullOrEmpty(itemurl))
                    contents.Append("</a>");
                contents.Append("</div>");

                // Every group starts at indent 0, so lasts[0] is rewritten by the group's first
                // caption item.
                RenderItems(contents, 0, group, lasts);
            }
            contents.Append("</div>");
            return contents.ToString();
        }
    }
}
