/*
 * Writes one menu group, then each of its descendant groups, as DHTML popup markup on an
 * EscapingTextWriter. The generate value picks one of four templates: IE6DHTML to IE9DHTML,
 * Op7DHTML to Op9DHTML, NN4DHTML built from layer elements, and NN6DHTML or Moz1DHTML. For each
 * item, colours and images fall back from the item to the group to the menu, and every id and
 * inline handler call is built from the prefix, groupId, item index and level. After writing its
 * own popup, RenderMenu recurses into each subgroup, so popups are written one after another
 * rather than nested. The ref values groupIndex and level are shared across the whole recursion.
 */
using System;
using System.Windows.Forms;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.Design;
using System.Drawing.Design;
using System.Drawing;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using Norsarex;
namespace Norsarex
{
    namespace WebMenu
    {
        /// <summary>
        /// The shown code declares no fields here. Everything one RenderMenu call hands to the next
        /// travels through its parameters, above all the ref counters groupIndex and level, which
        /// every call in the recursion reads and updates.
        /// </summary>
        internal class MenuRenderer
        {
            /// <summary>
            /// Writes the popup for menuGroup, then recurses into its subgroups. parentGroupId and
            /// parentItemIndex name the item in the enclosing group that opens this popup. When
            /// StringHelper.OxF3223478 is true for parentGroupId, no handler pointing back to a
            /// parent is written. groupIndex is a running counter shared by the whole tree. level
            /// is this group's depth and is raised by one only while a child call runs. Output is
            /// depth-first in item order: this popup, then the first subgroup with all of its
            /// descendants, then the next subgroup, and so on.
            /// </summary>
            private static void RenderMenu(WebMenu webMenu, Group menuGroup, GenerateConstants generate, EscapingTextWriter writer, string parentGroupId, int parentItemIndex, ref int groupIndex, ref int level)
            {
                // Read once per call. Every element id, class name and client function call
                // written below starts with this value, so the page script that looks these names
                // up has to use the same prefix. With a prefix of wm and a groupId of 3, for
                // example, the popup div gets the id wmPop3 and its class is wmPB.
                string GeneratedPrefix = webMenu.GeneratedPrefix;
                // Returning here skips both this group's popup and the recursion loop at the end
                // of the method, so with None nothing is written for any descendant group either.
                if (generate == GenerateConstants.None)
                {
                    return;
                }
                // Read before the switch, but only the IE6DHTML to IE9DHTML template uses it.
                // There a true value gives each caption cell a fixed inline font and padding style
                // instead of the prefixed Itm class.
                bool useInlineStyle = webMenu.OxA80CDB00();
                // groupId is spliced into every id and handler argument of this popup and its
                // items. Per-item ids take the form prefix, tag, groupId, underscore, index, for
                // example wmItm3_0 for the first item of group 3.
                string groupId = menuGroup.OxB056D2C7();
                // A null groupId ends the call before any output and before the recursion loop, so
                // no part of that group's subtree appears in the markup.
                if (groupId == null)
                {
                    return;
                }
                // The item count is taken once. It bounds both the rendering loop inside each
                // template and the recursion loop after the switch, and both loops visit the items
                // by index from 0 to count minus 1.
                Items items = menuGroup.Items;
                int count = items.Count;
                // Each case writes one complete popup for this group. A generate value that
                // matches no case writes nothing here, but the recursion loop after the switch
                // still runs for the subgroups.
                switch (generate)
                {
                    // The four IE cases share one template. The output changes only for IE8DHTML
                    // or IE9DHTML with DocType XHTML10Transitional, which adds an off-screen
                    // inline style on the popup div and uses middle instead of absmiddle for image
                    // alignment.
                    case GenerateConstants.IE6DHTML:
                    case GenerateConstants.IE7DHTML:
                    case GenerateConstants.IE8DHTML:
                    case GenerateConstants.IE9DHTML:
                        {
                            int hideTimer;
                            int borderSize;
                            int maxTextLength;
                            int accessorKeyCode;
                            bool scrollEnabled;
                            string menuBackgroundColor;
                            string menuOuterShadowColor;
                            string menuOuterHighlightColor;
                            string menuInnerShadowColor;
                            string menuInnerHighlightColor;
                            string menuSelectedHighlightColor;
                            string menuSelectedShadowColor;
                            string popupIcon;
                            string clearPixelImage;
                            string groupOuterShadowColor;
                            string groupOuterHighlightColor;
                            string groupInnerShadowColor;
                            string groupInnerHighlightColor;
                            string groupSelectedColor;
                            string groupSelectedHighlightColor;
                            string groupSelectedShadowColor;
                            string groupSelectedBackgroundImage;
                            string groupBackgroundImage;
                            string groupBackgroundColor;
                            // The four resolved border colours start as null, and the
                            // group-or-menu choice below always gives each of them a value. The
                            // border-size logic may then overwrite the two inner ones with the
                            // outer pair.
                            string innerShadowColor = null;
                            string innerHighlightColor = null;
                            string outerShadowColor = null;
                            string outerHighlightColor = null;
                            // backgroundImage is declared outside the item loop and is assigned
                            // both at popup level and per item, so its value carries over from one
                            // item to the next within this popup.
                            string backgroundImage = null;
                            string menuBackgroundImage;
                            string serverImagePath;
                            string localImagePath;
                            string imagePath = null;
                            BehaviorConstants behaviorFlags;
                            // These defaults are replaced from the menu a few lines down, before
                            // anything reads them.
                            DocTypeConstants docType = DocTypeConstants.None;
                            PopupModeConstants popupMode = PopupModeConstants.Vertical;
                            // Menu-wide settings are copied into locals once per popup, so each
                            // getter runs once for the group rather than once per item or per
                            // write.
                            menuBackgroundColor = webMenu.BackgroundColor;
                            menuOuterShadowColor = webMenu.OuterShadowColor;
                            menuOuterHighlightColor = webMenu.OuterHighlightColor;
                            menuInnerShadowColor = webMenu.InnerShadowColor;
                            menuInnerHighlightColor = webMenu.InnerHighlightColor;
                            popupIcon = webMenu.PopupIcon;
                            clearPixelImage = webMenu.ClearPixelImage;
                            menuBackgroundImage = webMenu.BackgroundImage;
                            // HideTimer is written as a bare number into every T call on
                            // mouse-out. A value of 300, for example, produces T(300) behind the
                            // prefix.
                            hideTimer = webMenu.HideTimer;
                            // BorderSize chooses between no border div, one div, or two nested
                            // divs. Only the exact value 2 gives two.
                            borderSize = webMenu.BorderSize;
                            // MaxTextLength caps the caption length; zero turns truncation off.
                            maxTextLength = webMenu.MaxTextLength;
                            serverImagePath = webMenu.ServerImagePath;
                            localImagePath = webMenu.LocalImagePath;
                            // BehaviorFlags is tested bitwise for the MixedScript bit only. When
                            // the bit is set, every inline handler in this template starts with a
                            // jscript: label.
                            behaviorFlags = webMenu.BehaviorFlags;
                            docType = webMenu.DocType;
                            popupMode = webMenu.PopupMode;
                            // ScrollEnabled adds the SU and SD scroll divs after the popup div.
                            scrollEnabled = webMenu.ScrollEnabled;
                            menuSelectedHighlightColor = webMenu.SelectedHighlightColor;
                            menuSelectedShadowColor = webMenu.SelectedShadowColor;
                            // AccessorKeyCode only matters through its sign: a positive value
                            // makes each item and divider carry a prefixed KN attribute.
                            accessorKeyCode = webMenu.AccessorKeyCode;
                            // Group-level values are the middle step of the item, group, menu
                            // fallback chains in the item loop, and they override the menu for the
                            // popup border colours and background image.
                            groupBackgroundColor = menuGroup.BackgroundColor;
                            groupOuterShadowColor = menuGroup.OuterShadowColor;
                            groupOuterHighlightColor = menuGroup.OuterHighlightColor;
                            groupInnerShadowColor = menuGroup.InnerShadowColor;
                            groupInnerHighlightColor = menuGroup.InnerHighlightColor;
                            groupBackgroundImage = menuGroup.BackgroundImage;
                            groupSelectedColor = menuGroup.SelectedColor;
                            groupSelectedHighlightColor = menuGroup.SelectedHighlightColor;
                            groupSelectedShadowColor = menuGroup.SelectedShadowColor;
                            groupSelectedBackgroundImage = menuGroup.SelectedBackgroundImage;
                            // Chooses the folder prefix for every image URL. Below, set means
                            // StringHelper.OxF3223478 returns false for a value, and defers means
                            // the value is set and lowercases to inherited. With OxC07FBF00 true
                            // and Ox675A4440 false, the local path is used; otherwise the server
                            // path is used. There is no fallback between the two, so imagePath
                            // stays null when the chosen path is not set. The prefix is joined
                            // directly to each file name, so images/ plus arrow.gif gives
                            // images/arrow.gif.
                            if (webMenu.OxC07FBF00() && (!webMenu.Ox675A4440()))
                            {
                                if (!StringHelper.OxF3223478(localImagePath))
                                {
                                    imagePath = localImagePath;
                                }
                            }
                            else if (!StringHelper.OxF3223478(serverImagePath))
                            {
                                imagePath = serverImagePath;
                            }
                            // Popup border colours: the group value wins when it is set and does
                            // not lowercase to inherited; otherwise the menu value is used. A set
                            // group OuterShadowColor of Inherited, for example, lowers to
                            // inherited and falls back to the menu's OuterShadowColor.
                            if (!StringHelper.OxF3223478(groupOuterShadowColor) && groupOuterShadowColor.ToLower() != "inherited")
                            {
                                outerShadowColor = groupOuterShadowColor;
                            }
                            else
                            {
                                outerShadowColor = menuOuterShadowColor;
                            }
                            // The outer highlight colour follows the same group-over-menu rule. In
                            // the border-color lists below it fills the top and left slots, while
                            // the shadow colour fills right and bottom.
                            if (!StringHelper.OxF3223478(groupOuterHighlightColor) && groupOuterHighlightColor.ToLower() != "inherited")
                            {
                                outerHighlightColor = groupOuterHighlightColor;
                            }
                            else
                            {
                                outerHighlightColor = menuOuterHighlightColor;
                            }
                            // The inner shadow colour follows the same rule. With any border size
                            // other than 2 it is replaced afterwards by the outer shadow colour.
                            if (!StringHelper.OxF3223478(groupInnerShadowColor) && groupInnerShadowColor.ToLower() != "inherited")
                            {
                                innerShadowColor = groupInnerShadowColor;
                            }
                            else
                            {
                                innerShadowColor = menuInnerShadowColor;
                            }
                            // The inner highlight colour follows the same rule and, like the inner
                            // shadow, is swapped for the outer value unless borderSize is exactly
                            // 2.
                            if (!StringHelper.OxF3223478(groupInnerHighlightColor) && groupInnerHighlightColor.ToLower() != "inherited")
                            {
                                innerHighlightColor = groupInnerHighlightColor;
                            }
                            else
                            {
                                innerHighlightColor = menuInnerHighlightColor;
                            }
                            // The menu background image is taken as given, without the inherited
                            // test. A group image that is set and not inherited then overrides it.
                            // If neither applies, backgroundImage stays null and the outer table
                            // gets no background attribute.
                            if (!StringHelper.OxF3223478(menuBackgroundImage))
                            {
                                backgroundImage = menuBackgroundImage;
                            }
                            if (!StringHelper.OxF3223478(groupBackgroundImage) && groupBackgroundImage.ToLower() != "inherited")
                            {
                                backgroundImage = groupBackgroundImage;
                            }
                            // Opens the popup container with id prefix, Pop, groupId and class
                            // prefix plus PB. The div stays open until after the item table, the
                            // border divs and the outer table have been closed at the end of this
                            // case.
                            writer.Write("<div id=\"");
                            writer.Write(GeneratedPrefix);
                            writer.Write("Pop");
                            writer.Write(groupId);
                            writer.Write("\" class=\"");
                            writer.Write(GeneratedPrefix);
                            // onselectstart returns false for the whole popup. With the
                            // MixedScript flag set, the jscript: label goes before the handler
                            // text, as it does for every inline handler in this template.
                            writer.Write("PB\" onselectstart=\"");
                            if ((behaviorFlags & BehaviorConstants.MixedScript) != 0)
                            {
                                writer.Write("jscript:");
                            }
                            writer.Write("return false;\"");
                            // Only a popup with a parent item gets this onmouseover. It calls HiI
                            // with the parent item's key and the parent's level, which is level
                            // minus 1. For a child of item 3 in group 5 rendered at level 2 with
                            // prefix wm, the text is wmHiI('5_3',1);
                            if (!StringHelper.OxF3223478(parentGroupId))
                            {
                                writer.Write(" onmouseover=\"");
                                if ((behaviorFlags & BehaviorConstants.MixedScript) != 0)
                                {
                                    writer.Write("jscript:");
                                }
                                writer.Write(GeneratedPrefix);
                                writer.Write("HiI('");
                                writer.Write(parentGroupId);
                                writer.Write("_");
                                writer.Write(parentItemIndex);
                                writer.Write("',");
                                writer.Write(level - 1);
                                writer.Write(");\"");
                            }
                            // Only for IE8DHTML or IE9DHTML under XHTML10Transitional does the
                            // popup start with an inline style placing it at left and top minus
                            // 2500 pixels with display block. Every other combination leaves the
                            // div without an inline style.
                            if (generate == GenerateConstants.IE8DHTML || generate == GenerateConstants.IE9DHTML)
                            {
                                if (docType == DocTypeConstants.XHTML10Transitional)
                                {
                                    writer.Write(" style=\"left:-2500px;top:-2500px;display:block;\"");
                                }
                            }
                            writer.Write(">");
                            // Outer table of the popup. At this point backgroundImage still holds
                            // the popup-level value, because the item loop that reassigns it has
                            // not run yet.
                            writer.Write("<table");
                            if (!StringHelper.OxF3223478(backgroundImage))
                            {
                                // The image path and the file name are written back to back, so a
                                // background of tile.gif with path img/ becomes img/tile.gif.
                                writer.Write(" background=\"");
                                writer.Write(imagePath);
                                writer.Write(backgroundImage);
                                writer.Write("\"");
                            }
                            writer.Write(" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">");
                            writer.Write("<tr>");
                            writer.Write("<td>");
                            // Border nesting: a borderSize of 2 writes an outer and an inner
                            // one-pixel div, any other positive size writes only the inner div,
                            // and zero or less writes none. The closing code after the item table
                            // mirrors this, writing one closing div for any positive size and a
                            // second only for 2, so the two places must change together.
                            if (borderSize > 0)
                            {
                                if (borderSize == 2)
                                {
                                    writer.Write("<div");
                                    // The colours go into the CSS border-color shorthand as top,
                                    // right, bottom, left. The order highlight, shadow, shadow,
                                    // highlight puts the highlight colour on the top and left
                                    // edges and the shadow colour on the right and bottom edges.
                                    writer.Write(" style=\"border-style:solid; border-width: 1px; border-color:");
                                    writer.Write(outerHighlightColor);
                                    writer.Write(" ");
                                    writer.Write(outerShadowColor);
                                    writer.Write(" ");
                                    writer.Write(outerShadowColor);
                                    writer.Write(" ");
                                    writer.Write(outerHighlightColor);
                                    writer.Write("\">");
                                }
                                else
                                {
                                    // With a single border div, the inner colours are replaced by
                                    // the outer ones, so the only visible border uses the outer
                                    // pair. For borderSize 1 and a group OuterShadowColor of gray,
                                    // gray ends up on the right and bottom edges.
                                    innerHighlightColor = outerHighlightColor;
                                    innerShadowColor = outerShadowColor;
                                }
                                writer.Write("<div");
                                writer.Write(" style=\"border-style:solid; border-width: 1px; border-color:");
                                writer.Write(innerHighlightColor);
                                writer.Write(" ");
                                writer.Write(innerShadowColor);
                                writer.Write(" ");
                                writer.Write(innerShadowColor);
                                writer.Write(" ");
                                writer.Write(innerHighlightColor);
                                writer.Write("\">");
                            }
                            // The item table. In Vertical popup mode, every item shares the one
                            // row opened here and each item is a cell, so items sit side by side.
                            // In any other mode each item opens its own row. The shared row is
                            // closed after the loop, in Vertical mode only.
                            writer.Write("<table border=\"0\" cellpadding=\"0\" cellspacing=\"0\">");
                            if (popupMode == PopupModeConstants.Vertical)
                            {
                                writer.Write("<tr>");
                            }
                            // The loop index doubles as the suffix of every per-item id, groupId
                            // underscore index. Item elements therefore stay distinct within a
                            // popup, and across popups as long as groupId values differ.
                            for (int index = 0; index < count; index++)
                            {
                                Item item = items[index];
                                StyleConstants style;
                                int iconPaddingRight;
                                int iconWidth;
                                int iconHeight;
                                bool enabled;
                                string caption;
                                string itemBackgroundColor;
                                // The resolved values start as null for each item. backgroundColor
                                // always gets a value below. selectedColor,
                                // selectedHighlightColor, selectedShadowColor and
                                // selectedBackgroundImage stay null when both the item and the
                                // group defer.
                                string backgroundColor = null;
                                string itemSelectedColor;
                                string selectedColor = null;
                                string itemBackgroundImage;
                                string url;
                                string clientScript;
                                string statusBar;
                                string onMouseOver;
                                string onMouseOut;
                                string cssClass;
                                string iconImage;
                                string selectedIconImage;
                                string disabledIconImage;
                                string itemSelectedHighlightColor;
                                string itemSelectedShadowColor;
                                string selectedHighlightColor = null;
                                string selectedShadowColor = null;
                                string itemSelectedBackgroundImage;
                                string selectedBackgroundImage = null;
                                // Item settings are read once into locals. Only iconImage can
                                // change further down, when a disabled item swaps in its disabled
                                // icon.
                                statusBar = item.StatusBar;
                                cssClass = item.CssClass;
                                iconImage = item.IconImage;
                                iconPaddingRight = item.IconPaddingRight;
                                iconWidth = item.IconWidth;
                                iconHeight = item.IconHeight;
                                selectedIconImage = item.SelectedIconImage;
                                disabledIconImage = item.DisabledIconImage;
                                enabled = item.Enabled;
                                style = item.Style;
                                caption = item.Caption;
                                itemBackgroundColor = item.BackgroundColor;
                                itemSelectedColor = item.SelectedColor;
                                itemBackgroundImage = item.BackgroundImage;
                                itemSelectedHighlightColor = item.SelectedHighlightColor;
                                itemSelectedShadowColor = item.SelectedShadowColor;
                                itemSelectedBackgroundImage = item.SelectedBackgroundImage;
                                // With OxC07FBF00 true, every item's link becomes # and its client
                                // script becomes empty. In the click code below, an enabled item
                                // then skips the client-script branch and gets an onClick that
                                // runs HP(0) and sets location.href to '#'.
                                if (!webMenu.OxC07FBF00())
                                {
                                    url = item.URL;
                                }
                                else
                                {
                                    url = "#";
                                }
                                // The client script comes from item.OxD4377AAB only when
                                // OxC07FBF00 is false. It is later written into onClick after the
                                // Icon and IconHover declarations.
                                if (!webMenu.OxC07FBF00())
                                {
                                    clientScript = item.OxD4377AAB();
                                }
                                else
                                {
                                    clientScript = "";
                                }
                                // This is the same condition that selects the local image path.
                                // When OxC07FBF00 is true and Ox675A4440 is false, the item's own
                                // mouse-over and mouse-out scripts are dropped and only the
                                // generated handler calls remain.
                                if (webMenu.OxC07FBF00() && (!webMenu.Ox675A4440()))
                                {
                                    onMouseOver = "";
                                    onMouseOut = "";
                                }
                                else
                                {
                                    onMouseOver = item.OnMouseOver;
                                    onMouseOut = item.OnMouseOut;
                                }
                                // Background colour chain: the item value is kept unless it
                                // defers; only then is the group value tried under the same rule,
                                // and the menu value applies only when both defer. For example, an
                                // item value #C0C0C0 gives #C0C0C0 whatever the group says. An
                                // item that defers with a group value of #FFFFFF gives #FFFFFF.
                                if (StringHelper.OxF3223478(itemBackgroundColor) || itemBackgroundColor.ToLower() != "inherited")
                                {
                                    backgroundColor = itemBackgroundColor;
                                }
                                else if (StringHelper.OxF3223478(groupBackgroundColor) || groupBackgroundColor.ToLower() != "inherited")
                                {
                                    backgroundColor = groupBackgroundColor;
                                }
                                else
                                {
                                    backgroundColor = menuBackgroundColor;
                                }
                                // The selected colour uses the same item-then-group rule but has
                                // no menu step, so when both defer, selectedColor stays null.
                                if (StringHelper.OxF3223478(itemSelectedColor) || itemSelectedColor.ToLower() != "inherited")
                                {
                                    selectedColor = itemSelectedColor;
                                }
                                else if (StringHelper.OxF3223478(groupSelectedColor) || groupSelectedColor.ToLower() != "inherited")
                                {
                                    selectedColor = groupSelectedColor;
                                }
                                // This reuses the popup-level backgroundImage variable. When both
                                // the item and the group defer, neither branch runs, so the value
                                // left by the previous item stays in place, or the popup-level
                                // value for the first item. The bg attribute further down reads
                                // whatever is held here.
                                if (StringHelper.OxF3223478(itemBackgroundImage) || itemBackgroundImage.ToLower() != "inherited")
                                {
                                    backgroundImage = itemBackgroundImage;
                                }
                                else if (StringHelper.OxF3223478(groupBackgroundImage) || groupBackgroundImage.ToLower() != "inherited")
                                {
                                    backgroundImage = groupBackgroundImage;
                                }
                                // The selected background image uses the same item-then-group rule
                                // with no menu step. It is declared inside the loop, so when both
                                // defer it falls back to null, not to the previous item's value.
                                if (StringHelper.OxF3223478(itemSelectedBackgroundImage) || itemSelectedBackgroundImage.ToLower() != "inherited")
                                {
                                    selectedBackgroundImage = itemSelectedBackgroundImage;
                                }
                                else if (StringHelper.OxF3223478(groupSelectedBackgroundImage) || groupSelectedBackgroundImage.ToLower() != "inherited")
                                {
                                    selectedBackgroundImage = groupSelectedBackgroundImage;
                                }
                                // Selected border colours use the stricter test: the item value
                                // only when it is set and not inherited, else the group value
                                // under the same test, else null. There is no menu step here.
                                // These two values feed the per-item border-color style.
                                if (!StringHelper.OxF3223478(itemSelectedHighlightColor) && itemSelectedHighlightColor.ToLower() != "inherited")
                                {
                                    selectedHighlightColor = itemSelectedHighlightColor;
                                }
                                else if (!StringHelper.OxF3223478(groupSelectedHighlightColor) && groupSelectedHighlightColor.ToLower() != "inherited")
                                {
                                    selectedHighlightColor = groupSelectedHighlightColor;
                                }
                                if (!StringHelper.OxF3223478(itemSelectedShadowColor) && itemSelectedShadowColor.ToLower() != "inherited")
                                {
                                    selectedShadowColor = itemSelectedShadowColor;
                                }
                                else if (!StringHelper.OxF3223478(groupSelectedShadowColor) && groupSelectedShadowColor.ToLower() != "inherited")
                                {
                                    selectedShadowColor = groupSelectedShadowColor;
                                }
                                // A disabled item shows its DisabledIconImage instead of the
                                // normal icon when that image is set. An enabled item, or a
                                // disabled one without a disabled icon, keeps IconImage.
                                if ((!enabled) && (!StringHelper.OxF3223478(disabledIconImage)))
                                {
                                    iconImage = disabledIconImage;
                                }
                                // Opens the item's element without closing its start tag, so the
                                // attributes written next land on it: a cell in Vertical mode, a
                                // row otherwise.
                                if (popupMode == PopupModeConstants.Vertical)
                                {
                                    writer.Write("<td");
                                }
                                else
                                {
                                    writer.Write("<tr");
                                }
                                // MenuItem branch: writes the hover, click and layout attributes
                                // of one clickable entry, then a one-row inner table with the
                                // caption cell and, for items with a subgroup, an expander cell.
                                if (style == StyleConstants.MenuItem)
                                {
                                    // The subgroup is numbered now, during the parent's loop, with
                                    // the current groupIndex as a string, and the same number is
                                    // written into the ST call below. The counter rises only after
                                    // the item is finished, so both uses see one value. With
                                    // groupIndex 4 on entry and subgroups on items 0 and 2, they
                                    // get 4 and 5, and 6 is left for later.
                                    Group subGroup = item.Group;
                                    if (subGroup != null)
                                    {
                                        subGroup.OxCC34BAA7(groupIndex.ToString());
                                    }
                                    // Written only for a positive AccessorKeyCode. KN is 0 for an
                                    // enabled item and 1 for a disabled one; dividers write 3
                                    // instead.
                                    if (accessorKeyCode > 0)
                                    {
                                        writer.Write(" ");
                                        writer.Write(GeneratedPrefix);
                                        writer.Write("KN=\"");
                                        if (enabled)
                                        {
                                            writer.Write("0");
                                        }
                                        else
                                        {
                                            writer.Write("1");
                                        }
                                        writer.Write("\"");
                                    }
                                    // onmouseover always starts with T('off'), then HiI for an
                                    // enabled item or NHM for a disabled one, each given the key
                                    // groupId_index and the level. For enabled item 4 of group 2
                                    // at level 1 with prefix wm, the handler starts
                                    // wmT('off');wmHiI('2_4',1);
                                    writer.Write(" onmouseover=\"");
                                    if ((behaviorFlags & BehaviorConstants.MixedScript) != 0)
                                    {
                                        writer.Write("jscript:");
                                    }
                                    writer.Write(GeneratedPrefix);
                                    writer.Write("T('off');");
                                    if (enabled)
                                    {
                                        writer.Write(GeneratedPrefix);
                                        writer.Write("HiI('");
                                        writer.Write(groupId);
                                        writer.Write("_");
                                        writer.Write(index);
                                        writer.Write("',");
                                        writer.Write(level);
                                        writer.Write(");");
                                    }
                                    else
                                    {
                                        writer.Write(GeneratedPrefix);
                                        writer.Write("NHM('");
                                        writer.Write(groupId);
                                        writer.Write("_");
                                        writer.Write(index);
                                        writer.Write("',");
                                        writer.Write(level);
                                        writer.Write(");");
                                    }
                                    // ST always gets the level. An enabled item with a subgroup
                                    // also gets groupIndex and its own key, so with groupIndex 7
                                    // the example continues wmST(1,7,'2_4'). A disabled item with
                                    // a subgroup writes only wmST(1), even though its subgroup is
                                    // still numbered and still rendered by the recursion loop.
                                    writer.Write(GeneratedPrefix);
                                    writer.Write("ST(");
                                    writer.Write(level);
                                    if (subGroup != null)
                                    {
                                        if (enabled)
                                        {
                                            writer.Write(",");
                                            writer.Write(groupIndex);
                                            writer.Write(",'");
                                            writer.Write(groupId);
                                            writer.Write("_");
                                            writer.Write(index);
                                            writer.Write("'");
                                        }
                                    }
                                    writer.Write(")");
                                    // The status text and the item's own mouse-over script are
                                    // appended after the generated calls, each introduced by a
                                    // semicolon. Either one is skipped when it is not set. The
                                    // handler then ends with one more semicolon.
                                    if (!StringHelper.OxF3223478(statusBar))
                                    {
                                        writer.Write(";status='");
                                        writer.Write(statusBar);
                                        writer.Write("'");
                                    }
                                    if (!StringHelper.OxF3223478(onMouseOver))
                                    {
                                        writer.Write(";");
                                        writer.Write(onMouseOver);
                                    }
                                    writer.Write(";");
                                    // onmouseout mirrors the hover. It calls T with HideTimer and
                                    // ST with no arguments, clears status only if a status text
                                    // was set, and then appends the item's own mouse-out script.
                                    // With HideTimer 500 and no status text or script it reads
                                    // wmT(500);wmST();
                                    writer.Write("\" onmouseout=\"");
                                    if ((behaviorFlags & BehaviorConstants.MixedScript) != 0)
                                    {
                                        writer.Write("jscript:");
                                    }
                                    writer.Write(GeneratedPrefix);
                                    writer.Write("T(");
                                    writer.Write(hideTimer);
                                    writer.Write(")");
                                    writer.Write(";");
                                    writer.Write(GeneratedPrefix);
                                    writer.Write("ST()");
                                    if (!StringHelper.OxF3223478(statusBar))
                                    {
                                        writer.Write(";status=''");
                                    }
                                    if (!StringHelper.OxF3223478(onMouseOut))
                                    {
                                        writer.Write(";");
                                        writer.Write(onMouseOut);
                                    }
                                    writer.Write(";\"");
                                    // Only enabled items get an onClick. The client script takes
                                    // precedence over the URL, and when neither is set the item
                                    // has no click handler at all.
                                    if (enabled)
                                    {
                                        if (!StringHelper.OxF3223478(clientScript))
                                        {
                                            writer.Write(" onClick=\"");
                                            if ((behaviorFlags & BehaviorConstants.MixedScript) != 0)
                                            {
                                                writer.Write("jscript:");
                                            }
                                            // Both onClick forms start with the prefixed HP(0)
                                            // call, before the client script or the navigation.
                                            writer.Write(GeneratedPrefix);
                                            writer.Write("HP(0);");
                                            // When the item shows an icon, the handler declares
                                            // Icon, and IconHover when a selected icon is set,
                                            // through document.all. It uses the same ids as the
                                            // img elements written in the caption cell. Declaring
                                            // them before the client script lets that script use
                                            // them by name.
                                            if (!StringHelper.OxF3223478(iconImage))
                                            {
                                                writer.Write("var Icon=");
                                                writer.Write("document.all['");
                                                writer.Write(GeneratedPrefix);
                                                writer.Write("Ico");
                                                writer.Write(groupId);
                                                writer.Write("_");
                                                writer.Write(index);
                                                writer.Write("'];");
                                                if (!StringHelper.OxF3223478(selectedIconImage))
                                                {
                                                    writer.Write("var IconHover=");
                                                    writer.Write("document.all['");
                                                    writer.Write(GeneratedPrefix);
                                                    writer.Write("IcoOn");
                                                    writer.Write(groupId);
                                                    writer.Write("_");
                                                    writer.Write(index);
                                                    writer.Write("'];");
                                                }
                                            }
                                            // The client script is placed last in the handler and
                                            // followed by a semicolon and the closing quote of
                                            // onClick.
                                            writer.Write(clientScript);
                                            writer.Write(";\"");
                                        }
                                        else if (!StringHelper.OxF3223478(url))
                                        {
                                            // URL branch: after HP(0), the handler sets
                                            // location.href to the item URL inside single quotes.
                                            // When OxC07FBF00 is true this is always '#'.
                                            writer.Write(" onClick=\"");
                                            if ((behaviorFlags & BehaviorConstants.MixedScript) != 0)
                                            {
                                                writer.Write("jscript:");
                                            }
                                            writer.Write(GeneratedPrefix);
                                            writer.Write("HP(0);location.href='");
                                            writer.Write(url);
                                            writer.Write("';\"");
                                        }
                                    }
                                    // The empty write keeps Vertical mode on the already open
                                    // cell. Other modes close the row's start tag and open a cell,
                                    // so the id, class and colour attributes that follow always
                                    // belong to a td.
                                    if (popupMode == PopupModeConstants.Vertical)
                                    {
                                        writer.Write("");
                                    }
                                    else
                                    {
                                        writer.Write("><td");
                                    }
                                    // From here the start tag is built as a chain. bgcolor opens a
                                    // quoted value, and each optional attribute below begins by
                                    // closing the previous quote, so the write before the inner
                                    // table closes the last value and the tag. A new attribute
                                    // inserted here needs the same leading quote.
                                    writer.Write(" id=\"");
                                    writer.Write(GeneratedPrefix);
                                    writer.Write("CBr");
                                    writer.Write(groupId);
                                    writer.Write("_");
                                    writer.Write(index);
                                    writer.Write("\"");
                                    writer.Write(" class=\"");
                                    writer.Write(GeneratedPrefix);
                                    writer.Write("IC\" bgcolor=\"");
                                    writer.Write(backgroundColor);
                                    // The background attribute uses only the item's own image when
                                    // it is set and not inherited, never the group's or a
                                    // carried-over value. An item that defers gets no background
                                    // attribute here.
                                    if (!StringHelper.OxF3223478(itemBackgroundImage) && itemBackgroundImage.ToLower() != "inherited")
                                    {
                                        writer.Write("\" background=\"");
                                        writer.Write(imagePath);
                                        writer.Write(itemBackgroundImage);
                                    }
                                    // bg is written when either the item or the group has its own
                                    // image that is set and not inherited. It holds the image path
                                    // plus the resolved backgroundImage, or an empty value when
                                    // that image is not set. An item that defers, a group image
                                    // pattern.gif and path img/ give a bg of img/pattern.gif.
                                    if ((!StringHelper.OxF3223478(itemBackgroundImage) && itemBackgroundImage.ToLower() != "inherited") || (!StringHelper.OxF3223478(groupBackgroundImage) && groupBackgroundImage.ToLower() != "inherited"))
                                    {
                                        writer.Write("\" ");
                                        writer.Write(GeneratedPrefix);
                                        writer.Write("bg=\"");
                                        if (!StringHelper.OxF3223478(backgroundImage))
                                        {
                                            writer.Write(imagePath);
                                            writer.Write(backgroundImage);
                                        }
                                    }
                                    // SB is written unless both the item and group selected images
                                    // defer, which is exactly the case in which
                                    // selectedBackgroundImage got no value. Its content is empty
                                    // when the resolved image is not set.
                                    if (StringHelper.OxF3223478(itemSelectedBackgroundImage) || itemSelectedBackgroundImage.ToLower() != "inherited" || StringHelper.OxF3223478(groupSelectedBackgroundImage) || groupSelectedBackgroundImage.ToLower() != "inherited")
                                    {
                                        writer.Write("\" ");
                                        writer.Write(GeneratedPrefix);
                                        writer.Write("SB=\"");
                                        if (!StringHelper.OxF3223478(selectedBackgroundImage))
                                        {
                                            writer.Write(imagePath);
                                            writer.Write(selectedBackgroundImage);
                                        }
                                    }
                                    // The selected-border block runs only when the menu sets a
                                    // selected highlight or selected shadow colour.
                                    if (!StringHelper.OxF3223478(menuSelectedHighlightColor) || !StringHelper.OxF3223478(menuSelectedShadowColor))
                                    {
                                        // nobrdr=1 is written when OxF3223478 is true for both
                                        // group colours and each item colour either has it true or
                                        // defers. The else branch adds the case where OxF3223478
                                        // is true for both item colours, whatever the group holds.
                                        // The else keeps the attribute to one occurrence per item.
                                        if (StringHelper.OxF3223478(groupSelectedHighlightColor) && StringHelper.OxF3223478(groupSelectedShadowColor)
                                            && (StringHelper.OxF3223478(itemSelectedHighlightColor) || itemSelectedHighlightColor.ToLower() == "inherited")
                                            && (StringHelper.OxF3223478(itemSelectedShadowColor) || itemSelectedShadowColor.ToLower() == "inherited"))
                                        {
                                            writer.Write("\" ");
                                            writer.Write(GeneratedPrefix);
                                            writer.Write("nobrdr=\"1");
                                        }
                                        else if (StringHelper.OxF3223478(itemSelectedHighlightColor) && StringHelper.OxF3223478(itemSelectedShadowColor))
                                        {
                                            writer.Write("\" ");
                                            writer.Write(GeneratedPrefix);
                                            writer.Write("nobrdr=\"1");
                                        }
                                        // A border-color style follows when a selected highlight
                                        // or shadow colour was resolved from the item or the
                                        // group. A side whose colour is not set is left blank, but
                                        // the order highlight, shadow, shadow, highlight is kept.
                                        // With only a highlight of #000 the value is #000, a
                                        // blank, a blank, then #000 again.
                                        if (!StringHelper.OxF3223478(selectedHighlightColor) || !StringHelper.OxF3223478(selectedShadowColor))
                                        {
                                            writer.Write("\" style=\"border-color:");
                                            if (!StringHelper.OxF3223478(selectedHighlightColor))
                                            {
                                                writer.Write(selectedHighlightColor);
                                            }
                                            writer.Write(" ");
                                            if (!StringHelper.OxF3223478(selectedShadowColor))
                                            {
                                                writer.Write(selectedShadowColor);
                                            }
                                            writer.Write(" ");
                                            if (!StringHelper.OxF3223478(selectedShadowColor))
                                            {
                                                writer.Write(selectedShadowColor);
                                            }
                                            writer.Write(" ");
                                            if (!StringHelper.OxF3223478(selectedHighlightColor))
                                            {
                                                writer.Write(selectedHighlightColor);
                                            }
                                        }
                                    }
                                    // This write closes whichever attribute value was left open
                                    // last, ends the cell's start tag, and opens the full-width
                                    // inner table whose single row holds the caption cell and,
                                    // when there is a subgroup, the expander cell.
                                    writer.Write("\"><table width=\"100%\" cellspacing=\"0\" cellpadding=\"0\" border=\"0\"><tr>");
                                    // The caption cell spans the full width, carries unselectable
                                    // and nowrap, and is identified as prefix, Itm, groupId_index.
                                    writer.Write("<td width=\"100%\" ");
                                    writer.Write("unselectable=\"on\" nowrap=\"nowrap\" id=\"");
                                    writer.Write(GeneratedPrefix);
                                    writer.Write("Itm");
                                    writer.Write(groupId);
                                    writer.Write("_");
                                    writer.Write(index);
                                    writer.Write("\"");
                                    // Written under the same condition that gave selectedColor a
                                    // value, so a null selected colour never reaches this
                                    // attribute.
                                    if (StringHelper.OxF3223478(itemSelectedColor) || itemSelectedColor.ToLower() != "inherited" || StringHelper.OxF3223478(groupSelectedColor) || groupSelectedColor.ToLower() != "inherited")
                                    {
                                        writer.Write(" ");
                                        writer.Write(GeneratedPrefix);
                                        writer.Write("SC=\"");
                                        writer.Write(selectedColor);
                                        writer.Write("\"");
                                    }
                                    // USC is skipped only when both item and group background
                                    // colours defer, which is the case where the menu colour was
                                    // chosen. Otherwise it holds the resolved colour, or the word
                                    // transparent when that colour is not set.
                                    if (StringHelper.OxF3223478(itemBackgroundColor) || itemBackgroundColor.ToLower() != "inherited" || StringHelper.OxF3223478(groupBackgroundColor) || groupBackgroundColor.ToLower() != "inherited")
                                    {
                                        writer.Write(" ");
                                        writer.Write(GeneratedPrefix);
                                        writer.Write("USC=\"");
                                        if (StringHelper.OxF3223478(backgroundColor))
                                        {
                                            writer.Write("transparent");
                                        }
                                        else
                                        {
                                            writer.Write(backgroundColor);
                                        }
                                        writer.Write("\"");
                                    }
                                    // When useInlineStyle is true, the cell gets a fixed 11px
                                    // Arial-family, black, normal-weight style with 3px by 10px
                                    // padding. Otherwise it gets class prefix Itm, and its
                                    // appearance comes from the rules for that class.
                                    if (useInlineStyle)
                                    {
                                        writer.Write(" style=\"font-family:Arial, Helvetica, Sans-Serif; font-size:11px; font-weight:normal; font-style:normal; color:#000000; text-decoration:none; padding:3px 10px 3px 10px\"");
                                    }
                                    else
                                    {
                                        writer.Write(" class=\"");
                                        writer.Write(GeneratedPrefix);
                                        writer.Write("Itm\"");
                                    }
                                    writer.Write(">");
                                    // The icon block is written only when the icon, possibly the
                                    // disabled one swapped in above, is set. The normal icon, the
                                    // hidden selected icon and the padding image all share one
                                    // span.
                                    if (!StringHelper.OxF3223478(iconImage))
                                    {
                                        writer.Write("<span>");
                                        writer.Write("<img align=\"");
                                        // align is middle for IE8DHTML or IE9DHTML under
                                        // XHTML10Transitional and absmiddle for every other
                                        // combination. The same test is repeated for the hover
                                        // icon and the padding image.
                                        if ((generate == GenerateConstants.IE8DHTML || generate == GenerateConstants.IE9DHTML) && docType == DocTypeConstants.XHTML10Transitional)
                                        {
                                            writer.Write("middle");
                                        }
                                        else
                                        {
                                            writer.Write("absmiddle");
                                        }
                                        // The icon's id is prefix, Ico, groupId_index, the same
                                        // name the onClick code looks up for Icon.
                                        writer.Write("\" id=\"");
                                        writer.Write(GeneratedPrefix);
                                        writer.Write("Ico");
                                        writer.Write(groupId);
                                        writer.Write("_");
                                        writer.Write(index);
                                        writer.Write("\" src=\"");
                                        writer.Write(imagePath);
                                        writer.Write(iconImage);
                                        writer.Write("\" alt=\"\" border=\"0\"");
                                        // Height and width are written only for positive values,
                                        // so zero or negative settings leave the image at its
                                        // natural size.
                                        if (iconHeight > 0)
                                        {
                                            writer.Write(" height=\"");
                                            writer.Write(iconHeight);
                                            writer.Write("\"");
                                        }
                                        if (iconWidth > 0)
                                        {
                                            writer.Write(" width=\"");
                                            writer.Write(iconWidth);
                                            writer.Write("\"");
                                        }
                                        writer.Write(" />");
                                        // The selected icon is written with display none next to
                                        // the normal one, with id prefix, IcoOn, groupId_index. It
                                        // exists only when SelectedIconImage is set, which is also
                                        // the condition for declaring IconHover in onClick.
                                        if (!StringHelper.OxF3223478(selectedIconImage))
                                        {
                                            writer.Write("<img id=\"");
                                            writer.Write(GeneratedPrefix);
                                            writer.Write("IcoOn");
                                            writer.Write(groupId);
                                            writer.Write("_");
                                            writer.Write(index);
                                            writer.Write("\" style=\"display:none\" align=\"");
                                            if ((generate == GenerateConstants.IE8DHTML || generate == GenerateConstants.IE9DHTML) && docType == DocTypeConstants.XHTML10Transitional)
                                            {
                                                writer.Write("middle");
                                            }
                                            else
                                            {
                                                writer.Write("absmiddle");
                                            }
                                            writer.Write("\" src=\"");
                                            writer.Write(imagePath);
                                            writer.Write(selectedIconImage);
                                            writer.Write("\" alt=\"\" border=\"0\"");
                                            if (iconHeight > 0)
                                            {
                                                writer.Write(" height=\"");
                                                writer.Write(iconHeight);
                                                writer.Write("\"");
                                            }
                                            if (iconWidth > 0)
                                            {
                                                writer.Write(" width=\"");
                                                writer.Write(iconWidth);
                                                writer.Write("\"");
                                            }
                                            writer.Write(" />");
                                        }
                                        // The gap after the icon is a 1-pixel-high ClearPixelImage
                                        // stretched to IconPaddingRight pixels wide, so a padding
                                        // of 6 gives width 6. It sits inside the icon span, so an
                                        // item without an icon gets no gap.
                                        if (iconPaddingRight > 0)
                                        {
                                            writer.Write("<img align=\"");
                                            if ((generate == GenerateConstants.IE8DHTML || generate == GenerateConstants.IE9DHTML) && docType == DocTypeConstants.XHTML10Transitional)
                                            {
                                                writer.Write("middle");
                                            }
                                            else
                                            {
                                                writer.Write("absmiddle");
                                            }
                                            writer.Write("\" alt=\"\" border=\"0\" height=\"1\" width=\"");
                                            writer.Write(iconPaddingRight);
                                            writer.Write("\" src=\"");
                                            writer.Write(imagePath);
                                            writer.Write(clearPixelImage);
                                            writer.Write("\" />");
                                        }
                                        writer.Write("</span>");
                                    }
                                    // A disabled item wraps its caption in a span of class prefix
                                    // Dis. An item CssClass span, with id prefix, CC,
                                    // groupId_index, nests inside it. The closing spans after the
                                    // caption come in reverse order, custom span first, so the two
                                    // pairs stay properly nested.
                                    if (!enabled)
                                    {
                                        writer.Write("<span class=\"");
                                        writer.Write(GeneratedPrefix);
                                        writer.Write("Dis\">");
                                    }
                                    if (!StringHelper.OxF3223478(cssClass))
                                    {
                                        writer.Write("<span class=\"");
                                        writer.Write(cssClass);
                                        writer.Write("\" id=\"");
                                        writer.Write(GeneratedPrefix);
                                        writer.Write("CC");
                                        writer.Write(groupId);
                                        writer.Write("_");
                                        writer.Write(index);
                                        writer.Write("\">");
                                    }
                                    // Truncation: when MaxTextLength is not zero and the caption
                                    // is longer, only its first MaxTextLength characters are
                                    // written, followed by three dots. For example, Preferences
                                    // with a limit of 5 becomes Prefe... . A negative limit would
                                    // make Substring throw, so MaxTextLength must be zero or
                                    // positive.
                                    if (caption != null && maxTextLength != 0 && caption.Length > maxTextLength)
                                    {
                                        writer.Write(caption.Substring(0, maxTextLength));
                                        writer.Write("...");
                                    }
                                    else
                                    {
                                        writer.Write(caption);
                                    }
                                    if (!StringHelper.OxF3223478(cssClass))
                                    {
                                        writer.Write("</span>");
                                    }
                                    if (!enabled)
                                    {
                                        writer.Write("</span>");
                                    }
                                    writer.Write("</td>");
                                    // Items with a subgroup get a second cell with id prefix, Exp,
                                    // groupId_index and padding-right 5px. It holds the 10 by 10
                                    // PopupIcon image with id prefix, ExIc, groupId_index.
                                    if (subGroup != null)
                                    {
                                        writer.Write("<td unselectable=\"on\" id=\"");
                                        writer.Write(GeneratedPrefix);
                                        writer.Write("Exp");
                                        writer.Write(groupId);
                                        writer.Write("_");
                                        writer.Write(index);
                                        writer.Write("\" class=\"");
                                        writer.Write(GeneratedPrefix);
                                        writer.Write("Exp\" style=\"padding-right:5px\">");
                                        writer.Write("<img id=\"");
                                        writer.Write(GeneratedPrefix);
                                        writer.Write("ExIc");
                                        writer.Write(groupId);
                                        writer.Write("_");
                                        writer.Write(index);
                                        writer.Write("\" src=\"");
                                        writer.Write(imagePath);
                                        writer.Write(popupIcon);
                                        writer.Write("\" width=\"10\" height=\"10\" alt=\"\" border=\"0\" />");
                                        writer.Write("</td>");
                                    }
                                    // Closes the inner table. In non-Vertical modes this also
                                    // closes the cell opened after the row start; in Vertical mode
                                    // the item's own cell is closed after the style branches.
                                    writer.Write("</tr></table>");
                                    if (popupMode == PopupModeConstants.Vertical)
                                    {
                                        writer.Write("");
                                    }
                                    else
                                    {
                                        writer.Write("</td>");
                                    }
                                    // The shared counter advances only after the subgroup's number
                                    // has been handed out and written. The next subgroup, in this
                                    // loop or in a later recursive call, therefore gets the
                                    // following number, and disabled items count too.
                                    if (subGroup != null)
                                    {
                                        groupIndex += 1;
                                    }
                                }
                                else if (style == StyleConstants.Divider)
                                {
                                    // Divider branch: a cell or row with fixed hover handlers, a
                                    // colour, and an optional background and image. It takes no
                                    // values from the group or the menu.
                                    int dividerHeight = item.DividerHeight;
                                    string dividerColor = item.DividerColor;
                                    string dividerBackgroundImage = item.DividerBackgroundImage;
                                    string dividerImage = item.DividerImage;
                                    string dividerImageAlignment = item.DividerImageAlignment;
                                    // A divider writes KN as 3 under the same
                                    // positive-AccessorKeyCode rule as menu items.
                                    if (accessorKeyCode > 0)
                                    {
                                        writer.Write(" ");
                                        writer.Write(GeneratedPrefix);
                                        writer.Write("KN=\"");
                                        writer.Write("3");
                                        writer.Write("\"");
                                    }
                                    // A divider's onmouseover calls NHM with the fixed key 'space'
                                    // instead of an item key. Its onmouseout only calls T with
                                    // HideTimer. No ST, status text or user scripts are written
                                    // for dividers.
                                    writer.Write(" onmouseover=\"");
                                    if ((behaviorFlags & BehaviorConstants.MixedScript) != 0)
                                    {
                                        writer.Write("jscript:");
                                    }
                                    writer.Write(GeneratedPrefix);
                                    writer.Write("T('off');");
                                    writer.Write(GeneratedPrefix);
                                    writer.Write("NHM('space',");
                                    writer.Write(level);
                                    writer.Write(");");
                                    writer.Write("\" onmouseout=\"");
                                    if ((behaviorFlags & BehaviorConstants.MixedScript) != 0)
                                    {
                                        writer.Write("jscript:");
                                    }
                                    writer.Write(GeneratedPrefix);
                                    writer.Write("T(");
                                    writer.Write(hideTimer);
                                    writer.Write(");\"");
                                    // As with menu items, Vertical mode keeps the attributes on
                                    // the open cell, and other modes close the row start tag and
                                    // open a cell.
                                    if (popupMode == PopupModeConstants.Vertical)
                                    {
                                        writer.Write("");
                                    }
                                    else
                                    {
                                        writer.Write("><td");
                                    }
                                    // The divider cell carries unselectable, an align taken from
                                    // DividerImageAlignment when that is set, a bgcolor from
                                    // DividerColor, and an optional background image behind the
                                    // image path.
                                    writer.Write(" unselectable=\"on\"");
                                    if (!StringHelper.OxF3223478(dividerImageAlignment))
                                    {
                                        writer.Write(" align=\"");
                                        writer.Write(dividerImageAlignment);
                                        writer.Write("\"");
                                    }
                                    writer.Write(" bgcolor=\"");
                                    writer.Write(dividerColor);
                                    writer.Write("\"");
                                    if (!StringHelper.OxF3223478(dividerBackgroundImage))
                                    {
                                        writer.Write(" background=\"");
                                        writer.Write(imagePath);
                                        writer.Write(dividerBackgroundImage);
                                        writer.Write("\"");
                                    }
                                    // colspan 2, then a size attribute named by mode: width in
                                    // Vertical mode, where items sit side by side, and height
                                    // otherwise. Both take DividerHeight, so a DividerHeight of 1
                                    // in Vertical mode gives width 1.
                                    writer.Write(" colspan=\"2\" ");
                                    if (popupMode == PopupModeConstants.Vertical)
                                    {
                                        writer.Write("width");
                                    }
                                    else
                                    {
                                        writer.Write("height");
                                    }
                                    writer.Write("=\"");
                                    writer.Write(dividerHeight);
                                    writer.Write("\">");
                                    // The divider image, when set, sits inside the cell with the
                                    // image path in front. Without one the cell holds nothing but
                                    // its colour and background.
                                    if (!StringHelper.OxF3223478(dividerImage))
                                    {
                                        writer.Write("<img border=\"0\" alt=\"\" src=\"");
                                        writer.Write(imagePath);
                                        writer.Write(dividerImage);
                                        writer.Write("\" />");
                                    }
                                    if (popupMode == PopupModeConstants.Vertical)
                                    {
                                        writer.Write("");
                                    }
                                    else
                                    {
                                        writer.Write("</td>");
                                    }
                                }
                                // Closes the item's own element, the cell in Vertical mode or the
                                // row otherwise, for menu items and dividers alike.
                                if (popupMode == PopupModeConstants.Vertical)
                                {
                                    writer.Write("</td>");
                                }
                                else
                                {
                                    writer.Write("</tr>");
                                }
                            }
                            // Closes, in order, the shared row of Vertical mode, the item table,
                            // the border divs, and then the outer table and popup div opened
                            // before the loop.
                            if (popupMode == PopupModeConstants.Vertical)
                            {
                                writer.Write("</tr>");
                            }
                            writer.Write("</table>");
                            if (borderSize > 0)
                            {
                                writer.Write("</div>");
                                if (borderSize == 2)
                                {
                                    writer.Write("</div>");
                                }
                            }
                            writer.Write("</td></tr></table>");
                            writer.Write("</div>");
                            // Scrolling adds two sibling divs after the popup, with ids prefix,
                            // SU, groupId and prefix, SD, groupId and class prefix Scr. On hover
                            // each sets ScrS to 1 and calls ScrU or ScrD with the groupId and
                            // level. On leave each calls ScrMO with the groupId and 1 for the
                            // upper div or 0 for the lower one. Each holds an empty img.
                            if (scrollEnabled)
                            {
                                writer.Write("<div id=\"");
                                writer.Write(GeneratedPrefix);
                                writer.Write("SU");
                                writer.Write(groupId);
                                writer.Write("\" class=\"");
                                writer.Write(GeneratedPrefix);
                                writer.Write("Scr\" onmouseover=\"");
                                if ((behaviorFlags & BehaviorConstants.MixedScript) != 0)
                                {
                                    writer.Write("jscript:");
                                }
                                writer.Write(GeneratedPrefix);
                                writer.Write("ScrS=1;");
                                writer.Write(GeneratedPrefix);
                                writer.Write("ScrU('");
                                writer.Write(groupId);
                                writer.Write("',");
                                writer.Write(level);
                                writer.Write(");\" onmouseout=\"");
                                if ((behaviorFlags & BehaviorConstants.MixedScript) != 0)
                                {
                                    writer.Write("jscript:");
                                }
                                writer.Write(GeneratedPrefix);
                                writer.Write("ScrMO('");
                                writer.Write(groupId);
                                writer.Write("',1);\"><img /></div>");
                                writer.Write("<div id=\"");
                                writer.Write(GeneratedPrefix);
                                writer.Write("SD");
                                writer.Write(groupId);
                                writer.Write("\" class=\"");
                                writer.Write(GeneratedPrefix);
                                writer.Write("Scr\" onmouseover=\"");
                                if ((behaviorFlags & BehaviorConstants.MixedScript) != 0)
                                {
                                    writer.Write("jscript:");
                                }
                                writer.Write(GeneratedPrefix);
                                writer.Write("ScrS=1;");
                                writer.Write(GeneratedPrefix);
                                writer.Write("ScrD('");
                                writer.Write(groupId);
                                writer.Write("',");
                                writer.Write(level);
                                writer.Write(");\" onmouseout=\"");
                                if ((behaviorFlags & BehaviorConstants.MixedScript) != 0)
                                {
                                    writer.Write("jscript:");
                                }
                                writer.Write(GeneratedPrefix);
                                writer.Write("ScrMO('");
                                writer.Write(groupId);
                                writer.Write("',0);\"><img /></div>");
                            }
                            break;
                        }
                    // Op7DHTML to Op9DHTML use the popup, border and item structure of the IE
                    // template, with these differences. There are no jscript: labels, no
                    // XHTML10Transitional tweaks, no unselectable attributes and no inline-style
                    // option. The item's own mouse scripts are never dropped, and nobrdr is
                    // written as null instead of 1.
                    case GenerateConstants.Op7DHTML:
                    case GenerateConstants.Op8DHTML:
                    case GenerateConstants.Op9DHTML:
                        {
                            int hideTimer;
                            int borderSize;
                            int maxTextLength;
                            int accessorKeyCode;
                            bool scrollEnabled;
                            string menuBackgroundColor;
                            string groupBackgroundColor;
                            string menuOuterShadowColor;
                            string menuOuterHighlightColor;
                            string menuInnerShadowColor;
                            string menuInnerHighlightColor;
                            string groupOuterShadowColor;
                            string groupOuterHighlightColor;
                            string groupInnerShadowColor;
                            string groupInnerHighlightColor;
                            string innerShadowColor = null;
                            string innerHighlightColor = null;
                            string outerShadowColor = null;
                            string outerHighlightColor = null;
                            string groupSelectedColor;
                            string groupSelectedBackgroundImage;
                            string groupSelectedHighlightColor;
                            string groupSelectedShadowColor;
                            string menuSelectedHighlightColor;
                            string menuSelectedShadowColor;
                            string popupIcon;
                            string clearPixelImage;
                            string menuBackgroundImage;
                            string groupBackgroundImage;
                            string backgroundImage = null;
                            string serverImagePath;
                            string localImagePath;
                            string imagePath = null;
                            PopupModeConstants popupMode = PopupModeConstants.Vertical;
                            // Same menu-level snapshot as the IE template, without BehaviorFlags
                            // and DocType, which this case never reads.
                            menuBackgroundColor = webMenu.BackgroundColor;
                            menuOuterShadowColor = webMenu.OuterShadowColor;
                            menuOuterHighlightColor = webMenu.OuterHighlightColor;
                            menuInnerShadowColor = webMenu.InnerShadowColor;
                            menuInnerHighlightColor = webMenu.InnerHighlightColor;
                            popupIcon = webMenu.PopupIcon;
                            clearPixelImage = webMenu.ClearPixelImage;
                            menuBackgroundImage = webMenu.BackgroundImage;
                            hideTimer = webMenu.HideTimer;
                            borderSize = webMenu.BorderSize;
                            maxTextLength = webMenu.MaxTextLength;
                            serverImagePath = webMenu.ServerImagePath;
                            localImagePath = webMenu.LocalImagePath;
                            popupMode = webMenu.PopupMode;
                            scrollEnabled = webMenu.ScrollEnabled;
                            menuSelectedHighlightColor = webMenu.SelectedHighlightColor;
                            menuSelectedShadowColor = webMenu.SelectedShadowColor;
                            accessorKeyCode = webMenu.AccessorKeyCode;
                            groupBackgroundColor = menuGroup.BackgroundColor;
                            groupOuterShadowColor = menuGroup.OuterShadowColor;
                            groupOuterHighlightColor = menuGroup.OuterHighlightColor;
                            groupInnerShadowColor = menuGroup.InnerShadowColor;
                            groupInnerHighlightColor = menuGroup.InnerHighlightColor;
                            groupSelectedColor = menuGroup.SelectedColor;
                            groupSelectedHighlightColor = menuGroup.SelectedHighlightColor;
                            groupSelectedShadowColor = menuGroup.SelectedShadowColor;
                            groupBackgroundImage = menuGroup.BackgroundImage;
                            groupSelectedBackgroundImage = menuGroup.SelectedBackgroundImage;
                            // Same image folder choice as the IE template: the local path when
                            // OxC07FBF00 is true and Ox675A4440 is false, the server path
                            // otherwise, with no fallback from one to the other.
                            if (webMenu.OxC07FBF00() && (!webMenu.Ox675A4440()))
                            {
                                if (!StringHelper.OxF3223478(localImagePath))
                                {
                                    imagePath = localImagePath;
                                }
                            }
                            else if (!StringHelper.OxF3223478(serverImagePath))
                            {
                                imagePath = serverImagePath;
                            }
                            // Border colours take the group value when it is set and not
                            // inherited, else the menu value. The popup background image is the
                            // menu's, overridden by the group's.
                            if (!StringHelper.OxF3223478(groupOuterShadowColor) && groupOuterShadowColor.ToLower() != "inherited")
                            {
                                outerShadowColor = groupOuterShadowColor;
                            }
                            else
                            {
                                outerShadowColor = menuOuterShadowColor;
                            }
                            if (!StringHelper.OxF3223478(groupOuterHighlightColor) && groupOuterHighlightColor.ToLower() != "inherited")
                            {
                                outerHighlightColor = groupOuterHighlightColor;
                            }
                            else
                            {
                                outerHighlightColor = menuOuterHighlightColor;
                            }
                            if (!StringHelper.OxF3223478(groupInnerShadowColor) && groupInnerShadowColor.ToLower() != "inherited")
                            {
                                innerShadowColor = groupInnerShadowColor;
                            }
                            else
                            {
                                innerShadowColor = menuInnerShadowColor;
                            }
                            if (!StringHelper.OxF3223478(groupInnerHighlightColor) && groupInnerHighlightColor.ToLower() != "inherited")
                            {
                                innerHighlightColor = groupInnerHighlightColor;
                            }
                            else
                            {
                                innerHighlightColor = menuInnerHighlightColor;
                            }
                            if (!StringHelper.OxF3223478(menuBackgroundImage))
                            {
                                backgroundImage = menuBackgroundImage;
                            }
                            if (!StringHelper.OxF3223478(groupBackgroundImage) && groupBackgroundImage.ToLower() != "inherited")
                            {
                                backgroundImage = groupBackgroundImage;
                            }
                            // Popup div with id prefix, Pop, groupId and class prefix PB.
                            // onselectstart is written without any label, and no off-screen inline
                            // style is added in this case.
                            writer.Write("<div id=\"");
                            writer.Write(GeneratedPrefix);
                            writer.Write("Pop");
                            writer.Write(groupId);
                            writer.Write("\" class=\"");
                            writer.Write(GeneratedPrefix);
                            writer.Write("PB\" onselectstart=\"");
                            writer.Write("return false;\"");
                            // Only popups with a parent item get this handler. It calls HiI with
                            // the parent key and level minus 1, so a child of item 0 in group 1 at
                            // level 1 gets HiI('1_0',0).
                            if (!StringHelper.OxF3223478(parentGroupId))
                            {
                                writer.Write(" onmouseover=\"");
                                writer.Write(GeneratedPrefix);
                                writer.Write("HiI('");
                                writer.Write(parentGroupId);
                                writer.Write("_");
                                writer.Write(parentItemIndex);
                                writer.Write("',");
                                writer.Write(level - 1);
                                writer.Write(");\"");
                            }
                            writer.Write(">");
                            writer.Write("<table");
                            // The outer table takes the popup-level background image. The border
                            // divs follow BorderSize with the same pairing of opening and closing
                            // writes as the IE template.
                            if (!StringHelper.OxF3223478(backgroundImage))
                            {
                                writer.Write(" background=\"");
                                writer.Write(imagePath);
                                writer.Write(backgroundImage);
                                writer.Write("\"");
                            }
                            writer.Write(" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">");
                            writer.Write("<tr>");
                            writer.Write("<td>");
                            if (borderSize > 0)
                            {
                                if (borderSize == 2)
                                {
                                    writer.Write("<div");
                                    writer.Write(" style=\"border-style:solid; border-width: 1px; border-color:");
                                    writer.Write(outerHighlightColor);
                                    writer.Write(" ");
                                    writer.Write(outerShadowColor);
                                    writer.Write(" ");
                                    writer.Write(outerShadowColor);
                                    writer.Write(" ");
                                    writer.Write(outerHighlightColor);
                                    writer.Write("\">");
                                }
                                else
                                {
                                    // With a single border div, the outer colours also become the
                                    // inner ones, so the one div drawn uses the outer pair.
                                    innerHighlightColor = outerHighlightColor;
                                    innerShadowColor = outerShadowColor;
                                }
                                writer.Write("<div");
                                writer.Write(" style=\"border-style:solid; border-width: 1px; border-color:");
                                writer.Write(innerHighlightColor);
                                writer.Write(" ");
                                writer.Write(innerShadowColor);
                                writer.Write(" ");
                                writer.Write(innerShadowColor);
                                writer.Write(" ");
                                writer.Write(innerHighlightColor);
                                writer.Write("\">");
                            }
                            // Vertical mode again puts every item in one shared row, and other
                            // modes give each item a row of its own.
                            writer.Write("<table border=\"0\" cellpadding=\"0\" cellspacing=\"0\">");
                            if (popupMode == PopupModeConstants.Vertical)
                            {
                                writer.Write("<tr>");
                            }
                            // Per-item loop: reads the item's settings, resolves its colours and
                            // images, then writes a menu item or a divider. Item ids use
                            // groupId_index throughout.
                            for (int index = 0; index < count; index++)
                            {
                                Item item = items[index];
                                StyleConstants style;
                                int iconPaddingRight;
                                int iconWidth;
                                int iconHeight;
                                bool enabled;
                                string caption;
                                string itemBackgroundColor;
                                string backgroundColor = null;
                                string itemSelectedColor;
                                string selectedColor = null;
                                string itemBackgroundImage;
                                string url;
                                string clientScript;
                                string statusBar;
                                string onMouseOver;
                                string onMouseOut;
                                string cssClass;
                                string iconImage;
                                string selectedIconImage;
                                string disabledIconImage;
                                string itemSelectedHighlightColor;
                                string itemSelectedShadowColor;
                                string selectedHighlightColor = null;
                                string selectedShadowColor = null;
                                string itemSelectedBackgroundImage;
                                string selectedBackgroundImage = null;
                                statusBar = item.StatusBar;
                                cssClass = item.CssClass;
                                iconImage = item.IconImage;
                                iconPaddingRight = item.IconPaddingRight;
                                iconWidth = item.IconWidth;
                                iconHeight = item.IconHeight;
                                selectedIconImage = item.SelectedIconImage;
                                disabledIconImage = item.DisabledIconImage;
                                enabled = item.Enabled;
                                style = item.Style;
                                caption = item.Caption;
                                itemBackgroundColor = item.BackgroundColor;
                                itemSelectedColor = item.SelectedColor;
                                itemBackgroundImage = item.BackgroundImage;
                                itemSelectedHighlightColor = item.SelectedHighlightColor;
                                itemSelectedShadowColor = item.SelectedShadowColor;
                                itemSelectedBackgroundImage = item.SelectedBackgroundImage;
                                // Under OxC07FBF00, the URL becomes # and the client script
                                // becomes empty, as in the IE template.
                                if (!webMenu.OxC07FBF00())
                                {
                                    url = item.URL;
                                }
                                else
                                {
                                    url = "#";
                                }
                                if (!webMenu.OxC07FBF00())
                                {
                                    clientScript = item.OxD4377AAB();
                                }
                                else
                                {
                                    clientScript = "";
                                }
                                // This case always takes the item's own mouse-over and mouse-out
                                // scripts, whatever OxC07FBF00 and Ox675A4440 return.
                                onMouseOver = item.OnMouseOver;
                                onMouseOut = item.OnMouseOut;
                                // Background colour: item, else group, else menu. Each step is
                                // skipped only when its value defers.
                                if (StringHelper.OxF3223478(itemBackgroundColor) || itemBackgroundColor.ToLower() != "inherited")
                                {
                                    backgroundColor = itemBackgroundColor;
                                }
                                else if (StringHelper.OxF3223478(groupBackgroundColor) || groupBackgroundColor.ToLower() != "inherited")
                                {
                                    backgroundColor = groupBackgroundColor;
                                }
                                else
                                {
                                    backgroundColor = menuBackgroundColor;
                                }
                                // The selected colour has no menu step and stays null when both
                                // the item and the group defer.
                                if (StringHelper.OxF3223478(itemSelectedColor) || itemSelectedColor.ToLower() != "inherited")
                                {
                                    selectedColor = itemSelectedColor;
                                }
                                else if (StringHelper.OxF3223478(groupSelectedColor) || groupSelectedColor.ToLower() != "inherited")
                                {
                                    selectedColor = groupSelectedColor;
                                }
                                // backgroundImage is again the popup-level variable. An item whose
                                // item and group images both defer keeps the previous item's value
                                // for its bg attribute.
                                if (StringHelper.OxF3223478(itemBackgroundImage) || itemBackgroundImage.ToLower() != "inherited")
                                {
                                    backgroundImage = itemBackgroundImage;
                                }
                                else if (StringHelper.OxF3223478(groupBackgroundImage) || groupBackgroundImage.ToLower() != "inherited")
                                {
                                    backgroundImage = groupBackgroundImage;
                                }
                                // The selected background image resolves item, then group, and is
                                // null when both defer.
                                if (StringHelper.OxF3223478(itemSelectedBackgroundImage) || itemSelectedBackgroundImage.ToLower() != "inherited")
                                {
                                    selectedBackgroundImage = itemSelectedBackgroundImage;
                                }
                                else if (StringHelper.OxF3223478(groupSelectedBackgroundImage) || groupSelectedBackgroundImage.ToLower() != "inherited")
                                {
                                    selectedBackgroundImage = groupSelectedBackgroundImage;
                                }
                                // Selected highlight and shadow colours: the item value, else the
                                // group value, each only when it is set and not inherited, null
                                // otherwise.
                                if (!StringHelper.OxF3223478(itemSelectedHighlightColor) && itemSelectedHighlightColor.ToLower() != "inherited")
                                {
                                    selectedHighlightColor = itemSelectedHighlightColor;
                                }
                                else if (!StringHelper.OxF3223478(groupSelectedHighlightColor) && groupSelectedHighlightColor.ToLower() != "inherited")
                                {
                                    selectedHighlightColor = groupSelectedHighlightColor;
                                }
                                if (!StringHelper.OxF3223478(itemSelectedShadowColor) && itemSelectedShadowColor.ToLower() != "inherited")
                                {
                                    selectedShadowColor = itemSelectedShadowColor;
                                }
                                else if (!StringHelper.OxF3223478(groupSelectedShadowColor) && groupSelectedShadowColor.ToLower() != "inherited")
                                {
                                    selectedShadowColor = groupSelectedShadowColor;
                                }
                                // A disabled item swaps in DisabledIconImage when that image is
                                // set.
                                if ((!enabled) && (!StringHelper.OxF3223478(disabledIconImage)))
                                {
                                    iconImage = disabledIconImage;
                                }
                                // Opens a cell in Vertical mode or a row otherwise, leaving the
                                // start tag open for the attributes that follow.
                                if (popupMode == PopupModeConstants.Vertical)
                                {
                                    writer.Write("<td");
                                }
                                else
                                {
                                    writer.Write("<tr");
                                }
                                // Menu item: the subgroup, if any, is numbered from groupIndex
                                // before any attribute is written, and the counter advances only
                                // after the item's markup is complete.
                                if (style == StyleConstants.MenuItem)
                                {
                                    Group subGroup = item.Group;
                                    if (subGroup != null)
                                    {
                                        subGroup.OxCC34BAA7(groupIndex.ToString());
                                    }
                                    // KN is 0 for enabled items and 1 for disabled ones, written
                                    // only when AccessorKeyCode is positive.
                                    if (accessorKeyCode > 0)
                                    {
                                        writer.Write(" ");
                                        writer.Write(GeneratedPrefix);
                                        writer.Write("KN=\"");
                                        if (enabled)
                                        {
                                            writer.Write("0");
                                        }
                                        else
                                        {
                                            writer.Write("1");
                                        }
                                        writer.Write("\"");
                                    }
                                    // The hover handler has the same call order as the IE
                                    // template, T('off'), then HiI or NHM with the key and level,
                                    // but never a jscript: label. Enabled item 1 of group 6 at
                                    // level 2 gives wmT('off');wmHiI('6_1',2); with prefix wm.
                                    writer.Write(" onmouseover=\"");
                                    writer.Write(GeneratedPrefix);
                                    writer.Write("T('off');");
                                    if (enabled)
                                    {
                                        writer.Write(GeneratedPrefix);
                                        writer.Write("HiI('");
                                        writer.Write(groupId);
                                        writer.Write("_");
                                        writer.Write(index);
                                        writer.Write("',");
                                        writer.Write(level);
                                        writer.Write(");");
                                    }
                                    else
                                    {
                                        writer.Write(GeneratedPrefix);
                                        writer.Write("NHM('");
                                        writer.Write(groupId);
                                        writer.Write("_");
                                        writer.Write(index);
                                        writer.Write("',");
                                        writer.Write(level);
                                        writer.Write(");");
                                    }
                                    // ST gets the level, plus groupIndex and the item key only for
                                    // an enabled item with a subgroup, such as ST(2,9,'6_1') when
                                    // groupIndex is 9.
                                    writer.Write(GeneratedPrefix);
                                    writer.Write("ST(");
                                    writer.Write(level);
                                    if (subGroup != null)
                                    {
                                        if (enabled)
                                        {
                                            writer.Write(",");
                                            writer.Write(groupIndex);
                                            writer.Write(",'");
                                            writer.Write(groupId);
                                            writer.Write("_");
                                            writer.Write(index);
                                            writer.Write("'");
                                        }
                                    }
                                    writer.Write(")");
                                    // The status text is set on hover and cleared on mouse-out,
                                    // but only when it is set. The item's own scripts follow the
                                    // generated calls after a semicolon.
                                    if (!StringHelper.OxF3223478(statusBar))
                                    {
                                        writer.Write(";status='");
                                        writer.Write(statusBar);
                                        writer.Write("'");
                                    }
                                    if (!StringHelper.OxF3223478(onMouseOver))
                                    {
                                        writer.Write(";");
                                        writer.Write(onMouseOver);
                                    }
                                    writer.Write(";");
                                    // onmouseout calls T with HideTimer and ST with no arguments,
                                    // clears status if a status text was set, and then runs the
                                    // item's own mouse-out script.
                                    writer.Write("\" onmouseout=\"");
                                    writer.Write(GeneratedPrefix);
                                    writer.Write("T(");
                                    writer.Write(hideTimer);
                                    writer.Write(")");
                                    writer.Write(";");
                                    writer.Write(GeneratedPrefix);
                                    writer.Write("ST()");
                                    if (!StringHelper.OxF3223478(statusBar))
                                    {
                                        writer.Write(";status=''");
                                    }
                                    if (!StringHelper.OxF3223478(onMouseOut))
                                    {
                                        writer.Write(";");
                                        writer.Write(onMouseOut);
                                    }
                                    writer.Write(";\"");
                                    // Enabled items only. Client script takes precedence over the
                                    // URL, and when neither is set no onClick is written.
                                    if (enabled)
                                    {
                                        if (!StringHelper.OxF3223478(clientScript))
                                        {
                                            // The client-script form runs HP(0), declares Icon
                                            // and, when a selected icon is set, IconHover through
                                            // document.all using the Ico and IcoOn ids, and then
                                            // runs the client script.
                                            writer.Write(" onClick=\"");
                                            writer.Write(GeneratedPrefix);
                                            writer.Write("HP(0);");
                                            if (!StringHelper.OxF3223478(iconImage))
                                            {
                                                writer.Write("var Icon=");
                                                writer.Write("document.all['");
                                                writer.Write(GeneratedPrefix);
                                                writer.Write("Ico");
                                                writer.Write(groupId);
                                                writer.Write("_");
                                                writer.Write(index);
                                                writer.Write("'];");
                                                if (!StringHelper.OxF3223478(selectedIconImage))
                                                {
                                                    writer.Write("var IconHover=");
                                                    writer.Write("document.all['");
                                                    writer.Write(GeneratedPrefix);
                                                    writer.Write("IcoOn");
                                                    writer.Write(groupId);
                                                    writer.Write("_");
                                                    writer.Write(index);
                                                    writer.Write("'];");
                                                }
                                            }
                                            writer.Write(clientScript);
                                            writer.Write(";\"");
                                        }
                                        else if (!StringHelper.OxF3223478(url))
                                        {
                                            // The URL form runs HP(0) and sets location.href to
                                            // the URL inside single quotes.
                                            writer.Write(" onClick=\"");
                                            writer.Write(GeneratedPrefix);
                                            writer.Write("HP(0);location.href='");
                                            writer.Write(url);
                                            writer.Write("';\"");
                                        }
                                    }
                                    // The empty write leaves Vertical mode on the open cell. Other
                                    // modes close the row start tag and open the cell that
                                    // receives the CBr id.
                                    if (popupMode == PopupModeConstants.Vertical)
                                    {
                                        writer.Write("");
                                    }
                                    else
                                    {
                                        writer.Write("><td");
                                    }
                                    // The cell's start tag is built as a quote chain. Every
                                    // optional attribute closes the value before it, and the write
                                    // that opens the inner table closes the last one.
                                    writer.Write(" id=\"");
                                    writer.Write(GeneratedPrefix);
                                    writer.Write("CBr");
                                    writer.Write(groupId);
                                    writer.Write("_");
                                    writer.Write(index);
                                    writer.Write("\"");
                                    writer.Write(" class=\"");
                                    writer.Write(GeneratedPrefix);
                                    writer.Write("IC\" bgcolor=\"");
                                    writer.Write(backgroundColor);
                                    // The background attribute takes only the item's own image
                                    // when it is set and not inherited, with no group or
                                    // carried-over value.
                                    if (!StringHelper.OxF3223478(itemBackgroundImage) && itemBackgroundImage.ToLower() != "inherited")
                                    {
                                        writer.Write("\" background=\"");
                                        writer.Write(imagePath);
                                        writer.Write(itemBackgroundImage);
                                    }
                                    // bg is written whenever the item or the group has its own
                                    // image. It carries the resolved, possibly carried-over
                                    // backgroundImage behind the image path, or stays empty when
                                    // that image is not set.
                                    if ((!StringHelper.OxF3223478(itemBackgroundImage) && itemBackgroundImage.ToLower() != "inherited") || (!StringHelper.OxF3223478(groupBackgroundImage) && groupBackgroundImage.ToLower() != "inherited"))
                                    {
                                        writer.Write("\" ");
                                        writer.Write(GeneratedPrefix);
                                        writer.Write("bg=\"");
                                        if (!StringHelper.OxF3223478(backgroundImage))
                                        {
                                            writer.Write(imagePath);
                                            writer.Write(backgroundImage);
                                        }
                                    }
                                    // SB is written unless both selected images defer, holding the
                                    // resolved selected image behind the image path when that
                                    // image is set.
                                    if (StringHelper.OxF3223478(itemSelectedBackgroundImage) || itemSelectedBackgroundImage.ToLower() != "inherited" || StringHelper.OxF3223478(groupSelectedBackgroundImage) || groupSelectedBackgroundImage.ToLower() != "inherited")
                                    {
                                        writer.Write("\" ");
                                        writer.Write(GeneratedPrefix);
                                        writer.Write("SB=\"");
                                        if (!StringHelper.OxF3223478(selectedBackgroundImage))
                                        {
                                            writer.Write(imagePath);
                                            writer.Write(selectedBackgroundImage);
                                        }
                                    }
                                    // The same nobrdr tests as the IE template apply, but the
                                    // attribute value written here is the text null instead of 1.
                                    if (!StringHelper.OxF3223478(menuSelectedHighlightColor) || !StringHelper.OxF3223478(menuSelectedShadowColor))
                                    {
                                        if (StringHelper.OxF3223478(groupSelectedHighlightColor) && StringHelper.OxF3223478(groupSelectedShadowColor)
                                            && (StringHelper.OxF3223478(itemSelectedHighlightColor) || itemSelectedHighlightColor.ToLower() == "inherited")
                                            && (StringHelper.OxF3223478(itemSelectedShadowColor) || itemSelectedShadowColor.ToLower() == "inherited"))
                                        {
                                            writer.Write("\" ");
                                            writer.Write(GeneratedPrefix);
                                            writer.Write("nobrdr=\"null");
                                        }
                                        else if (StringHelper.OxF3223478(itemSelectedHighlightColor) && StringHelper.OxF3223478(itemSelectedShadowColor))
                                        {
                                            writer.Write("\" ");
                                            writer.Write(GeneratedPrefix);
                                            writer.Write("nobrdr=\"null");
                                        }
                                        // The per-item border-color style uses the order
                                        // highlight, shadow, shadow, highlight, with a blank in
                                        // each slot whose colour is not set.
                                        if (!StringHelper.OxF3223478(selectedHighlightColor) || !StringHelper.OxF3223478(selectedShadowColor))
                                        {
                                            writer.Write("\" style=\"border-color:");
                                            if (!StringHelper.OxF3223478(selectedHighlightColor))
                                            {
                                                writer.Write(selectedHighlightColor);
                                            }
                                            writer.Write(" ");
                                            if (!StringHelper.OxF3223478(selectedShadowColor))
                                            {
                                                writer.Write(selectedShadowColor);
                                            }
                                            writer.Write(" ");
                                            if (!StringHelper.OxF3223478(selectedShadowColor))
                                            {
                                                writer.Write(selectedShadowColor);
                                            }
                                            writer.Write(" ");
                                            if (!StringHelper.OxF3223478(selectedHighlightColor))
                                            {
                                                writer.Write(selectedHighlightColor);
                                            }
                                        }
                                    }
                                    // The caption cell has no unselectable attribute; its id is
                                    // prefix, Itm, groupId_index.
                                    writer.Write("\"><table width=\"100%\" cellspacing=\"0\" cellpadding=\"0\" border=\"0\"><tr>");
                                    writer.Write("<td width=\"100%\" ");
                                    writer.Write("nowrap=\"nowrap\" id=\"");
                                    writer.Write(GeneratedPrefix);
                                    writer.Write("Itm");
                                    writer.Write(groupId);
                                    writer.Write("_");
                                    writer.Write(index);
                                    writer.Write("\"");
                                    // SC is written only when a selected colour was resolved, so
                                    // its value is never null.
                                    if (StringHelper.OxF3223478(itemSelectedColor) || itemSelectedColor.ToLower() != "inherited" || StringHelper.OxF3223478(groupSelectedColor) || groupSelectedColor.ToLower() != "inherited")
                                    {
                                        writer.Write(" ");
                                        writer.Write(GeneratedPrefix);
                                        writer.Write("SC=\"");
                                        writer.Write(selectedColor);
                                        writer.Write("\"");
                                    }
                                    // USC is written unless both background colours defer. It
                                    // holds the resolved colour, or transparent when that colour
                                    // is not set.
                                    if (StringHelper.OxF3223478(itemBackgroundColor) || itemBackgroundColor.ToLower() != "inherited" || StringHelper.OxF3223478(groupBackgroundColor) || groupBackgroundColor.ToLower() != "inherited")
                                    {
                                        writer.Write(" ");
                                        writer.Write(GeneratedPrefix);
                                        writer.Write("USC=\"");
                                        if (StringHelper.OxF3223478(backgroundColor))
                                        {
                                            writer.Write("transparent");
                                        }
                                        else
                                        {
                                            writer.Write(backgroundColor);
                                        }
                                        writer.Write("\"");
                                    }
                                    // This case always uses the prefixed Itm class; there is no
                                    // inline-style alternative.
                                    writer.Write(" class=\"");
                                    writer.Write(GeneratedPrefix);
                                    writer.Write("Itm\"");
                                    writer.Write(">");
                                    // The icon span holds the normal icon, the hidden selected
                                    // icon and the clear-pixel spacer, all aligned absmiddle
                                    // whatever the DocType.
                                    if (!StringHelper.OxF3223478(iconImage))
                                    {
                                        writer.Write("<span>");
                                        writer.Write("<img align=\"absmiddle\" id=\"");
                                        writer.Write(GeneratedPrefix);
                                        writer.Write("Ico");
                                        writer.Write(groupId);
                                        writer.Write("_");
                                        writer.Write(index);
                                        writer.Write("\" src=\"");
                                        writer.Write(imagePath);
                                        writer.Write(iconImage);
                                        writer.Write("\" alt=\"\" border=\"0\"");
                                        if (iconHeight > 0)
                                        {
                                            writer.Write(" height=\"");
                                            writer.Write(iconHeight);
                                            writer.Write("\"");
                                        }
                                        if (iconWidth > 0)
                                        {
                                            writer.Write(" width=\"");
                                            writer.Write(iconWidth);
                                            writer.Write("\"");
                                        }
                                        writer.Write(" />");
                                        if (!StringHelper.OxF3223478(selectedIconImage))
                                        {
                                            writer.Write("<img id=\"");
                                            writer.Write(GeneratedPrefix);
                                            writer.Write("IcoOn");
                                            writer.Write(groupId);
                                            writer.Write("_");
                                            writer.Write(index);
                                            writer.Write("\" style=\"display:none\" align=\"absmiddle\" src=\"");
                                            writer.Write(imagePath);
                                            writer.Write(selectedIconImage);
                                            writer.Write("\" alt=\"\" border=\"0\"");
                                            if (iconHeight > 0)
                                            {
                                                writer.Write(" height=\"");
                                                writer.Write(iconHeight);
                                                writer.Write("\"");
                                            }
                                            if (iconWidth > 0)
                                            {
                                                writer.Write(" width=\"");
                                                writer.Write(iconWidth);
                                                writer.Write("\"");
                                            }
                                            writer.Write(" />");
                                        }
                                        // The spacer is ClearPixelImage behind the image path, 1
                                        // pixel high and IconPaddingRight pixels wide, written
                                        // only for a positive padding.
                                        if (iconPaddingRight > 0)
                                        {
                                            writer.Write("<img align=\"absmiddle\" alt=\"\" border=\"0\" height=\"1\" width=\"");
                                            writer.Write(iconPaddingRight);
                                            writer.Write("\" src=\"");
                                            writer.Write(imagePath);
                                            writer.Write(clearPixelImage);
                                            writer.Write("\" />");
                                        }
                                        writer.Write("</span>");
                                    }
                                    // The Dis span sits outside and the CssClass span inside, and
                                    // they are closed in reverse order around the caption.
                                    if (!enabled)
                                    {
                                        writer.Write("<span class=\"");
                                        writer.Write(GeneratedPrefix);
                                        writer.Write("Dis\">");
                                    }
                                    if (!StringHelper.OxF3223478(cssClass))
                                    {
                                        writer.Write("<span class=\"");
                                        writer.Write(cssClass);
                                        writer.Write("\" id=\"");
                                        writer.Write(GeneratedPrefix);
                                        writer.Write("CC");
                                        writer.Write(groupId);
                                        writer.Write("_");
                                        writer.Write(index);
                                        writer.Write("\">");
                                    }
                                    // Same truncation as the IE template: the first MaxTextLength
                                    // characters plus three dots when the caption is longer and
                                    // the limit is not zero, so a 10-character caption with a
                                    // limit of 8 loses its last 2.
                                    if (caption != null && maxTextLength != 0 && caption.Length > maxTextLength)
                                    {
                                        writer.Write(caption.Substring(0, maxTextLength));
                                        writer.Write("...");
                                    }
                                    else
                                    {
                                        writer.Write(caption);
                                    }
                                    if (!StringHelper.OxF3223478(cssClass))
                                    {
                                        writer.Write("</span>");
                                    }
                                    if (!enabled)
                                    {
                                        writer.Write("</span>");
                                    }
                                    writer.Write("</td>");
                                    // Items with a subgroup get the expander cell with the Exp and
                                    // ExIc ids and the 10 by 10 PopupIcon, without unselectable.
                                    if (subGroup != null)
                                    {
                                        writer.Write("<td id=\"");
                                        writer.Write(GeneratedPrefix);
                                        writer.Write("Exp");
                                        writer.Write(groupId);
                                        writer.Write("_");
                                        writer.Write(index);
                                        writer.Write("\" class=\"");
                                        writer.Write(GeneratedPrefix);
                                        writer.Write("Exp\" style=\"padding-right:5px\">");
                                        writer.Write("<img id=\"");
                                        writer.Write(GeneratedPrefix);
                                        writer.Write("ExIc");
                                        writer.Write(groupId);
                                        writer.Write("_");
                                        writer.Write(index);
                                        writer.Write("\" src=\"");
                                        writer.Write(imagePath);
                                        writer.Write(popupIcon);
                                        writer.Write("\" width=\"10\" height=\"10\" alt=\"\" border=\"0\" />");
                                        writer.Write("</td>");
                                    }
                                    writer.Write("</tr></table>");
                                    if (popupMode == PopupModeConstants.Vertical)
                                    {
                                        writer.Write("");
                                    }
                                    else
                                    {
                                        writer.Write("</td>");
                                    }
                                    // The counter advances once for each menu item that has a
                                    // subgroup, enabled or not, matching the number handed out
                                    // when the item started.
                                    if (subGroup != null)
                                    {
                                        groupIndex += 1;
                                    }
                                }
                                else if (style == StyleConstants.Divider)
                                {
                                    // Divider: KN 3 when AccessorKeyCode is positive, NHM('space',
                                    // level) on hover, and T with HideTimer on leave. There is no
                                    // jscript: label and no unselectable attribute.
                                    int dividerHeight = item.DividerHeight;
                                    string dividerColor = item.DividerColor;
                                    string dividerBackgroundImage = item.DividerBackgroundImage;
                                    string dividerImage = item.DividerImage;
                                    string dividerImageAlignment = item.DividerImageAlignment;
                                    if (accessorKeyCode > 0)
                                    {
                                        writer.Write(" ");
                                        writer.Write(GeneratedPrefix);
                                        writer.Write("KN=\"");
                                        writer.Write("3");
                                        writer.Write("\"");
                                    }
                                    writer.Write(" onmouseover=\"");
                                    writer.Write(GeneratedPrefix);
                                    writer.Write("T('off');");
                                    writer.Write(GeneratedPrefix);
                                    writer.Write("NHM('space',");
                                    writer.Write(level);
                                    writer.Write(");");
                                    writer.Write("\" onmouseout=\"");
                                    writer.Write(GeneratedPrefix);
                                    writer.Write("T(");
                                    writer.Write(hideTimer);
                                    writer.Write(");\"");
                                    if (popupMode == PopupModeConstants.Vertical)
                                    {
                                        writer.Write("");
                                    }
                                    else
                                    {
                                        writer.Write("><td");
                                    }
                                    // The divider cell takes an optional align, DividerColor as
                                    // bgcolor, and an optional background image behind the image
                                    // path.
                                    if (!StringHelper.OxF3223478(dividerImageAlignment))
                                    {
                                        writer.Write(" align=\"");
                                        writer.Write(dividerImageAlignment);
                                        writer.Write("\"");
                                    }
                                    writer.Write(" bgcolor=\"");
                                    writer.Write(dividerColor);
                                    writer.Write("\"");
                                    if (!StringHelper.OxF3223478(dividerBackgroundImage))
                                    {
                                        writer.Write(" background=\"");
                                        writer.Write(imagePath);
                                        writer.Write(dividerBackgroundImage);
                                        writer.Write("\"");
                                    }
                                    // colspan 2, plus a width attribute in Vertical mode or a
                                    // height attribute otherwise, set to DividerHeight.
                                    writer.Write(" colspan=\"2\" ");
                                    if (popupMode == PopupModeConstants.Vertical)
                                    {
                                        writer.Write("width");
                                    }
                                    else
                                    {
                                        writer.Write("height");
                                    }
                                    writer.Write("=\"");
                                    writer.Write(dividerHeight);
                                    writer.Write("\">");
                                    // border=0 is written unquoted here. The image URL is the
                                    // image path followed by DividerImage.
                                    if (!StringHelper.OxF3223478(dividerImage))
                                    {
                                        writer.Write("<img border=0 alt=\"\" src=\"");
                                        writer.Write(imagePath);
                                        writer.Write(dividerImage);
                                        writer.Write("\" />");
                                    }
                                    if (popupMode == PopupModeConstants.Vertical)
                                    {
                                        writer.Write("");
                                    }
                                    else
                                    {
                                        writer.Write("</td>");
                                    }
                                }
                                // Each item closes with its cell in Vertical mode or its row
                                // otherwise.
                                if (popupMode == PopupModeConstants.Vertical)
                                {
                                    writer.Write("</td>");
                                }
                                else
                                {
                                    writer.Write("</tr>");
                                }
                            }
                            // After the loop, the shared row of Vertical mode, the item table, the
                            // border divs, and then the outer table and popup div are closed in
                            // the reverse of their opening order.
                            if (popupMode == PopupModeConstants.Vertical)
                            {
                                writer.Write("</tr>");
                            }
                            writer.Write("</table>");
                            if (borderSize > 0)
                            {
                                writer.Write("</div>");
                                if (borderSize == 2)
                                {
                                    writer.Write("</div>");
                                }
                            }
                            writer.Write("</td></tr></table>");
                            writer.Write("</div>");
                            // The scroll divs SU and SD have the same handler text as the IE
                            // template, without the jscript: labels.
                            if (scrollEnabled)
                            {
                                writer.Write("<div id=\"");
                                writer.Write(GeneratedPrefix);
                                writer.Write("SU");
                                writer.Write(groupId);
                                writer.Write("\" class=\"");
                                writer.Write(GeneratedPrefix);
                                writer.Write("Scr\" onmouseover=\"");
                                writer.Write(GeneratedPrefix);
                                writer.Write("ScrS=1;");
                                writer.Write(GeneratedPrefix);
                                writer.Write("ScrU('");
                                writer.Write(groupId);
                                writer.Write("',");
                                writer.Write(level);
                                writer.Write(");\" onmouseout=\"");
                                writer.Write(GeneratedPrefix);
                                writer.Write("ScrMO('");
                                writer.Write(groupId);
                                writer.Write("',1);\"><img /></div>");
                                writer.Write("<div id=\"");
                                writer.Write(GeneratedPrefix);
                                writer.Write("SD");
                                writer.Write(groupId);
                                writer.Write("\" class=\"");
                                writer.Write(GeneratedPrefix);
                                writer.Write("Scr\" onmouseover=\"");
                                writer.Write(GeneratedPrefix);
                                writer.Write("ScrS=1;");
                                writer.Write(GeneratedPrefix);
                                writer.Write("ScrD('");
                                writer.Write(groupId);
                                writer.Write("',");
                                writer.Write(level);
                                writer.Write(");\" onmouseout=\"");
                                writer.Write(GeneratedPrefix);
                                writer.Write("ScrMO('");
                                writer.Write(groupId);
                                writer.Write("',0);\"><img /></div>");
                            }
                            break;
                        }
                    // NN4DHTML writes layer elements instead of tables and divs: one hidden popup
                    // layer, and for each menu item three sibling layers. One shows normal
                    // colours, one is hidden and shows selected colours, and the last carries the
                    // mouse handlers and the click anchor. No border size, popup mode, accessor
                    // key or selected border colour is read in this case.
                    case GenerateConstants.NN4DHTML:
                        {
                            int hideTimer;
                            int maxTextLength;
                            bool scrollEnabled;
                            string menuBackgroundColor;
                            string groupBackgroundColor;
                            string backgroundColor = null;
                            string menuSelectedColor;
                            string groupSelectedColor;
                            string selectedColor = null;
                            string popupIcon;
                            string selectedPopupIcon;
                            string menuBackgroundImage;
                            string groupBackgroundImage;
                            string backgroundImage = null;
                            string serverImagePath;
                            string localImagePath;
                            string imagePath = null;
                            // Only the settings this template uses are read. The menu's
                            // SelectedColor and SelectedBackgroundImage serve as the last step of
                            // the selected chains here, and SelectedPopupIcon marks subgroups in
                            // the selected layer.
                            hideTimer = webMenu.HideTimer;
                            maxTextLength = webMenu.MaxTextLength;
                            menuBackgroundColor = webMenu.BackgroundColor;
                            menuSelectedColor = webMenu.SelectedColor;
                            popupIcon = webMenu.PopupIcon;
                            selectedPopupIcon = webMenu.SelectedPopupIcon;
                            menuBackgroundImage = webMenu.BackgroundImage;
                            serverImagePath = webMenu.ServerImagePath;
                            localImagePath = webMenu.LocalImagePath;
                            scrollEnabled = webMenu.ScrollEnabled;
                            // The enabled scroll-up and scroll-down images fill the image layers
                            // that follow the SU and SD scroll layers.
                            string scrollUpEnabledImage = webMenu.ScrollUpEnabledImage;
                            string scrollDownEnabledImage = webMenu.ScrollDownEnabledImage;
                            string groupSelectedBackgroundImage;
                            string menuSelectedBackgroundImage = webMenu.SelectedBackgroundImage;
                            groupBackgroundColor = menuGroup.BackgroundColor;
                            groupSelectedColor = menuGroup.SelectedColor;
                            groupBackgroundImage = menuGroup.BackgroundImage;
                            groupSelectedBackgroundImage = menuGroup.SelectedBackgroundImage;
                            // Same image folder choice as the other templates, followed by the
                            // menu-then-group popup background image.
                            if (webMenu.OxC07FBF00() && (!webMenu.Ox675A4440()))
                            {
                                if (!StringHelper.OxF3223478(localImagePath))
                                {
                                    imagePath = localImagePath;
                                }
                            }
                            else if (!StringHelper.OxF3223478(serverImagePath))
                            {
                                imagePath = serverImagePath;
                            }
                            if (!StringHelper.OxF3223478(menuBackgroundImage))
                            {
                                backgroundImage = menuBackgroundImage;
                            }
                            if (!StringHelper.OxF3223478(groupBackgroundImage) && groupBackgroundImage.ToLower() != "inherited")
                            {
                                backgroundImage = groupBackgroundImage;
                            }
                            // Popup layer: optional background, id prefix, Pop, groupId, and
                            // visibility hidden. onmouseout calls T with HideTimer and onmouseover
                            // calls T('off'). The item layers below carry no T calls of their own.
                            writer.Write("<layer");
                            if (!StringHelper.OxF3223478(backgroundImage))
                            {
                                writer.Write(" background=\"");
                                writer.Write(imagePath);
                                writer.Write(backgroundImage);
                                writer.Write("\"");
                            }
                            writer.Write(" id=\"");
                            writer.Write(GeneratedPrefix);
                            writer.Write("Pop");
                            writer.Write(groupId);
                            writer.Write("\" visibility=\"hidden\" onmouseout=\"");
                            writer.Write(GeneratedPrefix);
                            writer.Write("T(");
                            writer.Write(hideTimer);
                            writer.Write(")\" onmouseover=\"");
                            writer.Write(GeneratedPrefix);
                            writer.Write("T('off')");
                            // For a popup with a parent item, HiI gets three arguments here: the
                            // parent key, the parent groupId again, and level minus 1. Parent item
                            // 3 of group 5 with this popup at level 2 gives HiI('5_3','5',1).
                            if (!StringHelper.OxF3223478(parentGroupId))
                            {
                                writer.Write("; ");
                                writer.Write(GeneratedPrefix);
                                writer.Write("HiI('");
                                writer.Write(parentGroupId);
                                writer.Write("_");
                                writer.Write(parentItemIndex);
                                writer.Write("','");
                                writer.Write(parentGroupId);
                                writer.Write("',");
                                writer.Write(level - 1);
                                writer.Write(");");
                            }
                            // An empty one-cell table is written at the start of the popup layer,
                            // before any item layer.
                            writer.Write("\"><table><tr><td></td></tr></table>");
                            // Items are written as a plain series of layers with no row or cell
                            // structure, so popup mode plays no part in this template.
                            for (int index = 0; index < count; index++)
                            {
                                Item item = items[index];
                                StyleConstants style;
                                int iconPaddingRight;
                                int iconWidth;
                                int iconHeight;
                                bool enabled;
                                string caption;
                                string url;
                                string clientScript;
                                string statusBar;
                                string onMouseOver;
                                string onMouseOut;
                                string cssClass;
                                string itemBackgroundColor;
                                string itemSelectedColor;
                                string itemBackgroundImage;
                                string iconImage;
                                string selectedIconImage;
                                string disabledIconImage;
                                string itemSelectedBackgroundImage;
                                string selectedBackgroundImage = null;
                                statusBar = item.StatusBar;
                                cssClass = item.CssClass;
                                itemBackgroundColor = item.BackgroundColor;
                                caption = item.Caption;
                                itemSelectedColor = item.SelectedColor;
                                itemBackgroundImage = item.BackgroundImage;
                                iconImage = item.IconImage;
                                iconPaddingRight = item.IconPaddingRight;
                                iconWidth = item.IconWidth;
                                iconHeight = item.IconHeight;
                                selectedIconImage = item.SelectedIconImage;
                                disabledIconImage = item.DisabledIconImage;
                                enabled = item.Enabled;
                                style = item.Style;
                                itemSelectedBackgroundImage = item.SelectedBackgroundImage;
                                // As elsewhere, OxC07FBF00 replaces the URL with # and empties the
                                // client script.
                                if (!webMenu.OxC07FBF00())
                                {
                                    url = item.URL;
                                }
                                else
                                {
                                    url = "#";
                                }
                                if (!webMenu.OxC07FBF00())
                                {
                                    clientScript = item.OxD4377AAB();
                                }
                                else
                                {
                                    clientScript = "";
                                }
                                // Selected background image: the menu value first, then overridden
                                // by the group and then by the item, each only when it is set and
                                // not inherited, so the most specific value wins. Menu a.gif,
                                // group inherited and item b.gif give b.gif. Menu a.gif with group
                                // and item both inherited gives a.gif.
                                if (!StringHelper.OxF3223478(menuSelectedBackgroundImage))
                                {
                                    selectedBackgroundImage = menuSelectedBackgroundImage;
                                }
                                if (!StringHelper.OxF3223478(groupSelectedBackgroundImage) && groupSelectedBackgroundImage.ToLower() != "inherited")
                                {
                                    selectedBackgroundImage = groupSelectedBackgroundImage;
                                }
                                if (!StringHelper.OxF3223478(itemSelectedBackgroundImage) && itemSelectedBackgroundImage.ToLower() != "inherited")
                                {
                                    selectedBackgroundImage = itemSelectedBackgroundImage;
                                }
                                // Mouse scripts are dropped under the same OxC07FBF00 and
                                // Ox675A4440 condition as in the IE template.
                                if (webMenu.OxC07FBF00() && (!webMenu.Ox675A4440()))
                                {
                                    onMouseOver = "";
                                    onMouseOut = "";
                                }
                                else
                                {
                                    onMouseOver = item.OnMouseOver;
                                    onMouseOut = item.OnMouseOut;
                                }
                                // Background colour: item unless it defers, then group unless it
                                // defers, then the menu colour.
                                if (StringHelper.OxF3223478(itemBackgroundColor) || itemBackgroundColor.ToLower() != "inherited")
                                {
                                    backgroundColor = itemBackgroundColor;
                                }
                                else if (StringHelper.OxF3223478(groupBackgroundColor) || groupBackgroundColor.ToLower() != "inherited")
                                {
                                    backgroundColor = groupBackgroundColor;
                                }
                                else
                                {
                                    backgroundColor = menuBackgroundColor;
                                }
                                // Unlike the table templates, the selected colour here has a third
                                // step, the menu's SelectedColor, so it always gets a value.
                                if (StringHelper.OxF3223478(itemSelectedColor) || itemSelectedColor.ToLower() != "inherited")
                                {
                                    selectedColor = itemSelectedColor;
                                }
                                else if (StringHelper.OxF3223478(groupSelectedColor) || groupSelectedColor.ToLower() != "inherited")
                                {
                                    selectedColor = groupSelectedColor;
                                }
                                else
                                {
                                    selectedColor = menuSelectedColor;
                                }
                                // A disabled item takes DisabledIconImage when that image is set.
                                // Both the normal and the selected layer then start from that
                                // icon.
                                if ((!enabled) && (!StringHelper.OxF3223478(disabledIconImage)))
                                {
                                    iconImage = disabledIconImage;
                                }
                                // Menu item: a normal layer, a hidden selected twin, and a handler
                                // layer, all keyed by groupId_index.
                                if (style == StyleConstants.MenuItem)
                                {
                                    // The normal layer has id prefix, Itm, groupId_index, the
                                    // resolved background colour, and class prefix Itm.
                                    writer.Write("<layer id=\"");
                                    writer.Write(GeneratedPrefix);
                                    writer.Write("Itm");
                                    writer.Write(groupId);
                                    writer.Write("_");
                                    writer.Write(index);
                                    writer.Write("\" bgcolor=\"");
                                    writer.Write(backgroundColor);
                                    writer.Write("\" class=\"");
                                    writer.Write(GeneratedPrefix);
                                    writer.Write("Itm\"");
                                    // The item's own background image is added only when it is
                                    // set, not inherited, and OxF3223478 is true for the resolved
                                    // background colour. With a set background colour the layer
                                    // has colour only.
                                    if (!StringHelper.OxF3223478(itemBackgroundImage) && itemBackgroundImage.ToLower() != "inherited" && StringHelper.OxF3223478(backgroundColor))
                                    {
                                        writer.Write(" background=\"");
                                        writer.Write(imagePath);
                                        writer.Write(itemBackgroundImage);
                                        writer.Write("\"");
                                    }
                                    writer.Write(">");
                                    // A first inner layer holds the icon, and a second layer
                                    // nested inside it holds the spacer, the Dis and custom spans,
                                    // and the caption. Both inner layers are closed together after
                                    // the caption.
                                    writer.Write("<layer>");
                                    if (!StringHelper.OxF3223478(iconImage))
                                    {
                                        // Icon images are named rather than given an id, with name
                                        // prefix, Ico, groupId_index. Positive sizes are written
                                        // unquoted.
                                        writer.Write("<img name=\"");
                                        writer.Write(GeneratedPrefix);
                                        writer.Write("Ico");
                                        writer.Write(groupId);
                                        writer.Write("_");
                                        writer.Write(index);
                                        writer.Write("\"");
                                        writer.Write(" src=\"");
                                        writer.Write(imagePath);
                                        writer.Write(iconImage);
                                        writer.Write("\" alt=\"\" border=0");
                                        if (iconHeight > 0)
                                        {
                                            writer.Write(" height=");
                                            writer.Write(iconHeight);
                                        }
                                        if (iconWidth > 0)
                                        {
                                            writer.Write(" width=");
                                            writer.Write(iconWidth);
                                        }
                                        writer.Write(">");
                                    }
                                    writer.Write("<layer>");
                                    if (!StringHelper.OxF3223478(iconImage) && iconPaddingRight > 0)
                                    {
                                        // The gap after the icon is a horizontal spacer of
                                        // IconPaddingRight, written only when an icon is shown and
                                        // the padding is positive.
                                        writer.Write("<spacer type=\"horizontal\" size=");
                                        writer.Write(iconPaddingRight);
                                        writer.Write(">");
                                    }
                                    // The Dis span for disabled items encloses the custom span,
                                    // and the two are closed in reverse order after the caption.
                                    if (!enabled)
                                    {
                                        writer.Write("<span class=\"");
                                        writer.Write(GeneratedPrefix);
                                        writer.Write("Dis\">");
                                    }
                                    if (!StringHelper.OxF3223478(cssClass))
                                    {
                                        writer.Write("<span class=\"");
                                        writer.Write(cssClass);
                                        writer.Write("\" id=\"");
                                        writer.Write(GeneratedPrefix);
                                        writer.Write("CC");
                                        writer.Write(groupId);
                                        writer.Write("_");
                                        writer.Write(index);
                                        writer.Write("\">");
                                    }
                                    // nobr keeps the caption on one line. Truncation uses the same
                                    // MaxTextLength rule as the other templates.
                                    writer.Write("<nobr>");
                                    if (caption != null && maxTextLength != 0 && caption.Length > maxTextLength)
                                    {
                                        writer.Write(caption.Substring(0, maxTextLength));
                                        writer.Write("...");
                                    }
                                    else
                                    {
                                        writer.Write(caption);
                                    }
                                    writer.Write("</nobr>");
                                    if (!StringHelper.OxF3223478(cssClass))
                                    {
                                        writer.Write("</span>");
                                    }
                                    if (!enabled)
                                    {
                                        writer.Write("</span>");
                                    }
                                    writer.Write("</layer></layer>");
                                    // The subgroup is read here for the marker layer with the 10
                                    // by 10 PopupIcon inside the normal layer. The same reference
                                    // is used later for numbering in the handler layer.
                                    Group subGroup = item.Group;
                                    if (subGroup != null)
                                    {
                                        writer.Write("<layer><img src=\"");
                                        writer.Write(imagePath);
                                        writer.Write(popupIcon);
                                        writer.Write("\" width=10 height=10 alt=\"\" border=0></layer>");
                                    }
                                    writer.Write("</layer>");
                                    // The selected twin is hidden, with id prefix, IH,
                                    // groupId_index, class prefix IO, and bgcolor from the
                                    // resolved selected colour.
                                    writer.Write("<layer visibility=\"hide\" id=\"");
                                    writer.Write(GeneratedPrefix);
                                    writer.Write("IH");
                                    writer.Write(groupId);
                                    writer.Write("_");
                                    writer.Write(index);
                                    writer.Write("\" bgcolor=\"");
                                    writer.Write(selectedColor);
                                    writer.Write("\" class=\"");
                                    writer.Write(GeneratedPrefix);
                                    writer.Write("IO\"");
                                    // Its background is the resolved selected image when one is
                                    // set. Otherwise the item's own image is reused, only when
                                    // that image is set and not inherited and the selected colour
                                    // is not set.
                                    if (!StringHelper.OxF3223478(selectedBackgroundImage))
                                    {
                                        writer.Write(" background=\"");
                                        writer.Write(imagePath);
                                        writer.Write(selectedBackgroundImage);
                                        writer.Write("\"");
                                    }
                                    else if (!StringHelper.OxF3223478(itemBackgroundImage) && itemBackgroundImage.ToLower() != "inherited" && StringHelper.OxF3223478(selectedColor))
                                    {
                                        writer.Write(" background=\"");
                                        writer.Write(imagePath);
                                        writer.Write(itemBackgroundImage);
                                        writer.Write("\"");
                                    }
                                    writer.Write(">");
                                    // The twin gets content only for enabled items, so a disabled
                                    // item's twin stays empty. It repeats the caption without the
                                    // Dis span and shows the selected icon, or the normal icon
                                    // when no selected icon is set, under name prefix, IcoOn,
                                    // groupId_index.
                                    if (enabled)
                                    {
                                        writer.Write("<layer>");
                                        if (!StringHelper.OxF3223478(iconImage))
                                        {
                                            writer.Write("<img name=\"");
                                            writer.Write(GeneratedPrefix);
                                            writer.Write("IcoOn");
                                            writer.Write(groupId);
                                            writer.Write("_");
                                            writer.Write(index);
                                            writer.Write("\"");
                                            writer.Write(" src=\"");
                                            if (!StringHelper.OxF3223478(selectedIconImage))
                                            {
                                                writer.Write(imagePath);
                                                writer.Write(selectedIconImage);
                                            }
                                            else
                                            {
                                                writer.Write(imagePath);
                                                writer.Write(iconImage);
                                            }
                                            writer.Write("\" alt=\"\" border=0");
                                            if (iconHeight > 0)
                                            {
                                                writer.Write(" height=");
                                                writer.Write(iconHeight);
                                            }
                                            if (iconWidth > 0)
                                            {
                                                writer.Write(" width=");
                                                writer.Write(iconWidth);
                                            }
                                            writer.Write(">");
                                        }
                                        writer.Write("<layer>");
                                        if (!StringHelper.OxF3223478(iconImage) && iconPaddingRight > 0)
                                        {
                                            writer.Write("<spacer type=\"horizontal\" size=");
                                            writer.Write(iconPaddingRight);
                                            writer.Write(">");
                                        }
                                        if (!StringHelper.OxF3223478(cssClass))
                                        {
                                            writer.Write("<span class=\"");
                                            writer.Write(cssClass);
                                            writer.Write("\" id=\"");
                                            writer.Write(GeneratedPrefix);
                                            writer.Write("CC");
                                            writer.Write(groupId);
                                            writer.Write("_");
                                            writer.Write(index);
                                            writer.Write("\">");
                                        }
                                        writer.Write("<nobr>");
                                        if (caption != null && maxTextLength != 0 && caption.Length > maxTextLength)
                                        {
                                            writer.Write(caption.Substring(0, maxTextLength));
                                            writer.Write("...");
                                        }
                                        else
                                        {
                                            writer.Write(caption);
                                        }
                                        writer.Write("</nobr>");
                                        if (!StringHelper.OxF3223478(cssClass))
                                        {
                                            writer.Write("</span>");
                                        }
                                        writer.Write("</layer></layer>");
                                        // The twin marks a subgroup with SelectedPopupIcon instead
                                        // of PopupIcon.
                                        if (subGroup != null)
                                        {
                                            writer.Write("<layer><img src=\"");
                                            writer.Write(imagePath);
                                            writer.Write(selectedPopupIcon);
                                            writer.Write("\" width=10 height=10 alt=\"\" border=0></layer>");
                                        }
                                    }
                                    writer.Write("</layer>");
                                    // The handler layer has id prefix, IM, groupId_index and
                                    // carries all mouse handlers. HiI here gets the item key and
                                    // the groupId, NHM gets only the key, and both get the level.
                                    writer.Write("<layer id=\"");
                                    writer.Write(GeneratedPrefix);
                                    writer.Write("IM");
                                    writer.Write(groupId);
                                    writer.Write("_");
                                    writer.Write(index);
                                    writer.Write("\" onmouseover=\"");
                                    if (enabled)
                                    {
                                        writer.Write(GeneratedPrefix);
                                        writer.Write("HiI('");
                                        writer.Write(groupId);
                                        writer.Write("_");
                                        writer.Write(index);
                                        writer.Write("','");
                                        writer.Write(groupId);
                                        writer.Write("',");
                                        writer.Write(level);
                                        writer.Write(");");
                                    }
                                    else
                                    {
                                        writer.Write(GeneratedPrefix);
                                        writer.Write("NHM('");
                                        writer.Write(groupId);
                                        writer.Write("_");
                                        writer.Write(index);
                                        writer.Write("',");
                                        writer.Write(level);
                                        writer.Write(");");
                                    }
                                    // ST always receives the level first, and the subgroup number
                                    // and key only for enabled items with a subgroup.
                                    writer.Write(GeneratedPrefix);
                                    writer.Write("ST(");
                                    writer.Write(level);
                                    // In this template the subgroup is numbered, and the counter
                                    // advanced, inside the ST block itself. The number handed to
                                    // OxCC34BAA7 is still the one written into ST, and disabled
                                    // items take a number too even though ST omits it.
                                    if (subGroup != null)
                                    {
                                        subGroup.OxCC34BAA7(groupIndex.ToString());
                                        if (enabled)
                                        {
                                            writer.Write(",");
                                            writer.Write(groupIndex);
                                            writer.Write(",'");
                                            writer.Write(groupId);
                                            writer.Write("_");
                                            writer.Write(index);
                                            writer.Write("'");
                                        }
                                        groupIndex += 1;
                                    }
                                    writer.Write(")");
                                    if (!StringHelper.OxF3223478(statusBar))
                                    {
                                        writer.Write(";status='");
                                        writer.Write(statusBar);
                                        writer.Write("'");
                                    }
                                    // The status text and the item's own mouse-over script follow
                                    // ST, each after a semicolon, and are skipped when not set.
                                    if (!StringHelper.OxF3223478(onMouseOver))
                                    {
                                        writer.Write(";");
                                        writer.Write(onMouseOver);
                                    }
                                    // onmouseout calls only ST without arguments, then the status
                                    // clear and the user script. T is left to the popup layer's
                                    // own handlers.
                                    writer.Write("\" onmouseout=\"");
                                    writer.Write(GeneratedPrefix);
                                    writer.Write("ST()");
                                    if (!StringHelper.OxF3223478(statusBar))
                                    {
                                        writer.Write(";status=''");
                                    }
                                    if (!StringHelper.OxF3223478(onMouseOut))
                                    {
                                        writer.Write(";");
                                        writer.Write(onMouseOut);
                                    }
                                    writer.Write("\">");
                                    // Enabled items get an empty anchor whose onmouseup runs HP(0)
                                    // and then either the client script or the navigation.
                                    // Disabled items get no anchor at all.
                                    if (enabled)
                                    {
                                        writer.Write("<a href=\"\" onmouseup=\"");
                                        writer.Write(GeneratedPrefix);
                                        writer.Write("HP(0);");
                                        if (!StringHelper.OxF3223478(clientScript))
                                        {
                                            // How Icon is found depends on Ox675A4440. When it is
                                            // false, Icon is reached from the handler layer by
                                            // siblingBelow twice and then above, and IconHover by
                                            // siblingBelow then above, each followed by its
                                            // document and the image name. When it is true, both
                                            // are taken from document by name.
                                            if (!StringHelper.OxF3223478(iconImage))
                                            {
                                                writer.Write("var Icon=");
                                                if (!webMenu.Ox675A4440())
                                                {
                                                    writer.Write("siblingBelow.siblingBelow.above.document.");
                                                    writer.Write(GeneratedPrefix);
                                                    writer.Write("Ico");
                                                }
                                                else
                                                {
                                                    writer.Write("document.");
                                                    writer.Write(GeneratedPrefix);
                                                    writer.Write("Ico");
                                                }
                                                writer.Write(groupId);
                                                writer.Write("_");
                                                writer.Write(index);
                                                writer.Write(";");
                                                if (!StringHelper.OxF3223478(selectedIconImage))
                                                {
                                                    writer.Write("var IconHover=");
                                                    if (!webMenu.Ox675A4440())
                                                    {
                                                        writer.Write("siblingBelow.above.document.");
                                                        writer.Write(GeneratedPrefix);
                                                        writer.Write("IcoOn");
                                                    }
                                                    else
                                                    {
                                                        writer.Write("document.");
                                                        writer.Write(GeneratedPrefix);
                                                        writer.Write("IcoOn");
                                                    }
                                                    writer.Write(groupId);
                                                    writer.Write("_");
                                                    writer.Write(index);
                                                    writer.Write(";");
                                                }
                                            }
                                            // The client script follows the icon declarations
                                            // directly, with no trailing semicolon added.
                                            writer.Write(clientScript);
                                        }
                                        else if (!StringHelper.OxF3223478(url))
                                        {
                                            // Without client script, a URL that is set becomes the
                                            // location.href target. With neither, the anchor only
                                            // calls HP(0).
                                            writer.Write("location.href='");
                                            writer.Write(url);
                                            writer.Write("'");
                                        }
                                        writer.Write("\"></a>");
                                    }
                                    writer.Write("</layer>");
                                }
                                else if (style == StyleConstants.Divider)
                                {
                                    // Divider layer: optional background image, DividerColor, and
                                    // DividerHeight as an unquoted height. Hovering calls
                                    // NHM('space', level) and ST(level), and leaving calls ST().
                                    int dividerHeight = item.DividerHeight;
                                    string dividerColor = item.DividerColor;
                                    string dividerBackgroundImage = item.DividerBackgroundImage;
                                    string dividerImage = item.DividerImage;
                                    // The divider id is prefix plus DI with no group or index in
                                    // it, so every divider layer gets the same id.
                                    writer.Write("<layer id=\"");
                                    writer.Write(GeneratedPrefix);
                                    writer.Write("DI\"");
                                    if (!StringHelper.OxF3223478(dividerBackgroundImage))
                                    {
                                        writer.Write(" background=\"");
                                        writer.Write(imagePath);
                                        writer.Write(dividerBackgroundImage);
                                        writer.Write("\"");
                                    }
                                    writer.Write(" bgcolor=\"");
                                    writer.Write(dividerColor);
                                    writer.Write("\" height=");
                                    writer.Write(dividerHeight);
                                    writer.Write(" onmouseover=\"");
                                    writer.Write(GeneratedPrefix);
                                    writer.Write("NHM('space',");
                                    writer.Write(level);
                                    writer.Write(");");
                                    writer.Write(GeneratedPrefix);
                                    writer.Write("ST(");
                                    writer.Write(level);
                                    writer.Write(");");
                                    writer.Write("\"");
                                    writer.Write(" onmouseout=\"");
                                    writer.Write(GeneratedPrefix);
                                    writer.Write("ST()\"");
                                    writer.Write(">");
                                    // The divider image, when set, is written inside the layer
                                    // behind the image path, and the layer closes right after.
                                    if (!StringHelper.OxF3223478(dividerImage))
                                    {
                                        writer.Write("<img border=0 alt=\"\" src=\"");
                                        writer.Write(imagePath);
                                        writer.Write(dividerImage);
                                        writer.Write("\">");
                                    }
                                    writer.Write("</layer>");
                                }
                            }
                            // Closes the popup layer opened before the loop; the scroll layers are
                            // written after it as siblings.
                            writer.Write("</layer>");
                            // Scrolling adds four hidden layers. SU and SD carry the ScrU and ScrD
                            // hover calls with the groupId and level, and ScrMO called with the
                            // groupId alone. Each is followed by a layer showing the 10 by 10
                            // enabled scroll image, whose only handler sets ScrS to 1.
                            if (scrollEnabled)
                            {
                                writer.Write("<layer id=\"");
                                writer.Write(GeneratedPrefix);
                                writer.Write("SU");
                                writer.Write(groupId);
                                writer.Write("\" visibility=\"hide\" onmouseover=\"");
                                writer.Write(GeneratedPrefix);
                                writer.Write("ScrS=1;");
                                writer.Write(GeneratedPrefix);
                                writer.Write("ScrU('");
                                writer.Write(groupId);
                                writer.Write("',");
                                writer.Write(level);
                                writer.Write(");\" onmouseout=\"");
                                writer.Write(GeneratedPrefix);
                                writer.Write("ScrMO('");
                                writer.Write(groupId);
                                writer.Write("');\"></layer>");
                                writer.Write("<layer onmouseover=\"");
                                writer.Write(GeneratedPrefix);
                                writer.Write("ScrS=1;\" visibility=\"hide\"><img src=\"");
                                writer.Write(imagePath);
                                writer.Write(scrollUpEnabledImage);
                                writer.Write("\" border=0 height=10 width=10 alt=\"\"></layer>");
                                writer.Write("<layer id=\"");
                                writer.Write(GeneratedPrefix);
                                writer.Write("SD");
                                writer.Write(groupId);
                                writer.Write("\" visibility=\"hide\" onmouseover=\"");
                                writer.Write(GeneratedPrefix);
                                writer.Write("ScrS=1;");
                                writer.Write(GeneratedPrefix);
                                writer.Write("ScrD('");
                                writer.Write(groupId);
                                writer.Write("',");
                                writer.Write(level);
                                writer.Write(");\" onmouseout=\"");
                                writer.Write(GeneratedPrefix);
                                writer.Write("ScrMO('");
                                writer.Write(groupId);
                                writer.Write("');\"></layer>");
                                writer.Write("<layer onmouseover=\"");
                                writer.Write(GeneratedPrefix);
                                writer.Write("ScrS=1;\" visibility=\"hide\"><img src=\"");
                                writer.Write(imagePath);
                                writer.Write(scrollDownEnabledImage);
                                writer.Write("\" border=0 height=10 width=10 alt=\"\"></layer>");
                            }
                            break;
                        }
                    // NN6DHTML and Moz1DHTML use the div-and-table layout of the IE template, with
                    // these differences. getElementById is used in click handlers, and the outer
                    // background table is written only when a popup background image exists. The
                    // icon gap is a CSS margin, and dividers have no colspan and always contain an
                    // image.
                    case GenerateConstants.NN6DHTML:
                    case GenerateConstants.Moz1DHTML:
                        {
                            int borderSize;
                            int hideTimer;
                            int maxTextLength;
                            int accessorKeyCode;
                            bool scrollEnabled;
                            string menuBackgroundColor;
                            string groupBackgroundColor;
                            string menuOuterShadowColor;
                            string menuOuterHighlightColor;
                            string menuInnerShadowColor;
                            string menuInnerHighlightColor;
                            string groupOuterShadowColor;
                            string groupOuterHighlightColor;
                            string groupInnerShadowColor;
                            string groupInnerHighlightColor;
                            string innerShadowColor = null;
                            string innerHighlightColor = null;
                            string outerShadowColor = null;
                            string outerHighlightColor = null;
                            string groupSelectedColor;
                            string groupSelectedHighlightColor;
                            string groupSelectedShadowColor;
                            string groupSelectedBackgroundImage;
                            string menuSelectedHighlightColor;
                            string menuSelectedShadowColor;
                            string popupIcon;
                            string clearPixelImage;
                            string menuBackgroundImage;
                            string groupBackgroundImage;
                            string backgroundImage = null;
                            string serverImagePath;
                            string localImagePath;
                            string imagePath = null;
                            PopupModeConstants popupMode = PopupModeConstants.Vertical;
                            // Menu and group settings are read once per popup, as in the other
                            // table templates.
                            hideTimer = webMenu.HideTimer;
                            borderSize = webMenu.BorderSize;
                            maxTextLength = webMenu.MaxTextLength;
                            menuBackgroundColor = webMenu.BackgroundColor;
                            menuOuterShadowColor = webMenu.OuterShadowColor;
                            menuOuterHighlightColor = webMenu.OuterHighlightColor;
                            menuInnerShadowColor = webMenu.InnerShadowColor;
                            menuInnerHighlightColor = webMenu.InnerHighlightColor;
                            serverImagePath = webMenu.ServerImagePath;
                            localImagePath = webMenu.LocalImagePath;
                            popupMode = webMenu.PopupMode;
                            scrollEnabled = webMenu.ScrollEnabled;
                            menuSelectedHighlightColor = webMenu.SelectedHighlightColor;
                            menuSelectedShadowColor = webMenu.SelectedShadowColor;
                            popupIcon = webMenu.PopupIcon;
                            clearPixelImage = webMenu.ClearPixelImage;
                            menuBackgroundImage = webMenu.BackgroundImage;
                            accessorKeyCode = webMenu.AccessorKeyCode;
                            groupBackgroundColor = menuGroup.BackgroundColor;
                            groupOuterShadowColor = menuGroup.OuterShadowColor;
                            groupOuterHighlightColor = menuGroup.OuterHighlightColor;
                            groupInnerShadowColor = menuGroup.InnerShadowColor;
                            groupInnerHighlightColor = menuGroup.InnerHighlightColor;
                            groupBackgroundImage = menuGroup.BackgroundImage;
                            groupSelectedColor = menuGroup.SelectedColor;
                            groupSelectedHighlightColor = menuGroup.SelectedHighlightColor;
                            groupSelectedShadowColor = menuGroup.SelectedShadowColor;
                            groupSelectedBackgroundImage = menuGroup.SelectedBackgroundImage;
                            // Same image folder choice, group-over-menu border colours, and
                            // menu-then-group popup background image as the other templates.
                            if (webMenu.OxC07FBF00() && (!webMenu.Ox675A4440()))
                            {
                                if (!StringHelper.OxF3223478(localImagePath))
                                {
                                    imagePath = localImagePath;
                                }
                            }
                            else if (!StringHelper.OxF3223478(serverImagePath))
                            {
                                imagePath = serverImagePath;
                            }
                            if (!StringHelper.OxF3223478(groupOuterShadowColor) && groupOuterShadowColor.ToLower() != "inherited")
                            {
                                outerShadowColor = groupOuterShadowColor;
                            }
                            else
                            {
                                outerShadowColor = menuOuterShadowColor;
                            }
                            if (!StringHelper.OxF3223478(groupOuterHighlightColor) && groupOuterHighlightColor.ToLower() != "inherited")
                            {
                                outerHighlightColor = groupOuterHighlightColor;
                            }
                            else
                            {
                                outerHighlightColor = menuOuterHighlightColor;
                            }
                            if (!StringHelper.OxF3223478(groupInnerShadowColor) && groupInnerShadowColor.ToLower() != "inherited")
                            {
                                innerShadowColor = groupInnerShadowColor;
                            }
                            else
                            {
                                innerShadowColor = menuInnerShadowColor;
                            }
                            if (!StringHelper.OxF3223478(groupInnerHighlightColor) && groupInnerHighlightColor.ToLower() != "inherited")
                            {
                                innerHighlightColor = groupInnerHighlightColor;
                            }
                            else
                            {
                                innerHighlightColor = menuInnerHighlightColor;
                            }
                            if (!StringHelper.OxF3223478(menuBackgroundImage))
                            {
                                backgroundImage = menuBackgroundImage;
                            }
                            if (!StringHelper.OxF3223478(groupBackgroundImage) && groupBackgroundImage.ToLower() != "inherited")
                            {
                                backgroundImage = groupBackgroundImage;
                            }
                            writer.Write("<div id=\"");
                            writer.Write(GeneratedPrefix);
                            writer.Write("Pop");
                            writer.Write(groupId);
                            writer.Write("\" class=\"");
                            writer.Write(GeneratedPrefix);
                            // The popup div has no onselectstart here. The parent hover handler is
                            // the same HiI call with level minus 1.
                            writer.Write("PB\"");
                            if (!StringHelper.OxF3223478(parentGroupId))
                            {
                                writer.Write(" onmouseover=\"");
                                writer.Write(GeneratedPrefix);
                                writer.Write("HiI('");
                                writer.Write(parentGroupId);
                                writer.Write("_");
                                writer.Write(parentItemIndex);
                                writer.Write("',");
                                writer.Write(level - 1);
                                writer.Write(");\"");
                            }
                            writer.Write(">");
                            // The background table wraps the border divs only when the popup has a
                            // background image. It is closed after the borders under the same
                            // test, which holds because this case's item loop never reassigns
                            // backgroundImage. Adding such a reassignment to the loop would leave
                            // the table open or close one that was never opened.
                            if (!StringHelper.OxF3223478(backgroundImage))
                            {
                                writer.Write("<table background=\"");
                                writer.Write(imagePath);
                                writer.Write(backgroundImage);
                                writer.Write("\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">");
                                writer.Write("<tr>");
                                writer.Write("<td>");
                            }
                            // Border divs follow the same rule, two for size 2 and one for any
                            // other positive size, with the single div taking the outer colours.
                            if (borderSize > 0)
                            {
                                if (borderSize == 2)
                                {
                                    writer.Write("<div");
                                    writer.Write(" style=\"border-style:solid; border-width: 1px; border-color:");
                                    writer.Write(outerHighlightColor);
                                    writer.Write(" ");
                                    writer.Write(outerShadowColor);
                                    writer.Write(" ");
                                    writer.Write(outerShadowColor);
                                    writer.Write(" ");
                                    writer.Write(outerHighlightColor);
                                    writer.Write("\">");
                                }
                                else
                                {
                                    innerHighlightColor = outerHighlightColor;
                                    innerShadowColor = outerShadowColor;
                                }
                                writer.Write("<div");
                                writer.Write(" style=\"border-style:solid; border-width: 1px; border-color:");
                                writer.Write(innerHighlightColor);
                                writer.Write(" ");
                                writer.Write(innerShadowColor);
                                writer.Write(" ");
                                writer.Write(innerShadowColor);
                                writer.Write(" ");
                                writer.Write(innerHighlightColor);
                                writer.Write("\">");
                            }
                            // The item table and the shared Vertical row are opened as in the IE
                            // template.
                            writer.Write("<table border=\"0\" cellpadding=\"0\" cellspacing=\"0\">");
                            if (popupMode == PopupModeConstants.Vertical)
                            {
                                writer.Write("<tr>");
                            }
                            // Per-item resolution here covers background colour, selected colour,
                            // selected image, and selected border colours. The item's background
                            // image is only used as given.
                            for (int index = 0; index < count; index++)
                            {
                                Item item = items[index];
                                StyleConstants style;
                                int iconPaddingRight;
                                int iconWidth;
                                int iconHeight;
                                bool enabled;
                                string caption;
                                string itemBackgroundColor;
                                string backgroundColor = null;
                                string itemSelectedColor;
                                string selectedColor = null;
                                string itemBackgroundImage;
                                string url;
                                string clientScript;
                                string statusBar;
                                string onMouseOver;
                                string onMouseOut;
                                string cssClass;
                                string iconImage;
                                string selectedIconImage;
                                string disabledIconImage;
                                string itemSelectedHighlightColor;
                                string itemSelectedShadowColor;
                                string selectedHighlightColor = null;
                                string selectedShadowColor = null;
                                string itemSelectedBackgroundImage;
                                string selectedBackgroundImage = null;
                                itemBackgroundImage = item.BackgroundImage;
                                statusBar = item.StatusBar;
                                cssClass = item.CssClass;
                                iconImage = item.IconImage;
                                iconPaddingRight = item.IconPaddingRight;
                                iconWidth = item.IconWidth;
                                iconHeight = item.IconHeight;
                                selectedIconImage = item.SelectedIconImage;
                                disabledIconImage = item.DisabledIconImage;
                                enabled = item.Enabled;
                                style = item.Style;
                                caption = item.Caption;
                                itemBackgroundColor = item.BackgroundColor;
                                itemSelectedColor = item.SelectedColor;
                                itemSelectedHighlightColor = item.SelectedHighlightColor;
                                itemSelectedShadowColor = item.SelectedShadowColor;
                                itemSelectedBackgroundImage = item.SelectedBackgroundImage;
                                // OxC07FBF00 replaces the URL with # and empties the client
                                // script, as elsewhere.
                                if (!webMenu.OxC07FBF00())
                                {
                                    url = item.URL;
                                }
                                else
                                {
                                    url = "#";
                                }
                                if (!webMenu.OxC07FBF00())
                                {
                                    clientScript = item.OxD4377AAB();
                                }
                                else
                                {
                                    clientScript = "";
                                }
                                // Mouse scripts are dropped when OxC07FBF00 is true and Ox675A4440
                                // is false, as in the IE template.
                                if (webMenu.OxC07FBF00() && (!webMenu.Ox675A4440()))
                                {
                                    onMouseOver = "";
                                    onMouseOut = "";
                                }
                                else
                                {
                                    onMouseOver = item.OnMouseOver;
                                    onMouseOut = item.OnMouseOut;
                                }
                                // Background colour: item, else group, else menu, each step
                                // skipped only when its value defers.
                                if (StringHelper.OxF3223478(itemBackgroundColor) || itemBackgroundColor.ToLower() != "inherited")
                                {
                                    backgroundColor = itemBackgroundColor;
                                }
                                else if (StringHelper.OxF3223478(groupBackgroundColor) || groupBackgroundColor.ToLower() != "inherited")
                                {
                                    backgroundColor = groupBackgroundColor;
                                }
                                else
                                {
                                    backgroundColor = menuBackgroundColor;
                                }
                                // The selected colour has no menu step and stays null when both
                                // the item and the group defer.
                                if (StringHelper.OxF3223478(itemSelectedColor) || itemSelectedColor.ToLower() != "inherited")
                                {
                                    selectedColor = itemSelectedColor;
                                }
                                else if (StringHelper.OxF3223478(groupSelectedColor) || groupSelectedColor.ToLower() != "inherited")
                                {
                                    selectedColor = groupSelectedColor;
                                }
                                // Selected background image: item, then group, null when both
                                // defer. There is no plain background-image chain in this
                                // template.
                                if (StringHelper.OxF3223478(itemSelectedBackgroundImage) || itemSelectedBackgroundImage.ToLower() != "inherited")
                                {
                                    selectedBackgroundImage = itemSelectedBackgroundImage;
                                }
                                else if (StringHelper.OxF3223478(groupSelectedBackgroundImage) || groupSelectedBackgroundImage.ToLower() != "inherited")
                                {
                                    selectedBackgroundImage = groupSelectedBackgroundImage;
                                }
                                // Selected highlight and shadow colours: item, else group, each
                                // only when set and not inherited, null otherwise.
                                if (!StringHelper.OxF3223478(itemSelectedHighlightColor) && itemSelectedHighlightColor.ToLower() != "inherited")
                                {
                                    selectedHighlightColor = itemSelectedHighlightColor;
                                }
                                else if (!StringHelper.OxF3223478(groupSelectedHighlightColor) && groupSelectedHighlightColor.ToLower() != "inherited")
                                {
                                    selectedHighlightColor = groupSelectedHighlightColor;
                                }
                                if (!StringHelper.OxF3223478(itemSelectedShadowColor) && itemSelectedShadowColor.ToLower() != "inherited")
                                {
                                    selectedShadowColor = itemSelectedShadowColor;
                                }
                                else if (!StringHelper.OxF3223478(groupSelectedShadowColor) && groupSelectedShadowColor.ToLower() != "inherited")
                                {
                                    selectedShadowColor = groupSelectedShadowColor;
                                }
                                if ((!enabled) && (!StringHelper.OxF3223478(disabledIconImage)))
                                {
                                    iconImage = disabledIconImage;
                                }
                                // Opens a cell in Vertical mode or a row otherwise; the attributes
                                // that follow belong to it.
                                if (popupMode == PopupModeConstants.Vertical)
                                {
                                    writer.Write("<td");
                                }
                                else
                                {
                                    writer.Write("<tr");
                                }
                                // Menu item: the subgroup's numbering and the KN value match the
                                // IE template.
                                if (style == StyleConstants.MenuItem)
                                {
                                    Group subGroup = item.Group;
                                    if (subGroup != null)
                                    {
                                        subGroup.OxCC34BAA7(groupIndex.ToString());
                                    }
                                    if (accessorKeyCode > 0)
                                    {
                                        writer.Write(" ");
                                        writer.Write(GeneratedPrefix);
                                        writer.Write("KN=\"");
                                        if (enabled)
                                        {
                                            writer.Write("0");
                                        }
                                        else
                                        {
                                            writer.Write("1");
                                        }
                                        writer.Write("\"");
                                    }
                                    // The hover text puts a space after T('off'); and after the
                                    // HiI call, but not after NHM. For enabled item 0 of group 1
                                    // at level 1 it reads wmT('off'); wmHiI('1_0',1); before ST.
                                    writer.Write(" onmouseover=\"");
                                    writer.Write(GeneratedPrefix);
                                    writer.Write("T('off'); ");
                                    if (enabled)
                                    {
                                        writer.Write(GeneratedPrefix);
                                        writer.Write("HiI('");
                                        writer.Write(groupId);
                                        writer.Write("_");
                                        writer.Write(index);
                                        writer.Write("',");
                                        writer.Write(level);
                                        writer.Write("); ");
                                    }
                                    else
                                    {
                                        writer.Write(GeneratedPrefix);
                                        writer.Write("NHM('");
                                        writer.Write(groupId);
                                        writer.Write("_");
                                        writer.Write(index);
                                        writer.Write("',");
                                        writer.Write(level);
                                        writer.Write(");");
                                    }
                                    // ST gets the level, plus groupIndex and the item key for an
                                    // enabled item with a subgroup.
                                    writer.Write(GeneratedPrefix);
                                    writer.Write("ST(");
                                    writer.Write(level);
                                    if (subGroup != null)
                                    {
                                        if (enabled)
                                        {
                                            writer.Write(",");
                                            writer.Write(groupIndex);
                                            writer.Write(",'");
                                            writer.Write(groupId);
                                            writer.Write("_");
                                            writer.Write(index);
                                            writer.Write("'");
                                        }
                                    }
                                    writer.Write(")");
                                    if (!StringHelper.OxF3223478(statusBar))
                                    {
                                        writer.Write(";status='");
                                        writer.Write(statusBar);
                                        writer.Write("'");
                                    }
                                    if (!StringHelper.OxF3223478(onMouseOver))
                                    {
                                        writer.Write(";");
                                        writer.Write(onMouseOver);
                                    }
                                    writer.Write(";");
                                    writer.Write("\" onmouseout=\"");
                                    writer.Write(GeneratedPrefix);
                                    writer.Write("T(");
                                    writer.Write(hideTimer);
                                    writer.Write(")");
                                    writer.Write(";");
                                    writer.Write(GeneratedPrefix);
                                    writer.Write("ST()");
                                    if (!StringHelper.OxF3223478(statusBar))
                                    {
                                        writer.Write(";status=''");
                                    }
                                    if (!StringHelper.OxF3223478(onMouseOut))
                                    {
                                        writer.Write(";");
                                        writer.Write(onMouseOut);
                                    }
                                    // onmouseover and onmouseout end with a semicolon. The onClick
                                    // forms below do not add a trailing one.
                                    writer.Write(";");
                                    writer.Write("\"");
                                    // Click handling for enabled items: the client script takes
                                    // precedence, then the URL, and with neither there is no
                                    // onClick.
                                    if (enabled)
                                    {
                                        if (!StringHelper.OxF3223478(clientScript))
                                        {
                                            // The client-script form runs HP(0), looks up Icon and
                                            // IconHover with document.getElementById on the Ico
                                            // and IcoOn ids, and then runs the script.
                                            writer.Write(" onClick=\"");
                                            writer.Write(GeneratedPrefix);
                                            writer.Write("HP(0);");
                                            if (!StringHelper.OxF3223478(iconImage))
                                            {
                                                writer.Write("var Icon=");
                                                writer.Write("document.getElementById('");
                                                writer.Write(GeneratedPrefix);
                                                writer.Write("Ico");
                                                writer.Write(groupId);
                                                writer.Write("_");
                                                writer.Write(index);
                                                writer.Write("');");
                                                if (!StringHelper.OxF3223478(selectedIconImage))
                                                {
                                                    writer.Write("var IconHover=");
                                                    writer.Write("document.getElementById('");
                                                    writer.Write(GeneratedPrefix);
                                                    writer.Write("IcoOn");
                                                    writer.Write(groupId);
                                                    writer.Write("_");
                                                    writer.Write(index);
                                                    writer.Write("');");
                                                }
                                            }
                                            writer.Write(clientScript);
                                            writer.Write("\"");
                                        }
                                        else if (!StringHelper.OxF3223478(url))
                                        {
                                            // The URL form runs HP(0) and sets location.href to
                                            // the URL in single quotes.
                                            writer.Write(" onClick=\"");
                                            writer.Write(GeneratedPrefix);
                                            writer.Write("HP(0);location.href='");
                                            writer.Write(url);
                                            writer.Write("'\"");
                                        }
                                    }
                                    if (popupMode == PopupModeConstants.Vertical)
                                    {
                                        writer.Write("");
                                    }
                                    else
                                    {
                                        writer.Write("><td");
                                    }
                                    // The item cell gets width 1 in this template, along with the
                                    // CBr id, the IC class, and the resolved bgcolor that starts
                                    // the attribute chain.
                                    writer.Write(" width=\"1\" id=\"");
                                    writer.Write(GeneratedPrefix);
                                    writer.Write("CBr");
                                    writer.Write(groupId);
                                    writer.Write("_");
                                    writer.Write(index);
                                    writer.Write("\"");
                                    writer.Write(" class=\"");
                                    writer.Write(GeneratedPrefix);
                                    writer.Write("IC\" bgcolor=\"");
                                    writer.Write(backgroundColor);
                                    // The background attribute is added only from the item's own
                                    // image when it is set and not inherited.
                                    if (!StringHelper.OxF3223478(itemBackgroundImage) && itemBackgroundImage.ToLower() != "inherited")
                                    {
                                        writer.Write("\" background=\"");
                                        writer.Write(imagePath);
                                        writer.Write(itemBackgroundImage);
                                    }
                                    // bg and SB are written together here, unless both the item
                                    // and group selected images defer. bg holds the image path
                                    // plus the item's own BackgroundImage when that is set, not a
                                    // resolved value.
                                    if (StringHelper.OxF3223478(itemSelectedBackgroundImage) || itemSelectedBackgroundImage.ToLower() != "inherited" || StringHelper.OxF3223478(groupSelectedBackgroundImage) || groupSelectedBackgroundImage.ToLower() != "inherited")
                                    {
                                        writer.Write("\" ");
                                        writer.Write(GeneratedPrefix);
                                        writer.Write("bg=\"");
                                        if (!StringHelper.OxF3223478(itemBackgroundImage))
                                        {
                                            writer.Write(imagePath);
                                            writer.Write(itemBackgroundImage);
                                        }
                                        writer.Write("\" ");
                                        writer.Write(GeneratedPrefix);
                                        writer.Write("SB=\"");
                                        if (!StringHelper.OxF3223478(selectedBackgroundImage))
                                        {
                                            writer.Write(imagePath);
                                            writer.Write(selectedBackgroundImage);
                                        }
                                    }
                                    // nobrdr, written as null, and the selected border-color style
                                    // follow the same tests as the IE template.
                                    if (!StringHelper.OxF3223478(menuSelectedHighlightColor) || !StringHelper.OxF3223478(menuSelectedShadowColor))
                                    {
                                        if (StringHelper.OxF3223478(groupSelectedHighlightColor) && StringHelper.OxF3223478(groupSelectedShadowColor)
                                            && (StringHelper.OxF3223478(itemSelectedHighlightColor) || itemSelectedHighlightColor.ToLower() == "inherited")
                                            && (StringHelper.OxF3223478(itemSelectedShadowColor) || itemSelectedShadowColor.ToLower() == "inherited"))
                                        {
                                            writer.Write("\" ");
                                            writer.Write(GeneratedPrefix);
                                            writer.Write("nobrdr=\"null");
                                        }
                                        else if (StringHelper.OxF3223478(itemSelectedHighlightColor) && StringHelper.OxF3223478(itemSelectedShadowColor))
                                        {
                                            writer.Write("\" ");
                                            writer.Write(GeneratedPrefix);
                                            writer.Write("nobrdr=\"null");
                                        }
                                        if (!StringHelper.OxF3223478(selectedHighlightColor) || !StringHelper.OxF3223478(selectedShadowColor))
                                        {
                                            writer.Write("\" style=\"border-color:");
                                            if (!StringHelper.OxF3223478(selectedHighlightColor))
                                            {
                                                writer.Write(selectedHighlightColor);
                                            }
                                            writer.Write(" ");
                                            if (!StringHelper.OxF3223478(selectedShadowColor))
                                            {
                                                writer.Write(selectedShadowColor);
                                            }
                                            writer.Write(" ");
                                            if (!StringHelper.OxF3223478(selectedShadowColor))
                                            {
                                                writer.Write(selectedShadowColor);
                                            }
                                            writer.Write(" ");
                                            if (!StringHelper.OxF3223478(selectedHighlightColor))
                                            {
                                                writer.Write(selectedHighlightColor);
                                            }
                                        }
                                    }
                                    // The inner table and the caption cell come without
                                    // unselectable. The caption cell's id is prefix, Itm,
                                    // groupId_index.
                                    writer.Write("\"><table width=\"100%\" cellspacing=\"0\" cellpadding=\"0\" border=\"0\"><tr>");
                                    writer.Write("<td width=\"100%\" ");
                                    writer.Write("nowrap=\"nowrap\" id=\"");
                                    writer.Write(GeneratedPrefix);
                                    writer.Write("Itm");
                                    writer.Write(groupId);
                                    writer.Write("_");
                                    writer.Write(index);
                                    writer.Write("\"");
                                    // SC is written only when a selected colour was resolved. USC
                                    // is written unless both background colours defer, with
                                    // transparent for a colour that is not set.
                                    if (StringHelper.OxF3223478(itemSelectedColor) || itemSelectedColor.ToLower() != "inherited" || StringHelper.OxF3223478(groupSelectedColor) || groupSelectedColor.ToLower() != "inherited")
                                    {
                                        writer.Write(" ");
                                        writer.Write(GeneratedPrefix);
                                        writer.Write("SC=\"");
                                        writer.Write(selectedColor);
                                        writer.Write("\"");
                                    }
                                    if (StringHelper.OxF3223478(itemBackgroundColor) || itemBackgroundColor.ToLower() != "inherited" || StringHelper.OxF3223478(groupBackgroundColor) || groupBackgroundColor.ToLower() != "inherited")
                                    {
                                        writer.Write(" ");
                                        writer.Write(GeneratedPrefix);
                                        writer.Write("USC=\"");
                                        if (StringHelper.OxF3223478(backgroundColor))
                                        {
                                            writer.Write("transparent");
                                        }
                                        else
                                        {
                                            writer.Write(backgroundColor);
                                        }
                                        writer.Write("\"");
                                    }
                                    // The caption cell always uses the prefixed Itm class.
                                    writer.Write(" class=\"");
                                    writer.Write(GeneratedPrefix);
                                    writer.Write("Itm\">");
                                    // The icon span gets an inline margin-right of
                                    // IconPaddingRight pixels when that is positive, in place of
                                    // the clear-pixel spacer image. In this template
                                    // ClearPixelImage is used only by dividers.
                                    if (!StringHelper.OxF3223478(iconImage))
                                    {
                                        writer.Write("<span");
                                        if (iconPaddingRight > 0)
                                        {
                                            writer.Write(" style=\"margin-right:");
                                            writer.Write(iconPaddingRight);
                                            writer.Write("px\"");
                                        }
                                        writer.Write(">");
                                        writer.Write("<img align=\"absmiddle\" id=\"");
                                        writer.Write(GeneratedPrefix);
                                        writer.Write("Ico");
                                        writer.Write(groupId);
                                        writer.Write("_");
                                        writer.Write(index);
                                        writer.Write("\" src=\"");
                                        writer.Write(imagePath);
                                        writer.Write(iconImage);
                                        // The normal icon writes its border unquoted, and its
                                        // height and width only for positive values.
                                        writer.Write("\" alt=\"\" border=0");
                                        if (iconHeight > 0)
                                        {
                                            writer.Write(" height=\"");
                                            writer.Write(iconHeight);
                                            writer.Write("\"");
                                        }
                                        if (iconWidth > 0)
                                        {
                                            writer.Write(" width=\"");
                                            writer.Write(iconWidth);
                                            writer.Write("\"");
                                        }
                                        writer.Write(" />");
                                        // The hidden selected icon, id prefix, IcoOn,
                                        // groupId_index, is written only when SelectedIconImage is
                                        // set.
                                        if (!StringHelper.OxF3223478(selectedIconImage))
                                        {
                                            writer.Write("<img id=\"");
                                            writer.Write(GeneratedPrefix);
                                            writer.Write("IcoOn");
                                            writer.Write(groupId);
                                            writer.Write("_");
                                            writer.Write(index);
                                            writer.Write("\" style=\"display:none\" align=\"absmiddle\" src=\"");
                                            writer.Write(imagePath);
                                            writer.Write(selectedIconImage);
                                            writer.Write("\" alt=\"\" border=\"0\"");
                                            if (iconHeight > 0)
                                            {
                                                writer.Write(" height=\"");
                                                writer.Write(iconHeight);
                                                writer.Write("\"");
                                            }
                                            if (iconWidth > 0)
                                            {
                                                writer.Write(" width=\"");
                                                writer.Write(iconWidth);
                                                writer.Write("\"");
                                            }
                                            writer.Write(" />");
                                        }
                                        writer.Write("</span>");
                                    }
                                    // The Dis and custom spans nest around the caption and close
                                    // in reverse order.
                                    if (!enabled)
                                    {
                                        writer.Write("<span class=\"");
                                        writer.Write(GeneratedPrefix);
                                        writer.Write("Dis\">");
                                    }
                                    if (!StringHelper.OxF3223478(cssClass))
                                    {
                                        writer.Write("<span class=\"");
                                        writer.Write(cssClass);
                                        writer.Write("\" id=\"");
                                        writer.Write(GeneratedPrefix);
                                        writer.Write("CC");
                                        writer.Write(groupId);
                                        writer.Write("_");
                                        writer.Write(index);
                                        writer.Write("\">");
                                    }
                                    // Caption truncation follows the shared MaxTextLength rule: a
                                    // limit of 3 turns Settings into Set... .
                                    if (caption != null && maxTextLength != 0 && caption.Length > maxTextLength)
                                    {
                                        writer.Write(caption.Substring(0, maxTextLength));
                                        writer.Write("...");
                                    }
                                    else
                                    {
                                        writer.Write(caption);
                                    }
                                    if (!StringHelper.OxF3223478(cssClass))
                                    {
                                        writer.Write("</span>");
                                    }
                                    if (!enabled)
                                    {
                                        writer.Write("</span>");
                                    }
                                    writer.Write("</td>");
                                    // Items with a subgroup get the expander cell with the Exp and
                                    // ExIc ids and the 10 by 10 PopupIcon.
                                    if (subGroup != null)
                                    {
                                        writer.Write("<td id=\"");
                                        writer.Write(GeneratedPrefix);
                                        writer.Write("Exp");
                                        writer.Write(groupId);
                                        writer.Write("_");
                                        writer.Write(index);
                                        writer.Write("\" class=\"");
                                        writer.Write(GeneratedPrefix);
                                        writer.Write("Exp\" style=\"padding-right:5px\">");
                                        writer.Write("<img id=\"");
                                        writer.Write(GeneratedPrefix);
                                        writer.Write("ExIc");
                                        writer.Write(groupId);
                                        writer.Write("_");
                                        writer.Write(index);
                                        writer.Write("\" src=\"");
                                        writer.Write(imagePath);
                                        writer.Write(popupIcon);
                                        writer.Write("\" width=\"10\" height=\"10\" alt=\"\" border=\"0\" />");
                                        writer.Write("</td>");
                                    }
                                    writer.Write("</tr></table>");
                                    if (popupMode == PopupModeConstants.Vertical)
                                    {
                                        writer.Write("");
                                    }
                                    else
                                    {
                                        writer.Write("</td>");
                                    }
                                    // The counter advances once for each menu item with a
                                    // subgroup, after its number has been used in ST.
                                    if (subGroup != null)
                                    {
                                        groupIndex += 1;
                                    }
                                }
                                else if (style == StyleConstants.Divider)
                                {
                                    // Divider: KN 3 when AccessorKeyCode is positive, NHM('space',
                                    // level) on hover, and T with HideTimer on leave.
                                    int dividerHeight = item.DividerHeight;
                                    string dividerColor = item.DividerColor;
                                    string dividerBackgroundImage = item.DividerBackgroundImage;
                                    string dividerImage = item.DividerImage;
                                    string dividerImageAlignment = item.DividerImageAlignment;
                                    if (accessorKeyCode > 0)
                                    {
                                        writer.Write(" ");
                                        writer.Write(GeneratedPrefix);
                                        writer.Write("KN=\"");
                                        writer.Write("3");
                                        writer.Write("\"");
                                    }
                                    writer.Write(" onmouseover=\"");
                                    writer.Write(GeneratedPrefix);
                                    writer.Write("T('off');");
                                    writer.Write(GeneratedPrefix);
                                    writer.Write("NHM('space',");
                                    writer.Write(level);
                                    writer.Write(");");
                                    writer.Write("\" onmouseout=\"");
                                    writer.Write(GeneratedPrefix);
                                    writer.Write("T(");
                                    writer.Write(hideTimer);
                                    writer.Write(")\"");
                                    if (popupMode == PopupModeConstants.Vertical)
                                    {
                                        writer.Write("");
                                    }
                                    else
                                    {
                                        writer.Write("><td");
                                    }
                                    // The divider cell takes an optional align, DividerColor as
                                    // bgcolor, and an optional background image.
                                    if (!StringHelper.OxF3223478(dividerImageAlignment))
                                    {
                                        writer.Write(" align=\"");
                                        writer.Write(dividerImageAlignment);
                                        writer.Write("\"");
                                    }
                                    writer.Write(" bgcolor=\"");
                                    writer.Write(dividerColor);
                                    writer.Write("\"");
                                    if (!StringHelper.OxF3223478(dividerBackgroundImage))
                                    {
                                        writer.Write(" background=\"");
                                        writer.Write(imagePath);
                                        writer.Write(dividerBackgroundImage);
                                        writer.Write("\"");
                                    }
                                    // No colspan is written here. The size attribute is still
                                    // width in Vertical mode and height otherwise, taken from
                                    // DividerHeight.
                                    writer.Write(" ");
                                    if (popupMode == PopupModeConstants.Vertical)
                                    {
                                        writer.Write("width");
                                    }
                                    else
                                    {
                                        writer.Write("height");
                                    }
                                    writer.Write("=\"");
                                    writer.Write(dividerHeight);
                                    writer.Write("\">");
                                    // The divider always holds a display:block image: DividerImage
                                    // when it is set, or otherwise a 1 by 1 ClearPixelImage behind
                                    // the image path.
                                    if (!StringHelper.OxF3223478(dividerImage))
                                    {
                                        writer.Write("<img style=\"display:block\" border=\"0\" alt=\"\" src=\"");
                                        writer.Write(imagePath);
                                        writer.Write(dividerImage);
                                        writer.Write("\" />");
                                    }
                                    else
                                    {
                                        writer.Write("<img style=\"display:block\" src=\"");
                                        writer.Write(imagePath);
                                        writer.Write(clearPixelImage);
                                        writer.Write("\" width=\"1\" height=\"1\" alt=\"\" border=\"0\" />");
                                    }
                                    if (popupMode == PopupModeConstants.Vertical)
                                    {
                                        writer.Write("");
                                    }
                                    else
                                    {
                                        writer.Write("</td>");
                                    }
                                }
                                // Each item closes with its cell in Vertical mode or its row
                                // otherwise.
                                if (popupMode == PopupModeConstants.Vertical)
                                {
                                    writer.Write("</td>");
                                }
                                else
                                {
                                    writer.Write("</tr>");
                                }
                            }
                            // After the loop, the shared Vertical row, the item table, and the
                            // border divs close in the reverse of their opening order.
                            if (popupMode == PopupModeConstants.Vertical)
                            {
                                writer.Write("</tr>");
                            }
                            writer.Write("</table>");
                            if (borderSize > 0)
                            {
                                writer.Write("</div>");
                                if (borderSize == 2)
                                {
                                    writer.Write("</div>");
                                }
                            }
                            // Closes the background table only under the same test that opened it.
                            // backgroundImage has kept its popup-level value through the loop.
                            if (!StringHelper.OxF3223478(backgroundImage))
                            {
                                writer.Write("</td></tr></table>");
                            }
                            // Closes the popup div; the scroll divs follow as its siblings.
                            writer.Write("</div>");
                            // The scroll divs SU and SD have the same handler text as the IE
                            // template, without the jscript: labels.
                            if (scrollEnabled)
                            {
                                writer.Write("<div id=\"");
                                writer.Write(GeneratedPrefix);
                                writer.Write("SU");
                                writer.Write(groupId);
                                writer.Write("\" class=\"");
                                writer.Write(GeneratedPrefix);
                                writer.Write("Scr\" onmouseover=\"");
                                writer.Write(GeneratedPrefix);
                                writer.Write("ScrS=1;");
                                writer.Write(GeneratedPrefix);
                                writer.Write("ScrU('");
                                writer.Write(groupId);
                                writer.Write("',");
                                writer.Write(level);
                                writer.Write(");\" onmouseout=\"");
                                writer.Write(GeneratedPrefix);
                                writer.Write("ScrMO('");
                                writer.Write(groupId);
                                writer.Write("',1);\"><img /></div>");
                                writer.Write("<div id=\"");
                                writer.Write(GeneratedPrefix);
                                writer.Write("SD");
                                writer.Write(groupId);
                                writer.Write("\" class=\"");
                                writer.Write(GeneratedPrefix);
                                writer.Write("Scr\" onmouseover=\"");
                                writer.Write(GeneratedPrefix);
                                writer.Write("ScrS=1;");
                                writer.Write(GeneratedPrefix);
                                writer.Write("ScrD('");
                                writer.Write(groupId);
                                writer.Write("',");
                                writer.Write(level);
                                writer.Write(");\" onmouseout=\"");
                                writer.Write(GeneratedPrefix);
                                writer.Write("ScrMO('");
                                writer.Write(groupId);
                                writer.Write("',0);\"><img /></div>");
                            }
                            break;
                        }
                }

                // Recursion runs after this group's popup is complete. Each child popup is written
                // after it, followed by all of that child's descendants before the next sibling.
                // Every item's Group is read here, whatever its style. The child receives this
                // groupId as parentGroupId and the item index as parentItemIndex for its parent
                // hover handler.
                for (int index = 0; index < count; index++)
                {
                    Item item = items[index];
                    Group subGroup = item.Group;
                    if (subGroup != null)
                    {
                        // level rises by one only for the child call and is restored afterwards,
                        // so sibling subgroups all render at the same depth. groupIndex is not
                        // reset. If this group's subgroups took 4 and 5, the first child's own
                        // subgroups continue from 6.
                        level += 1;
                        RenderMenu(webMenu, subGroup, generate, writer, groupId, index, ref groupIndex, ref level);
                        level -= 1;
                    }
                }
            }
        }

    }

}
