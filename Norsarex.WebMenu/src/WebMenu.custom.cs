/*
 * Builds the stylesheet text for one WebMenu by writing CSS class rules to an EscapingTextWriter.
 * Every selector is the menu's generated prefix plus a fixed suffix, and every value comes from
 * the WebMenu, its MenuBar, its ItemFont or its ButtonFont. The menu bar's DisplayMode decides the
 * first block of rules. Horizontal mode writes the dock, bar, button, handle, navigation, dragging
 * and title rules, and vertical mode writes a smaller bar and button set. The item, popup,
 * disabled and optional scroll rules are then written in every mode, so for any other mode they
 * are the only output.
 */
namespace Norsarex.WebMenu
{
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using Norsarex.WebMenu;

    #region MenuRenderer Class
    ///<summary>MenuRenderer</summary>
    internal class MenuRenderer{
		/// <summary>
		/// Reads every setting into locals first and then writes the rules in a fixed order.
		/// Nothing is returned; the output is whatever the writer receives. No setting is checked
		/// or changed, so a null or empty string goes into the CSS value exactly as the property
		/// returns it.
		/// </summary>
		internal static void WriteStyles(WebMenu webMenu, EscapingTextWriter iPage){
            // Each selector is written as "." + this prefix + a suffix, so a prefix of "m1" gives
            // class names such as ".m1Btns" and ".m1Itm".
            string WebMenuID = webMenu.GeneratedPrefix;

            MenuBar iMenuBar = webMenu.MenuBar;
            bool navigatorEnabled = webMenu.ScrollEnabled;
            DisplayModeConstants displayMode = DisplayModeConstants.None;
            int zIndex = webMenu.ZIndex;
            string backgroundColor = webMenu.BackgroundColor;
            string selTextColor = webMenu.SelectedTextColor;
            string selColor = webMenu.SelectedColor;
            string selHColor = webMenu.SelectedHighlightColor;
            string selSColor = webMenu.SelectedShadowColor;
            string disColor = webMenu.DisabledTextColor;
            string mouseCursor = webMenu.MouseCursor;
            bool dragEnabled = iMenuBar.AbsoluteDragEnabled;
            bool dockEnabled = iMenuBar.AbsoluteDockEnabled;
            // Item font values are copied here because iFont is pointed at the button font further
            // down.
            Font iFont = webMenu.ItemFont;
            string itemColor = iFont.Color;
            string itemFamily = iFont.Family;
            string itemSize = iFont.Size;
            string itemStyle = iFont.Style;
            string itemTDecor = iFont.TextDecoration;
            string itemWeight = iFont.Weight;
            int itmRightIndent = iFont.PaddingRight;
            int itmLeftIndent = iFont.PaddingLeft;
            int itmBottomIndent = iFont.PaddingBottom;
            int itmTopIndent = iFont.PaddingTop;
            displayMode = iMenuBar.DisplayMode;
            string McolorBackground = iMenuBar.BackgroundColor;
            int borderSize = iMenuBar.BorderSize;
            string McolorInnerHighLight = iMenuBar.InnerHighlightColor;
            string McolorInnerShadow = iMenuBar.InnerShadowColor;
            string McolorBorderHighLight = iMenuBar.OuterHighlightColor;
            string McolorBorderShadow = iMenuBar.OuterShadowColor;
            // From here on iFont refers to ButtonFont, so every B-prefixed local below describes
            // buttons and not items.
            iFont = webMenu.ButtonFont;
            int BrightIndent = iFont.PaddingRight;
            int BleftIndent = iFont.PaddingLeft;
            int BbottomIndent = iFont.PaddingBottom;
            int BtopIndent = iFont.PaddingTop;
            // Despite its name, this holds the button font's Color and is written only as the CSS
            // text color, never as a background.
            string BcolorBackground = iFont.Color;
            string BItemFamily = iFont.Family;
            string BItemSize = iFont.Size;
            string BItemStyle = iFont.Style;
            string BItemTDecor = iFont.TextDecoration;
            string BItemWeight = iFont.Weight;

            //<HORIZONTAL DISPLAY SCHEME>
            if(displayMode == DisplayModeConstants.Horizontal){
                //defines the docking top region absolutely positioned that scrolls with the page (Absolute Positioning)
                iPage.Write("\r\n.");
                // Each rule in the mode-specific blocks starts with a CRLF before the selector,
                // while the general rules further down end with one.
                iPage.Write(WebMenuID);
                // The dock region is hidden by default (display:none) and spans the page width.
                iPage.Write("Dock{display:none;position:absolute;top:0px;left:0px;border:dotted #000000 1px;padding:0px;width:100%;}");

                //<MENUBAR STYLES>
                //defines the controlling area of the menubar...
                iPage.Write("\r\n.");
                iPage.Write(WebMenuID);
                iPage.Write("Btns{");
                //the menubar is only absolutely positioned if the user enables it
                if(dockEnabled||dragEnabled){
                    // The bar is taken out of the page flow and given the configured z-index only
                    // when it can be dragged or docked.
                    iPage.Write("position:absolute;");
                    iPage.Write("z-index:"); iPage.Write(zIndex); iPage.Write(";"); }
                iPage.Write("text-align:left;");
                iPage.Write("top:0px;left:0px;background-color:");    //solid color... for display
                iPage.Write(McolorBackground); iPage.Write(";");
                if(borderSize != 0||dockEnabled){ //highlight/shadow... 3D look
                    // The outer bevel is written when BorderSize is nonzero or docking is on. Its
                    // width is always 1px whatever BorderSize holds: highlight color on top and
                    // left, shadow color on bottom and right.
                    iPage.Write("border-top: solid ");
                    iPage.Write(McolorBorderHighLight); iPage.Write(" 1px;");
                    iPage.Write("border-left: solid ");
                    iPage.Write(McolorBorderHighLight); iPage.Write(" 1px;");
                    iPage.Write("border-bottom: solid ");
                    iPage.Write(McolorBorderShadow); iPage.Write(" 1px;");
                    iPage.Write("border-right: solid ");
                    iPage.Write(McolorBorderShadow); iPage.Write(" 1px;"); }
                iPage.Write("padding:0px;");
                iPage.Write("cursor:"); iPage.Write(mouseCursor); iPage.Write(";");
                if(dragEnabled||dockEnabled){
                    // A floating bar shrinks to its content, while a bar in the page flow fills
                    // the full width.
                    iPage.Write("width:auto;}");    }
                else{
                    iPage.Write("width:100%;}"); }

                //defines the inner area of the controlling area to use the inner highlights...
                iPage.Write("\r\n.");
                iPage.Write(WebMenuID);
                iPage.Write("IBr{background-color:");    //solid color... for display
                iPage.Write(McolorBackground); iPage.Write(";");
                if(borderSize == 2||dockEnabled){ //highlight/shadow... 3D look
                    // The inner bevel needs BorderSize to be exactly 2 (or docking on). A
                    // BorderSize of 1 gives only the outer frame and 2 gives both frames, a
                    // two-layer 3D edge.
                    iPage.Write("border-top: solid ");
                    iPage.Write(McolorInnerHighLight); iPage.Write(" 1px;");
                    iPage.Write("border-left: solid ");
                    iPage.Write(McolorInnerHighLight); iPage.Write(" 1px;");
                    iPage.Write("border-bottom: solid ");
                    iPage.Write(McolorInnerShadow); iPage.Write(" 1px;");
                    iPage.Write("border-right: solid ");
                    iPage.Write(McolorInnerShadow); iPage.Write(" 1px;"); }
                
                iPage.Write("padding:0px;width:100%;}");
                //</MENUBAR STYLES>

                //<BUTTON STYLES>
                //button styles...
                iPage.Write("\r\n.");
                iPage.Write(WebMenuID);
                // All four button borders are drawn in the bar's background color. Each button
                // therefore keeps a 1px frame on every side while looking borderless against the
                // bar.
                iPage.Write("Btn{background-color:");
                iPage.Write(McolorBackground); iPage.Write(";border-top: solid ");  //solid color... for display
                iPage.Write(McolorBackground); iPage.Write(" 1px;border-left: solid ");
                iPage.Write(McolorBackground); iPage.Write(" 1px;border-bottom: solid ");
                iPage.Write(McolorBackground); iPage.Write(" 1px;border-right: solid ");
                iPage.Write(McolorBackground); iPage.Write(" 1px;color:");
                iPage.Write(BcolorBackground); iPage.Write(";font-family:");
                iPage.Write(BItemFamily); iPage.Write(";font-size:");
                iPage.Write(BItemSize); iPage.Write(";font-style:");
                iPage.Write(BItemStyle); iPage.Write(";text-decoration:");
                iPage.Write(BItemTDecor); iPage.Write(";font-weight:");
                iPage.Write(BItemWeight); iPage.Write(";text-align:center;padding-top:"); 
                iPage.Write(BtopIndent); iPage.Write("px;padding-bottom:"); 
                iPage.Write(BbottomIndent); iPage.Write("px;padding-left:");
                iPage.Write(BleftIndent); iPage.Write("px;padding-right:");
                iPage.Write(BrightIndent); iPage.Write("px;}");

                //handle drag region...
                iPage.Write("\r\n.");
                iPage.Write(WebMenuID);
                // The drag handle is a 3px-wide strip with a move cursor. It always uses the inner
                // bevel colors, whatever BorderSize is set to.
                iPage.Write("Hdl{background-color:");
                iPage.Write(McolorBackground); iPage.Write(";border-top: solid ");  //solid color... for display
                iPage.Write(McolorInnerHighLight); iPage.Write(" 1px;border-left: solid ");
                iPage.Write(McolorInnerHighLight); iPage.Write(" 1px;border-bottom: solid ");
                iPage.Write(McolorInnerShadow); iPage.Write(" 1px;border-right: solid ");
                iPage.Write(McolorInnerShadow); iPage.Write(" 1px;cursor:move;width:3px;}");
                //</BUTTON STYLES>

                //<NAVIGATION HANDLER STYLES>
                iPage.Write("\r\n.");
                iPage.Write(WebMenuID);
                // This rule uses fixed grey border and text colors rather than menu settings.
                // text-decoration appears twice, and under CSS the later "none" is the one that
                // applies.
                iPage.Write("R7{position:absolute;border:outset #808080 1px;width:100%;");
                iPage.Write("color:#d0d0d0;font-family:");
                iPage.Write(BItemFamily); iPage.Write(";font-size:");
                iPage.Write(BItemSize); iPage.Write(";font-style:");
                iPage.Write(BItemStyle); iPage.Write(";text-decoration:");
                iPage.Write(BItemTDecor); iPage.Write(";font-weight:");
                iPage.Write(BItemWeight); iPage.Write(";text-align:center;text-decoration:none;padding:3px;}");

                iPage.Write("\r\n.");
                iPage.Write(WebMenuID);
                // S1 sets only absolute positioning; any placement values must come from
                // elsewhere.
                iPage.Write("S1{position:absolute;}");
                //</NAVIGATION HANDLER STYLES>

                //<WINDOW DRAGGING STYLES>
                iPage.Write("\r\n.");
                iPage.Write(WebMenuID);
                // The dragging outline is a 1px outset border in the bar's background color.
                iPage.Write("A0{border-style:outset;border-color:");
                iPage.Write(McolorBackground); iPage.Write(";border-width:1px;}");
                //</WINDOW DRAGGING STYLES>

                //<TITLEBAR/BUTTON STYLES>
                if(dragEnabled||dockEnabled)
                {
                    // When the bar floats, the title rule uses a fixed 3px padding instead of the
                    // button font's paddings.
                    iPage.Write("\r\n.");
                    iPage.Write(WebMenuID);
                    iPage.Write("H0{color:");
                    iPage.Write(BcolorBackground); iPage.Write(";font-family:");
                    iPage.Write(BItemFamily); iPage.Write(";font-size:");
                    iPage.Write(BItemSize); iPage.Write(";font-style:");
                    iPage.Write(BItemStyle); iPage.Write(";text-decoration:");
                    iPage.Write(BItemTDecor); iPage.Write(";font-weight:");
                    iPage.Write(BItemWeight); iPage.Write(";text-align:center;padding:3px;}"); 
                }
                else
                {
                    // In the page flow, the title rule takes its four paddings from ButtonFont,
                    // the same values the Btn rule uses.
                    iPage.Write("\r\n.");
                    iPage.Write(WebMenuID);
                    iPage.Write("H0{color:");
                    iPage.Write(BcolorBackground); iPage.Write(";font-family:");
                    iPage.Write(BItemFamily); iPage.Write(";font-size:");
                    iPage.Write(BItemSize); iPage.Write(";font-style:");
                    iPage.Write(BItemStyle); iPage.Write(";text-decoration:");
                    iPage.Write(BItemTDecor); iPage.Write(";font-weight:");
                    iPage.Write(BItemWeight); iPage.Write(";text-align:center;padding-top:"); 
                    iPage.Write(BtopIndent); iPage.Write("px;padding-bottom:"); 
                    iPage.Write(BbottomIndent); iPage.Write("px;padding-left:");
                    iPage.Write(BleftIndent); iPage.Write("px;padding-right:");
                    iPage.Write(BrightIndent); iPage.Write("px;}"); 
                }

                iPage.Write("\r\n.");
                iPage.Write(WebMenuID);
                // C7 uses the button font with a fixed 3px padding in both the floating and the
                // in-flow cases.
                iPage.Write("C7{color:");
                iPage.Write(BcolorBackground); iPage.Write(";font-family:");
                iPage.Write(BItemFamily); iPage.Write(";font-size:");
                iPage.Write(BItemSize); iPage.Write(";font-style:");
                iPage.Write(BItemStyle); iPage.Write(";text-decoration:");
                iPage.Write(BItemTDecor); iPage.Write(";font-weight:");
                iPage.Write(BItemWeight); iPage.Write(";text-align:center;padding:3px;}"); 
                //</TITLEBAR/BUTTON STYLES>

            }//</HORIZONTAL DISPLAY SCHEME>

            //<VERTICAL DISPLAY SCHEME>
            if(displayMode == DisplayModeConstants.Vertical){
                //menubar styles... Background Colors
                iPage.Write("\r\n.");
                iPage.Write(WebMenuID);
                // In vertical mode the bar is always relatively positioned and gets no z-index.
                // The drag and dock flags are not consulted here.
                iPage.Write("Btns{position:relative;background-color:");    //solid color... for display
                iPage.Write(McolorBackground); iPage.Write(";"); //highlight/shadow... 3D look
                if(borderSize>0){
                    // The outer bevel is written only for a positive BorderSize. The horizontal
                    // branch tests for nonzero instead, so a negative value draws a frame only in
                    // horizontal mode.
                    iPage.Write("border-top: solid ");
                    iPage.Write(McolorBorderHighLight); iPage.Write(" 1px;border-left: solid ");
                    iPage.Write(McolorBorderHighLight); iPage.Write(" 1px;border-bottom: solid ");
                    iPage.Write(McolorBorderShadow); iPage.Write(" 1px;border-right: solid ");
                    iPage.Write(McolorBorderShadow); iPage.Write(" 1px;"); }
                iPage.Write("padding:0px;width:100%;cursor:");
                iPage.Write(mouseCursor); iPage.Write(";}");
                
                iPage.Write("\r\n.");
                iPage.Write(WebMenuID);
                iPage.Write("IBr{background-color:");    //solid color... for display
                iPage.Write(McolorBackground); iPage.Write(";"); //highlight/shadow... 3D look
                // As in horizontal mode, only a BorderSize of exactly 2 adds the inner bevel.
                if(borderSize == 2){
                    iPage.Write("border-top: solid ");
                    iPage.Write(McolorInnerHighLight); iPage.Write(" 1px;border-left: solid ");
                    iPage.Write(McolorInnerHighLight); iPage.Write(" 1px;border-bottom: solid ");
                    iPage.Write(McolorInnerShadow); iPage.Write(" 1px;border-right: solid ");
                    iPage.Write(McolorInnerShadow); iPage.Write(" 1px;"); }
                iPage.Write("padding:0px;width:100%;}");

                iPage.Write("\r\n.");
                iPage.Write(WebMenuID);
                // The vertical Btn rule sets only colors, borders and paddings. The button's font
                // settings are written separately in the BF rule.
                iPage.Write("Btn{background-color:");    //solid color... for display
                iPage.Write(McolorBackground); iPage.Write(";border-top: solid ");
                iPage.Write(McolorBackground); iPage.Write(" 1px;border-left: solid ");
                iPage.Write(McolorBackground); iPage.Write(" 1px;border-bottom: solid ");
                iPage.Write(McolorBackground); iPage.Write(" 1px;border-right: solid ");
                iPage.Write(McolorBackground); iPage.Write(" 1px;padding-top:");
                iPage.Write(BtopIndent); iPage.Write("px;padding-bottom:");
                iPage.Write(BbottomIndent); iPage.Write("px;padding-left:");
                iPage.Write(BleftIndent); iPage.Write("px;padding-right:");
                iPage.Write(BrightIndent); iPage.Write("px;}");

                iPage.Write("\r\n.");
                iPage.Write(WebMenuID);
                iPage.Write("BF{color:");
                iPage.Write(BcolorBackground); iPage.Write(";font-family:");
                iPage.Write(BItemFamily); iPage.Write(";font-size:");
                iPage.Write(BItemSize); iPage.Write(";font-style:");
                iPage.Write(BItemStyle); iPage.Write(";text-decoration:");
                iPage.Write(BItemTDecor); iPage.Write(";font-weight:");
                iPage.Write(BItemWeight); iPage.Write(";}");

                iPage.Write("\r\n.");
                iPage.Write(WebMenuID);
                // The vertical title is left-aligned and padded like a button, unlike the centered
                // horizontal title.
                iPage.Write("H0{color:");
                iPage.Write(BcolorBackground); iPage.Write(";font-family:");
                iPage.Write(BItemFamily); iPage.Write(";font-size:");
                iPage.Write(BItemSize); iPage.Write(";font-style:");
                iPage.Write(BItemStyle); iPage.Write(";text-decoration:");
                iPage.Write(BItemTDecor); iPage.Write(";font-weight:");
                iPage.Write(BItemWeight); iPage.Write(";text-align:left;padding-top:");
                iPage.Write(BtopIndent); iPage.Write("px;padding-bottom:");
                iPage.Write(BbottomIndent); iPage.Write("px;padding-left:");
                iPage.Write(BleftIndent); iPage.Write("px;padding-right:");
                iPage.Write(BrightIndent); iPage.Write("px;}");
            }//</VERTICAL DISPLAY SCHEME>

            //<GENERAL ITEM STYLES>
            iPage.Write("\r\n.");
            // The rules from here down are written for every display mode.
            iPage.Write(WebMenuID);
            // Padding uses the CSS shorthand order top, right, bottom, left. For example, ItemFont
            // paddings of top 2, right 4, bottom 2 and left 8 produce "padding:2px 4px 2px 8px".
            iPage.Write("Itm {font-family:"); iPage.Write(itemFamily);
            iPage.Write("; font-size:"); iPage.Write(itemSize);
            iPage.Write("; font-weight:"); iPage.Write(itemWeight);
            iPage.Write("; font-style:"); iPage.Write(itemStyle);
            iPage.Write("; color:"); iPage.Write(itemColor);
            iPage.Write("; text-align:left");
            iPage.Write("; text-decoration:"); iPage.Write(itemTDecor);
            iPage.Write("; padding:"); iPage.Write(itmTopIndent); iPage.Write("px ");
            iPage.Write(itmRightIndent); iPage.Write("px ");
            iPage.Write(itmBottomIndent); iPage.Write("px ");
            iPage.Write(itmLeftIndent); iPage.Write("px}\r\n");

            iPage.Write("."); iPage.Write(WebMenuID);
            // IO repeats the Itm font and padding but uses the selected text color, and it sets no
            // text-align.
            iPage.Write("IO {font-family:"); iPage.Write(itemFamily);
            iPage.Write("; font-size:"); iPage.Write(itemSize);
            iPage.Write("; font-weight:"); iPage.Write(itemWeight);
            iPage.Write("; font-style:"); iPage.Write(itemStyle);
            iPage.Write("; color:"); iPage.Write(selTextColor);
            iPage.Write("; text-decoration:"); iPage.Write(itemTDecor);
            iPage.Write("; padding:"); iPage.Write(itmTopIndent); iPage.Write("px ");
            iPage.Write(itmRightIndent); iPage.Write("px ");
            iPage.Write(itmBottomIndent); iPage.Write("px ");
            iPage.Write(itmLeftIndent); iPage.Write("px}\r\n");
            //border around selected item...
            iPage.Write(".");
            iPage.Write(WebMenuID);
            // The four border-color slots are top, right, bottom and left: highlight, shadow,
            // shadow, highlight. An empty color leaves its slot blank. For example, a highlight of
            // "red" with no shadow yields "border-color:red   red".
            iPage.Write("IC {border-color:"); 
            if (!StringHelper.Empty(selHColor))
            {
                iPage.Write(selHColor); 
            }
            iPage.Write(" "); 
            if (!StringHelper.Empty(selSColor))
            {
                iPage.Write(selSColor);
            }
            iPage.Write(" "); 
            if (!StringHelper.Empty(selSColor))
            {
                iPage.Write(selSColor);
            }
            iPage.Write(" "); 
            if (!StringHelper.Empty(selHColor))
            {
                iPage.Write(selHColor);
            }
            iPage.Write("; border-style:solid; border-width:0px;");
            // The 1px padding is added only when at least one selection border color is set. When
            // both are empty, the IC rule adds no padding.
            if(!StringHelper.Empty(selHColor) || !StringHelper.Empty(selSColor)){
                iPage.Write("padding:1px;"); }
            iPage.Write("}\r\n");
            //expandable indicator style...
            iPage.Write(".");
            iPage.Write(WebMenuID);
            // Exp sets only the cursor, using the same cursor as the rest of the menu.
            iPage.Write("Exp {cursor:"); iPage.Write(mouseCursor); iPage.Write(";}\r\n");
            //popup style...
            iPage.Write(".");
            iPage.Write(WebMenuID);
            iPage.Write("PB {cursor:"); iPage.Write(mouseCursor);
            // Popups start hidden and offset to the left, with a z-index 1000 above the configured
            // one. For example, a ZIndex of 5 gives 1005, which places them above a floating bar
            // that uses 5.
            iPage.Write("; position:absolute; left:-500; display:none; z-index:"); iPage.Write(zIndex+1000);
            iPage.Write("; text-align:left;");
            iPage.Write("}\r\n");
            //disabled item style...
            iPage.Write(".");
            iPage.Write(WebMenuID);
            // The disabled rule changes only the text color.
            iPage.Write("Dis {color:"); iPage.Write(disColor);
            iPage.Write("}\r\n");
            //scroll button style when scrolling is enabled...
            if(navigatorEnabled){
                // The scroll rule is written only when ScrollEnabled is true. It takes the
                // WebMenu's BackgroundColor rather than the menu bar's, and it shares the popups'
                // raised z-index.
                iPage.Write(".");
                iPage.Write(WebMenuID);
                iPage.Write("Scr {cursor:"); iPage.Write(mouseCursor);
                iPage.Write("; padding-top:2px; padding-bottom:2px; text-align:center; position:absolute; left:-500; display:none; background-color:");
                iPage.Write(backgroundColor);
                iPage.Write("; z-index:"); iPage.Write(zIndex+1000);
                iPage.Write("}\r\n");
            }//</GENERAL ITEM STYLES>

        } //function
    }//class
    #endregion //MenuRenderer
}
