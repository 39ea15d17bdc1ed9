/*
 * Generates a drop-down menu's client output as three coordinated pieces: a prefixed style sheet
 * (WriteStyles), one JavaScript runtime shared by every menu on the page (WriteScript), and
 * per-menu markup (WriteHtml). WriteHtml writes the bar buttons, calls the recursive WritePopup
 * for every popup, then writes a hidden JSON settings block and small global wrapper functions.
 * The script finds elements by joining the menu prefix, a fixed tag and a key, and it reads the
 * settings block through its iswmZU loader. Class names, id tags, argument orders and default
 * values must therefore stay identical on both sides. WriteHtml must assign top-level group keys
 * before WritePopup reads them. WritePopup then gives nested groups numeric keys as it writes
 * their parent items.
 */
using System;
using System.Web;
using System.Web.UI;
using Norsarex.PanelBar;

using Norsarex.WebMenu;

namespace Norsarex.WebMenu { 
	/// <summary>
	/// The class keeps no state of its own. Each method reads only the WebMenu and ScriptWriter
	/// passed in. The only side effect besides output is that WriteHtml and WritePopup store group
	/// keys on the Group objects through SetInternalName.
	/// </summary>
	internal class MenuRenderer {
		
		/// <summary>
		/// Writes the menu's style sheet. Every class name is prefixed through WritePrefixed, and the
		/// script builds the same names with iswmGE(prefix, name). Renaming a class needs changes
		/// in both places.
		/// </summary>
		internal static void WriteStyles(WebMenu menu, ScriptWriter writer) {
			// Every menu setting is copied into a local once, before any text is written. All the
			// rules below read only these copies.
			string backgroundColor = menu.BackgroundColor;
			string backgroundImage = menu.BackgroundImage;
			int borderSize = menu.BorderSize;
			string disabledTextColor = menu.DisabledTextColor;
			string innerHighlightColor = menu.InnerHighlightColor;
			string innerShadowColor = menu.InnerShadowColor;
			string localImagePath = menu.LocalImagePath;
			string mouseCursor = menu.MouseCursor;
			string outerHighlightColor = menu.OuterHighlightColor;
			string outerShadowColor = menu.OuterShadowColor;
			string popupIcon = menu.PopupIcon;
			PopupModeConstants popupMode = menu.PopupMode;
			string scrollDownActiveImage = menu.ScrollDownActiveImage;
			string scrollDownEnabledImage = menu.ScrollDownEnabledImage;
			bool scrollEnabled = menu.ScrollEnabled;
			string scrollUpActiveImage = menu.ScrollUpActiveImage;
			string scrollUpEnabledImage = menu.ScrollUpEnabledImage;
			string selectedHighlightColor = menu.SelectedHighlightColor;
			string selectedPopupIcon = menu.SelectedPopupIcon;
			string selectedShadowColor = menu.SelectedShadowColor;
			string serverImagePath = menu.ServerImagePath;
			string shadowColor = menu.ShadowColor;
			bool shadowEnabled = menu.ShadowEnabled;
			int shadowStrength = menu.ShadowStrength;
			int shadowXOffset = menu.ShadowXOffset;
			int shadowYOffset = menu.ShadowYOffset;
			int zIndex = menu.ZIndex;
			// imagePath is passed with each image name to WriteUrl. Elsewhere in this class it is
			// written directly before an image name, so it acts as the folder part of every
			// configured image. Built-in images ignore it because they are passed with their own
			// data URL prefix.
			string imagePath = null;
			// Images come from LocalImagePath under this condition and from ServerImagePath
			// otherwise. imagePath stays null when the chosen path is empty.
			if (menu.IsDesignMode() && !menu.IsOptionEnabled()) {
				if (!Ox2C5.IsNullOrEmpty(localImagePath)) {
					imagePath = localImagePath;
				}
			}
			else if (!Ox2C5.IsNullOrEmpty(serverImagePath)) {
				imagePath = serverImagePath;
			}
			// Button font values style the bar and its buttons. The item font below styles popup
			// items.
			Font buttonFont = menu.ButtonFont;
			string buttonColor = buttonFont.Color;
			string buttonFamily = buttonFont.Family;
			int buttonPaddingBottom = buttonFont.PaddingBottom;
			// Button padding is reduced by one and never goes below zero. For example, a font
			// padding of 6 becomes 5 and 0 stays 0. The reduced values feed the Handle,
			// HandleBorder and button rules below.
			if (buttonPaddingBottom > 0) {
				buttonPaddingBottom--;
			}
			int buttonPaddingLeft = buttonFont.PaddingLeft;
			if (buttonPaddingLeft > 0) {
				buttonPaddingLeft--;
			}
			int buttonPaddingRight = buttonFont.PaddingRight;
			if (buttonPaddingRight > 0) {
				buttonPaddingRight--;
			}
			int buttonPaddingTop = buttonFont.PaddingTop;
			if (buttonPaddingTop > 0) {
				buttonPaddingTop--;
			}
			string buttonSize = buttonFont.Size;
			string buttonStyle = buttonFont.Style;
			string buttonTextDecoration = buttonFont.TextDecoration;
			string buttonWeight = buttonFont.Weight;
			// Bar settings decide which optional rules are written. A horizontal bar with
			// AbsoluteDragEnabled or AbsoluteDockEnabled gets fixed positioning, a z-index and a
			// shadow. Docking alone also forces both border rules.
			MenuBar menuBar = menu.MenuBar;
			bool absoluteDockEnabled = menuBar.AbsoluteDockEnabled;
			bool absoluteDragEnabled = menuBar.AbsoluteDragEnabled;
			string barBackgroundColor = menuBar.BackgroundColor;
			int barBorderSize = menuBar.BorderSize;
			DisplayModeConstants displayMode = menuBar.DisplayMode;
			string barInnerHighlightColor = menuBar.InnerHighlightColor;
			string barInnerShadowColor = menuBar.InnerShadowColor;
			string barOuterHighlightColor = menuBar.OuterHighlightColor;
			string barOuterShadowColor = menuBar.OuterShadowColor;
			// Item paddings are used as they are, without the minus-one step applied to button
			// paddings. They become the margins of the EnabledItem and DisabledItem rules.
			Font itemFont = menu.ItemFont;
			string itemColor = itemFont.Color;
			string itemFamily = itemFont.Family;
			int itemPaddingBottom = itemFont.PaddingBottom;
			int itemPaddingLeft = itemFont.PaddingLeft;
			int itemPaddingRight = itemFont.PaddingRight;
			int itemPaddingTop = itemFont.PaddingTop;
			string itemSize = itemFont.Size;
			string itemStyle = itemFont.Style;
			string itemTextDecoration = itemFont.TextDecoration;
			string itemWeight = itemFont.Weight;
			writer.Write("\r\n");
			// Hidden mode suppresses the banner comment and the closing marker at the end of the
			// method. The option flag only chooses between the two banner wordings.
			if (!menu.IsHiddenMode()) {
				if (menu.IsOptionEnabled()) {
					writer.Write("/* Norsarex WebMenu Studio - Build ");
					writer.WriteInt(120);
					writer.Write(" - CSS Definitions */\r\n");
				}
				else {
					writer.Write("/* Norsarex WebMenu for ");
					writer.Write("ASP.NET");
					writer.Write(" - Build ");
					writer.WriteInt(120);
					writer.Write(" - CSS Definitions */\r\n");
				}
			}
			// Rules are written back to back. Each ends in "}." so that the next WritePrefixed
			// call supplies the prefixed class name right after the dot. For example, with prefix
			// WM1 the output begins ".WM1Reset,.WM1Reset *,.WM1Reset input{...}". The Reset class
			// is the wrapper div that WriteHtml writes around all menu markup.
			writer.Write(".");
			writer.WritePrefixed("Reset,.");
			writer.WritePrefixed("Reset *,.");
			// Resets box sizing, margins and padding inside the menu, so page styles do not change
			// the pixel sums that the script depends on.
			writer.WritePrefixed("Reset input{box-sizing:content-box;line-height:normal;margin:0px;max-width:none;padding:0px;}.");
			// DockSpace is the translucent, fixed, full-width strip shown while dragging as a
			// docking target. It starts with display:none. The script's iswmUQ sets its top and
			// displays it, iswmUE hides it again, and iswmAC sets its height to the bar height.
			writer.WritePrefixed("DockSpace{background-image:");
			writer.WriteUrl("data:image/gif;base64,", "R0lGODlhBAAEAIAAAAAAAP///ywAAAAABAAEAAACBYRzCWgFADs=");
			writer.Write(";display:none;filter:alpha(opacity=30);left:0px;opacity:0.3;position:fixed;width:100%;}.");
			// The MenuBar rule styles the bar container with id "SI". Its border colors give a
			// raised look: highlight on top and left, shadow on right and bottom.
			writer.WritePrefixed("MenuBar{background-color:");
			writer.WriteColor(barBackgroundColor);
			writer.Write(";");
			// A horizontal dockable bar always gets a border rule even when BorderSize is 0, so
			// the border colors exist when the script toggles borderWidth while docking and
			// undocking.
			if (barBorderSize > 0 || (displayMode == DisplayModeConstants.Horizontal && absoluteDockEnabled)) {
				writer.Write("border-top-color:");
				writer.WriteColor(barOuterHighlightColor);
				writer.Write(";border-right-color:");
				writer.WriteColor(barOuterShadowColor);
				writer.Write(";border-bottom-color:");
				writer.WriteColor(barOuterShadowColor);
				writer.Write(";border-left-color:");
				writer.WriteColor(barOuterHighlightColor);
				writer.Write(";border-style:solid;border-width:1px;");
			}
			// Only a floating horizontal bar gets a shadow here. When the script docks the bar,
			// iswmTS sets its inline boxShadow to none. iswmMZ clears that inline value on undock,
			// so this style sheet shadow shows again.
			if (displayMode == DisplayModeConstants.Horizontal) {
				if (absoluteDragEnabled || absoluteDockEnabled) {
					if (shadowEnabled) {
						// The popup shadow uses the same blur and spread formula; integer division
						// truncates. For example, offsets 4 and 4 with strength 6 give
						// (4+4)*(106-6)=800, so the blur is 8px and the spread is -4px. A higher
						// strength gives a smaller blur.
						int barShadowBlur = (shadowXOffset + shadowYOffset) * (106 - shadowStrength);
						writer.Write("box-shadow:");
						writer.WriteInt(shadowXOffset);
						writer.Write("px ");
						writer.WriteInt(shadowYOffset);
						writer.Write("px ");
						writer.WriteInt(barShadowBlur/100);
						writer.Write("px ");
						writer.WriteInt(-barShadowBlur/200);
						writer.Write("px ");
						writer.WriteColor(shadowColor);
						writer.Write(";");
					}
				}
			}
			// The bar text uses the button font. Popups use the item font in their own rule.
			writer.Write("color:");
			writer.WriteColor(buttonColor);
			writer.Write(";font-family:");
			writer.Write(buttonFamily);
			writer.Write(";font-size:");
			writer.Write(buttonSize);
			writer.Write(";font-style:");
			writer.Write(buttonStyle);
			writer.Write(";font-weight:");
			writer.Write(buttonWeight);
			// The bar starts hidden. The script's init sets it visible once it has positioned it.
			writer.Write(";-moz-user-select:none;-ms-user-select:none;-webkit-user-select:none;overflow:hidden;text-align:left;visibility:hidden;");
			// nowrap keeps horizontal bar buttons on one line. A vertical bar lets its buttons
			// stack as block elements, since ButtonBorder gets inline-block only in horizontal
			// mode.
			if (displayMode == DisplayModeConstants.Horizontal) {
				writer.Write("white-space:nowrap;");
			}
			if (displayMode == DisplayModeConstants.Horizontal) {
				if (absoluteDragEnabled || absoluteDockEnabled) {
					// The script's drag start raises the bar's inline z-index to the iswmJG
					// setting plus one, and drag end puts it back to iswmJG. iswmJG comes from
					// ZIndex, with a default of 999 in both places.
					writer.Write("position:fixed;z-index:");
					writer.WriteInt(zIndex);
					writer.Write(";");
				}
			}
			writer.Write("}.");
			// MenuBarBorder is the inner wrapper just inside MenuBar. It draws the second, inner
			// layer of the bar's two-tone border.
			writer.WritePrefixed("MenuBarBorder{");
			// Inner bar border follows the same rule as the outer one, but needs a border size of
			// exactly 2.
			if (barBorderSize == 2 || (displayMode == DisplayModeConstants.Horizontal && absoluteDockEnabled)) {
				writer.Write("border-top-color:");
				writer.WriteColor(barInnerHighlightColor);
				writer.Write(";border-right-color:");
				writer.WriteColor(barInnerShadowColor);
				writer.Write(";border-bottom-color:");
				writer.WriteColor(barInnerShadowColor);
				writer.Write(";border-left-color:");
				writer.WriteColor(barInnerHighlightColor);
				writer.Write(";border-style:solid;border-width:1px;");
			}
			writer.Write("}.");
			// Handle is the drag grip written only for a horizontal bar with AbsoluteDragEnabled.
			// Its mousedown starts the drag through iswmUC.
			writer.WritePrefixed("Handle{cursor:move;display:inline-block;");
			// Handle padding is capped at 2px. For example, a reduced padding of 5 gives 2px, 1
			// gives 1px and 0 gives none.
			if (buttonPaddingTop > 1) {
				writer.Write("padding-top:2px;");
			}
			else if (buttonPaddingTop > 0) {
				writer.Write("padding-top:1px;");
			}
			// Horizontal handle padding is a fixed 2px. Only the vertical padding follows the
			// button font.
			writer.Write("padding-right:2px;");
			if (buttonPaddingBottom > 1) {
				writer.Write("padding-bottom:2px;");
			}
			else if (buttonPaddingBottom > 0) {
				writer.Write("padding-bottom:1px;");
			}
			writer.Write("padding-left:2px;}.");
			// HandleBorder draws the grip in the bar's inner highlight and shadow colors. Its
			// padding tracks the button padding so the grip matches the button height.
			writer.WritePrefixed("HandleBorder{border-top-color:");
			writer.WriteColor(barInnerHighlightColor);
			writer.Write(";border-right-color:");
			writer.WriteColor(barInnerShadowColor);
			writer.Write(";border-bottom-color:");
			writer.WriteColor(barInnerShadowColor);
			writer.Write(";border-left-color:");
			writer.WriteColor(barInnerHighlightColor);
			writer.Write(";border-style:solid;border-width:1px;");
			if (buttonPaddingTop > 0) {
				writer.Write("padding-top:");
				// HandleBorder has a 1px border, so its padding is one less than the button's. For
				// example, a reduced padding of 1 gives 0px.
				writer.WriteInt(buttonPaddingTop - 1);
				writer.Write("px;");
			}
			if (buttonPaddingBottom > 0) {
				writer.Write("padding-bottom:");
				writer.WriteInt(buttonPaddingBottom - 1);
				writer.Write("px;");
			}
			writer.Write("vertical-align:top;width:1px;}.");
			// Buttons start with no border and 2px padding. On hover and press, the script's
			// iswmCN and iswmUS switch to a 1px border and 1px padding; with ShiftWhenSelected,
			// the pressed padding becomes 2px top and left and 0px right and bottom. iswmZH
			// restores 0px plus 2px. Each side keeps a total of 2px (0+2, 1+1, 1+2 and 1+0 on
			// opposite sides), so buttons never change size when their look changes.
			writer.WritePrefixed("ButtonBorder{border-style:solid;border-width:0px;cursor:");
			writer.Write(mouseCursor);
			writer.Write(";");
			if (displayMode == DisplayModeConstants.Horizontal) {
				writer.Write("display:inline-block;");
			}
			writer.Write("padding:2px;vertical-align:top;}.");
			// EnabledButton is the class the script's iswmPM looks for on a button's first child.
			// Only buttons whose first child has this class react to hover, click or keyboard.
			// ButtonEnable (iswmFI) changes this class at run time.
			writer.WritePrefixed("EnabledButton{display:inline-block;padding-top:");
			writer.WriteInt(buttonPaddingTop);
			writer.Write("px;padding-right:");
			writer.WriteInt(buttonPaddingRight);
			writer.Write("px;padding-bottom:");
			writer.WriteInt(buttonPaddingBottom);
			writer.Write("px;padding-left:");
			writer.WriteInt(buttonPaddingLeft);
			writer.Write("px;text-decoration:");
			writer.Write(buttonTextDecoration);
			writer.Write(";}.");
			// DisabledButton has the same box as EnabledButton, so enabling or disabling a button
			// changes its color but not its size.
			writer.WritePrefixed("DisabledButton{color:");
			writer.WriteColor(disabledTextColor);
			writer.Write(";display:inline-block;padding-top:");
			writer.WriteInt(buttonPaddingTop);
			writer.Write("px;padding-right:");
			writer.WriteInt(buttonPaddingRight);
			writer.Write("px;padding-bottom:");
			writer.WriteInt(buttonPaddingBottom);
			writer.Write("px;padding-left:");
			writer.WriteInt(buttonPaddingLeft);
			writer.Write("px;text-decoration:");
			writer.Write(buttonTextDecoration);
			writer.Write(";}.");
			writer.WritePrefixed("ButtonIcon{display:inline-block;vertical-align:middle;}.");
			// Popup is the outer container of each group, with id "NR" plus the group key. Its
			// background uses the menu colors. Group and item colors are written as inline styles
			// by WritePopup.
			writer.WritePrefixed("Popup{background-color:");
			writer.WriteColor(backgroundColor);
			writer.Write(";background-image:");
			writer.WriteUrl(imagePath, backgroundImage);
			writer.Write(";");
			if (shadowEnabled) {
				// Same formula as the docked bar shadow. For example, offsets 3 and 2 with
				// strength 56 give 5*50=250, so the blur is 2px and the spread is -1px after
				// truncation.
				int popupShadowBlur = (shadowXOffset + shadowYOffset) * (106 - shadowStrength);
				writer.Write("box-shadow:");
				writer.WriteInt(shadowXOffset);
				writer.Write("px ");
				writer.WriteInt(shadowYOffset);
				writer.Write("px ");
				writer.WriteInt(popupShadowBlur/100);
				writer.Write("px ");
				writer.WriteInt(-popupShadowBlur/200);
				writer.Write("px ");
				writer.WriteColor(shadowColor);
				writer.Write(";");
			}
			writer.Write("color:");
			writer.WriteColor(itemColor);
			writer.Write(";cursor:");
			writer.Write(mouseCursor);
			writer.Write(";display:none;font-family:");
			writer.Write(itemFamily);
			writer.Write(";font-size:");
			writer.Write(itemSize);
			writer.Write(";font-style:");
			writer.Write(itemStyle);
			writer.Write(";font-weight:");
			writer.Write(itemWeight);
			// Popups and scrollers start hidden and parked at -2500px. The script measures them
			// there before placing them. Their z-index is zIndex+1000, which keeps them above the
			// bar even while a drag raises the bar to zIndex+1.
			writer.Write(";text-align:left;left:-2500px;-moz-user-select:none;-ms-user-select:none;-webkit-user-select:none;position:absolute;top:-2500px;white-space:nowrap;z-index:");
			writer.WriteInt(zIndex + 1000);
			writer.Write(";}.");
			// OuterBorder and InnerBorder are the two nested wrappers inside each popup. Group
			// colors override these rule colors through inline styles in WritePopup.
			writer.WritePrefixed("OuterBorder{border-top-color:");
			writer.WriteColor(outerHighlightColor);
			writer.Write(";border-right-color:");
			writer.WriteColor(outerShadowColor);
			writer.Write(";border-bottom-color:");
			writer.WriteColor(outerShadowColor);
			writer.Write(";border-left-color:");
			writer.WriteColor(outerHighlightColor);
			writer.Write(";border-style:solid;border-width:");
			// Popup borders are always 1px. BorderSize only chooses how many of the two layers are
			// drawn: below 1 none, 1 the outer only, and 2 or more both.
			if (borderSize < 1) {
				writer.Write("0");
			}
			else {
				writer.Write("1");
			}
			writer.Write("px;}.");
			writer.WritePrefixed("InnerBorder{border-top-color:");
			writer.WriteColor(innerHighlightColor);
			writer.Write(";border-right-color:");
			writer.WriteColor(innerShadowColor);
			writer.Write(";border-bottom-color:");
			writer.WriteColor(innerShadowColor);
			writer.Write(";border-left-color:");
			writer.WriteColor(innerHighlightColor);
			writer.Write(";border-style:solid;border-width:");
			if (borderSize < 2) {
				writer.Write("0");
			}
			else {
				writer.Write("1");
			}
			writer.Write("px;}.");
			// ItemBorder wraps one popup item and carries its id "YT" plus item key. Its four
			// border colors form the raised selection frame that appears when the script sets
			// borderWidth to 1px.
			writer.WritePrefixed("ItemBorder{border-top-color:");
			writer.WriteColor(selectedHighlightColor);
			writer.Write(";border-right-color:");
			writer.WriteColor(selectedShadowColor);
			writer.Write(";border-bottom-color:");
			writer.WriteColor(selectedShadowColor);
			writer.Write(";border-left-color:");
			writer.WriteColor(selectedHighlightColor);
			writer.Write(";border-style:solid;border-width:0px;");
			// In a horizontal popup, items, dividers and the HTML blocks above and below the items
			// become inline-block, so they lie in a row. The script then opens child popups below
			// instead of to the right.
			if (popupMode == PopupModeConstants.Horizontal) {
				writer.Write("display:inline-block;");
			}
			// The 1px padding leaves room for the script, which swaps it for a 1px border on hover
			// when selection border colors are set. The item's size stays the same either way.
			if (!Ox2C5.IsNullOrEmpty(selectedHighlightColor) || !Ox2C5.IsNullOrEmpty(selectedShadowColor)) {
				writer.Write("padding:1px;");
			}
			writer.Write("}.");
			writer.WritePrefixed("HtmlAbove{");
			if (popupMode == PopupModeConstants.Horizontal) {
				writer.Write("display:inline-block;");
			}
			writer.Write("}.");
			writer.WritePrefixed("HtmlBelow{");
			if (popupMode == PopupModeConstants.Horizontal) {
				writer.Write("display:inline-block;");
			}
			writer.Write("}.");
			// A zero font size and line height keep an empty divider from growing to the height of
			// a text line. Its thickness then comes from the inline DividerHeight or from its
			// image.
			writer.WritePrefixed("Divider{");
			if (popupMode == PopupModeConstants.Horizontal) {
				writer.Write("display:inline-block;");
			}
			writer.Write("font-size:0px;line-height:0px;}.");
			// Item font paddings become margins around the text block, inside the ItemBorder. The
			// selection padding and border of ItemBorder are added outside those margins.
			writer.WritePrefixed("EnabledItem{display:inline-block;margin-top:");
			writer.WriteInt(itemPaddingTop);
			writer.Write("px;margin-right:");
			writer.WriteInt(itemPaddingRight);
			writer.Write("px;margin-bottom:");
			writer.WriteInt(itemPaddingBottom);
			writer.Write("px;margin-left:");
			writer.WriteInt(itemPaddingLeft);
			writer.Write("px;text-decoration:");
			writer.Write(itemTextDecoration);
			writer.Write(";}.");
			// DisabledItem keeps the same margins as EnabledItem. The script's iswmBC treats only
			// items whose first child has the EnabledItem class as selectable, so disabled items
			// never highlight or open popups.
			writer.WritePrefixed("DisabledItem{color:");
			writer.WriteColor(disabledTextColor);
			writer.Write(";display:inline-block;margin-top:");
			writer.WriteInt(itemPaddingTop);
			writer.Write("px;margin-right:");
			writer.WriteInt(itemPaddingRight);
			writer.Write("px;margin-bottom:");
			writer.WriteInt(itemPaddingBottom);
			writer.Write("px;margin-left:");
			writer.WriteInt(itemPaddingLeft);
			writer.Write("px;text-decoration:");
			writer.Write(itemTextDecoration);
			writer.Write(";}.");
			writer.WritePrefixed("ItemIcon{display:inline-block;vertical-align:middle;}.");
			// PopupIcon is the arrow box beside an item or vertical bar button that owns a popup.
			// When no PopupIcon is configured, a built-in inline GIF is used. The script swaps
			// this class with SelectedPopupIcon as the item or button is selected and deselected.
			writer.WritePrefixed("PopupIcon{background-image:");
			if (!Ox2C5.IsNullOrEmpty(popupIcon)) {
				writer.WriteUrl(imagePath, popupIcon);
			}
			else {
				writer.WriteUrl("data:image/gif;base64,", "R0lGODlhCgAKAJEAAAAAAMDAwAAAAAAAACH5BAkAAAEALAAAAAAKAAoAAAggAAMIHEiwYAAABgcCQJhwIcOCDh8qXNhQIkGLCTMODAgAOw==");
			}
			writer.Write(";display:inline-block;height:10px;margin-right:5px;vertical-align:middle;width:10px;}.");
			// SelectedPopupIcon uses the same 10px box as PopupIcon, so swapping the class changes
			// only the image.
			writer.WritePrefixed("SelectedPopupIcon{background-image:");
			if (!Ox2C5.IsNullOrEmpty(selectedPopupIcon)) {
				writer.WriteUrl(imagePath, selectedPopupIcon);
			}
			else {
				writer.WriteUrl("data:image/gif;base64,", "R0lGODlhCgAKAJEAAMDAwP///wAAAAAAACH5BAkAAAAALAAAAAAKAAoAAAggAAEIHEiwIIAABgcGQJhwIcOCDh8qXNhQIkGLCTMODAgAOw==");
			}
			writer.Write(";display:inline-block;height:10px;margin-right:5px;vertical-align:middle;width:10px;}.");
			// Scroller strips share the popup background and z-index, and they start hidden and
			// parked off-screen like popups. The script's iswmNH and iswmOA place them at the top
			// or bottom of the viewport, inset by the border size on each side.
			writer.WritePrefixed("Scroller{background-color:");
			writer.WriteColor(backgroundColor);
			writer.Write(";display:none;left:-2500px;padding-top:2px;padding-bottom:2px;position:absolute;text-align:center;top:-2500px;z-index:");
			writer.WriteInt(zIndex + 1000);
			writer.Write(";}.");
			// With scrolling off, all four scroll image classes get no image. WritePopup also
			// writes no Scroller strips in that case. With scrolling on, the script sets a strip's
			// child to an Active class while the popup moves and back to an Enabled class when it
			// stops.
			writer.WritePrefixed("ScrollUpActiveImage{background-image:");
			if (!scrollEnabled) {
				writer.Write("none");
			}
			else if (!Ox2C5.IsNullOrEmpty(scrollUpActiveImage)) {
				writer.WriteUrl(imagePath, scrollUpActiveImage);
			}
			else {
				writer.WriteUrl("data:image/gif;base64,", "R0lGODlhCgAKAJEAAMDAwP///wAAAAAAACH5BAkAAAAALAAAAAAKAAoAAAgbAAEIHEiwoMGDBwMgDMDQIMOHBB9KREixIsGAADs=");
			}
			writer.Write(";display:inline-block;height:10px;width:10px;}.");
			writer.WritePrefixed("ScrollUpEnabledImage{background-image:");
			if (!scrollEnabled) {
				writer.Write("none");
			}
			else if (!Ox2C5.IsNullOrEmpty(scrollUpEnabledImage)) {
				writer.WriteUrl(imagePath, scrollUpEnabledImage);
			}
			else {
				writer.WriteUrl("data:image/gif;base64,", "R0lGODlhCgAKAJEAAAAAAMDAwAAAAAAAACH5BAkAAAEALAAAAAAKAAoAAAgbAAMIHEiwoMGDBwEgBMDQIMOHBB9KREixIsGAADs=");
			}
			writer.Write(";display:inline-block;height:10px;width:10px;}.");
			writer.WritePrefixed("ScrollDownActiveImage{background-image:");
			if (!scrollEnabled) {
				writer.Write("none");
			}
			else if (!Ox2C5.IsNullOrEmpty(scrollDownActiveImage)) {
				writer.WriteUrl(imagePath, scrollDownActiveImage);
			}
			else {
				writer.WriteUrl("data:image/gif;base64,", "R0lGODlhCgAKAJEAAMDAwP///wAAAAAAACH5BAkAAAAALAAAAAAKAAoAAAgbAAEIHEiwoMGDBAMoXBggIUODCxE2REixosGAADs=");
			}
			writer.Write(";display:inline-block;height:10px;width:10px;}.");
			writer.WritePrefixed("ScrollDownEnabledImage{background-image:");
			if (!scrollEnabled) {
				writer.Write("none");
			}
			else if (!Ox2C5.IsNullOrEmpty(scrollDownEnabledImage)) {
				writer.WriteUrl(imagePath, scrollDownEnabledImage);
			}
			else {
				writer.WriteUrl("data:image/gif;base64,", "R0lGODlhCgAKAJEAAAAAAMDAwAAAAAAAACH5BAkAAAEALAAAAAAKAAoAAAgbAAMIHEiwoMGDBAEoXAggIUODCxE2REixosGAADs=");
			}
			writer.Write(";display:inline-block;height:10px;width:10px;}\r\n");
			if (!menu.IsHiddenMode()) {
				writer.Write("/* End WebMenu */\r\n");
			}
		}
		
		/// <summary>
		/// Writes the shared client script. Output exists only for ModernDHTML, and the code is
		/// identical for every menu, keyed by each menu's prefix.
		/// </summary>
		internal static void WriteScript(WebMenu menu, GenerateConstants generate, ScriptWriter writer) {
			writer.Write("\r\n");
			// Only ModernDHTML produces a script. Any other generate value writes just the leading
			// line break, and WriteHtml then writes empty stubs for the public functions.
			if (generate == GenerateConstants.ModernDHTML) {
				if (!menu.IsHiddenMode() && !menu.IsOptionEnabled()) {
					writer.Write("// Norsarex WebMenu for ");
					writer.Write("ASP.NET");
					writer.Write(" - Modern DHTML Script\r\n");
					writer.Write("// Build ");
					writer.WriteInt(120);
					writer.Write(" - Copyright (c) 2000-2020 Norsarex, Inc.\r\n");
				}
				// The numeric groups in this line are enum values that must match the integers
				// written into the settings block: dock states, accessor modifiers, display modes,
				// display styles, effects and popup modes. The quoted strings are the id and class
				// suffixes written by this class.
				writer.Write("var iswmVL=0,iswmWR=1,iswmZQ=2,iswmMC=0,iswmKH=1,iswmJH=2,iswmIA=3,iswmGY=4,iswmFS=5,iswmEV=6,iswmDR=7,iswmAF=0,iswmEJ=1,iswmJF=2,iswmOD=0,iswmSS=1,iswmCO=0,iswmHI=1,iswmMA=2,iswmQT=3,iswmVP=4,iswmZY=0,iswmQH=1,iswmCP=\"BH\",iswmKI=\"XC\",iswmRU=\"ButtonBorder\",iswmDK=\"EnabledButton\",iswmTD=\"DisabledButton\",iswmAB=\"ButtonIcon\",iswmFM=\"NR\",iswmEE=\"Popup\",iswmXM=\"YT\",iswmBQ=\"HtmlAbove\",iswmLO=\"HtmlBelow\",iswmPO=\"Divider\",iswmTZ=\"ItemBorder\",iswmOM=\"EnabledItem\",iswmBD=\"DisabledItem\",iswmLV=\"ItemIcon\",");
				// The last constants set the timing. Show and hide effects step by 10 percent
				// every 15 ms (iswmCL, iswmKN), and scrolling moves a popup at most 8px every 40
				// ms (iswmQU, iswmUF). Direction values iswmOX, iswmFK, iswmHM and iswmAS mean
				// above, right, below and left, as iswmBI maps them. iswmXK lists registered menu
				// prefixes, iswmWY caches each menu's parsed settings by prefix, and iswmKS holds
				// the dock stacks shared by all menus. iswmSO appends "px", and iswmJS undoes the
				// four entity encodings used in the settings block.
				writer.Write("iswmPH=\"PopupIcon\",iswmKM=\"SelectedPopupIcon\",iswmQY=\"DB\",iswmVI=\"ScrollUpEnabledImage\",iswmJB=\"ScrollUpActiveImage\",iswmRR=\"KT\",iswmXH=\"ScrollDownEnabledImage\",iswmHF=\"ScrollDownActiveImage\",iswmCM=\"SI\",iswmSZ=\"JI\",iswmOX=0,iswmFK=1,iswmHM=2,iswmAS=3,iswmCL=10,iswmKN=15,iswmQU=8,iswmUF=40,iswmXK=[],iswmUN=true,iswmWY={},iswmKS=null;function iswmSO(iswmTN){var iswmWF=String(iswmTN);iswmWF+=\"px\";return iswmWF}function iswmJS(iswmPY){var iswmWF=iswmPY;if(iswmWF!=null){iswmWF=iswmWF.replace(/&gt;/g,\">\");iswmWF=iswmWF.replace(/&lt;/g,\"<\");iswmWF=iswmWF.replace(/&quot;/g,'\"');iswmWF=iswmWF.replace(/&amp;/g,\"&\")}return iswmWF}function iswmHY(iswmBT,iswmMQ){return iswmBT+iswmMQ}function iswmGD(iswmBT,");
				// iswmGD and iswmKW find elements by joining prefix, tag and key, for example
				// prefix "WM1", tag "NR" and key "3" give "WM1NR3". iswmGE builds the prefixed
				// class names that WriteStyles writes. iswmZW returns an element's page position,
				// using getBoundingClientRect plus scroll offset, or summed offsetLeft and
				// offsetTop values when that is missing.
				writer.Write("iswmMQ){var iswmPE=iswmHY(iswmBT,iswmMQ),iswmWF=document.getElementById(iswmPE);return iswmWF}function iswmKW(iswmBT,iswmMQ,iswmAZ){var iswmPE=iswmBT+iswmMQ+iswmAZ,iswmWF=document.getElementById(iswmPE);return iswmWF}function iswmGE(iswmBT,iswmMY){return iswmBT+iswmMY}function iswmZW(iswmHT){var iswmWF={},iswmNQ=0,iswmQK=0;if(iswmHT.getBoundingClientRect){var iswmTI=iswmHT.getBoundingClientRect(),iswmOJ=window.pageXOffset||document.documentElement.scrollLeft||document.body.scrollLeft,iswmIM=window.pageYOffset||document.documentElement.scrollTop||document.body.scrollTop,iswmIE=document.documentElement.clientLeft||document.body.clientLeft||0,iswmNY=document.documentElement.clientTop||document.body.clientTop||0;iswmNQ=Math.round(iswmTI.left+iswmOJ-iswmIE);iswmQK=Math.round(iswmTI.top+iswmIM-iswmNY)}else while(iswmHT!=null){iswmNQ+=iswmHT.offsetLeft;iswmQK+=iswmHT.offsetTop;iswmHT=iswmHT.");
				// iswmZU is the settings loader behind every script function. On the first call
				// for a prefix it parses the hidden "BH" div and fills in a default for every
				// missing key. It then adds run-time state and caches the object in iswmWY, so
				// later calls return the same object. A key left out by WriteHtml because it
				// equals its default only works if the default filled in here is the same.
				writer.Write("offsetParent}iswmWF.iswmNQ=iswmNQ;iswmWF.iswmQK=iswmQK;return iswmWF}function iswmZU(iswmBT){var iswmWF=iswmWY[iswmBT];if(typeof iswmWF==\"undefined\"){var iswmGR=iswmGD(iswmBT,iswmCP),iswmYB=iswmJS(iswmGR.innerHTML);iswmWF=JSON.parse(iswmYB);if(iswmWF.iswmXT==null)iswmWF.iswmXT=0;if(iswmWF.iswmXD==null)iswmWF.iswmXD=iswmMC;if(iswmWF.iswmEA==null)iswmWF.iswmEA=\"#d4d0c8\";if(iswmWF.iswmSW==null)iswmWF.iswmSW=2;if(iswmWF.iswmQL==null)iswmWF.iswmQL=\"#000000\";if(iswmWF.iswmII==null)iswmWF.iswmII=6;if(iswmWF.iswmAU==null)iswmWF.iswmAU=6;if(iswmWF.iswmFF==null)iswmWF.iswmFF=iswmCO;if(iswmWF.iswmGT==null)iswmWF.iswmGT=\"\";if(iswmWF.");
				// Several booleans default to true here (iswmSY, iswmDI, iswmIG, iswmKQ, iswmNA).
				// WriteHtml therefore writes those keys only when the property is false. iswmPR,
				// iswmPK, iswmVU and iswmLS default to false and are written only when true.
				writer.Write("iswmSY==null)iswmWF.iswmSY=true;if(iswmWF.iswmZX==null)iswmWF.iswmZX=350;if(iswmWF.iswmPR==null)iswmWF.iswmPR=false;if(iswmWF.iswmPJ==null)iswmWF.iswmPJ=\"#000000\";if(iswmWF.iswmUH==null)iswmWF.iswmUH=\"\";if(iswmWF.iswmDI==null)iswmWF.iswmDI=true;if(iswmWF.iswmIG==null)iswmWF.iswmIG=true;if(iswmWF.iswmKQ==null)iswmWF.iswmKQ=true;if(iswmWF.iswmAE==null)iswmWF.iswmAE=iswmVL;if(iswmWF.iswmEG==null)iswmWF.iswmEG=10;if(iswmWF.iswmJN==null)iswmWF.iswmJN=10;if(iswmWF.iswmIY==null)iswmWF.iswmIY=\"#d4d0c8\";if(iswmWF.iswmEK==null)iswmWF.iswmEK=iswmEJ;");
				writer.Write("if(iswmWF.iswmJJ==null)iswmWF.iswmJJ=iswmOD;if(iswmWF.iswmOZ==null)iswmWF.iswmOZ=\"#d4d0c8\";if(iswmWF.iswmPS==null)iswmWF.iswmPS=\"#ffffff\";if(iswmWF.iswmEC==null)iswmWF.iswmEC=\"#808080\";if(iswmWF.iswmUU==null)iswmWF.iswmUU=\"#000000\";if(iswmWF.iswmRC==null)iswmWF.iswmRC=\"\";if(iswmWF.iswmTH==null)iswmWF.iswmTH=\"\";if(iswmWF.iswmYV==null)iswmWF.iswmYV=\"\";if(iswmWF.iswmQD==null)iswmWF.iswmQD=\"#d4d0c8\";if(iswmWF.iswmXU==null)iswmWF.iswmXU=\"#808080\";if(iswmWF.iswmYK==null)iswmWF.iswmYK=\"#ffffff\";if(iswmWF.iswmUT==null)iswmWF.iswmUT=\"#000000\";if(iswmWF.iswmNA==null)iswmWF.");
				writer.Write("iswmNA=true;if(iswmWF.iswmPK==null)iswmWF.iswmPK=false;if(iswmWF.iswmWU==null)iswmWF.iswmWU=\"\";if(iswmWF.iswmUG==null)iswmWF.iswmUG=\"\";if(iswmWF.iswmVG==null)iswmWF.iswmVG=iswmQH;if(iswmWF.iswmIR==null)iswmWF.iswmIR=\"#0a246a\";if(iswmWF.iswmLC==null)iswmWF.iswmLC=\"\";if(iswmWF.iswmGI==null)iswmWF.iswmGI=\"\";if(iswmWF.iswmBV==null)iswmWF.iswmBV=\"\";if(iswmWF.iswmNM==null)iswmWF.iswmNM=\"#ffffff\";if(iswmWF.iswmZF==null)iswmWF.iswmZF=\"\";if(iswmWF.iswmVU==null)iswmWF.iswmVU=false;if(iswmWF.iswmLS==null)iswmWF.iswmLS=false;if(iswmWF.iswmFL==null)iswmWF.iswmFL=350;if(iswmWF.iswmJG==null)iswmWF.iswmJG=999;iswmWF.");
				// The run-time state is as follows. iswmXB is the stack of open popup keys, one
				// per level. iswmPZ holds the selected item id for each level, with level 1 at
				// index 0. iswmYF and iswmON are the pending show and hide timers, and iswmHU
				// stops a running scroll loop. iswmCI is the keyboard button index, where -1 means
				// keyboard mode is off. iswmSX is the group whose bar button is currently active.
				// iswmQW turns an empty color into "transparent", and iswmEN turns an empty image
				// into "none".
				writer.Write("iswmEW=false;iswmWF.iswmYF=0;iswmWF.iswmON=0;iswmWF.iswmXB=[];iswmWF.iswmPZ=[];iswmWF.iswmHU=false;iswmWF.iswmGK=null;iswmWF.iswmNJ=null;iswmWF.iswmQO=iswmVL;iswmWF.iswmCI=-1;iswmWF.iswmSX=null;iswmWF.iswmUR=false;iswmWF.iswmCR=null;iswmWF.iswmKR=null;iswmWF.iswmRV=null;iswmWF.iswmVS=null;iswmWF.iswmYZ=null;iswmWY[iswmBT]=iswmWF}return iswmWF}function iswmQW(iswmTN){var iswmWF;if(iswmTN!=null&&iswmTN.length!=0)iswmWF=iswmTN;else iswmWF=\"transparent\";return iswmWF}function iswmEN(iswmBT,iswmTN){var iswmWF;if(iswmTN!=null&&iswmTN.length!=0)iswmWF=\"url('\"+iswmTN+\"')\";else iswmWF=\"none\";return iswmWF}function iswmPM(iswmBT,iswmHT){var iswmWF=false,iswmZP=iswmGE(iswmBT,");
				// iswmUV returns the n-th enabled bar button, counting only buttons that pass
				// iswmPM. For example, with buttons enabled, disabled, enabled, index 1 gives the
				// third element. iswmBE returns the element after a button's first child, which is
				// the PopupIcon div when the button has one.
				writer.Write("iswmRU),iswmOG=iswmGE(iswmBT,iswmDK);if(iswmHT.className==iswmZP&&iswmHT.firstChild.className==iswmOG)iswmWF=true;return iswmWF}function iswmZT(iswmBT,iswmNE){var iswmWF=null,iswmHT=iswmNE,iswmMX=iswmGE(iswmBT,iswmAB);while(iswmHT!=null){if(iswmHT.className==iswmMX){iswmWF=iswmHT;break}iswmHT=iswmHT.firstChild}return iswmWF}function iswmUV(iswmBT,iswmVA){var iswmWF=null,iswmAZ=0,iswmKF=iswmGD(iswmBT,iswmCM),iswmHT=iswmKF.firstChild.firstChild;while(iswmHT!=null){var iswmRW=iswmPM(iswmBT,iswmHT);if(iswmRW){if(iswmAZ==iswmVA){iswmWF=iswmHT;break}iswmAZ++}iswmHT=iswmHT.nextSibling}return iswmWF}function iswmBE(iswmNE){return iswmNE.firstChild.nextSibling}function iswmBC(iswmBT,iswmHT){var iswmWF=false,");
				// iswmVY returns the first element inside a popup that is a header block, a footer
				// block, a divider or an item, by descending through first children. iswmPG climbs
				// parent elements to the enclosing Popup container.
				writer.Write("iswmWW=iswmGE(iswmBT,iswmTZ),iswmSM=iswmGE(iswmBT,iswmOM);if(iswmHT.className==iswmWW&&iswmHT.firstChild.className==iswmSM)iswmWF=true;return iswmWF}function iswmVY(iswmBT,iswmRB){var iswmWF=null,iswmHT=iswmRB,iswmET=iswmGE(iswmBT,iswmBQ),iswmPL=iswmGE(iswmBT,iswmLO),iswmDD=iswmGE(iswmBT,iswmPO),iswmWW=iswmGE(iswmBT,iswmTZ);while(iswmHT!=null){if(iswmHT.className==iswmET||iswmHT.className==iswmPL||iswmHT.className==iswmDD||iswmHT.className==iswmWW){iswmWF=iswmHT;break}iswmHT=iswmHT.firstChild}return iswmWF}function iswmPG(iswmBT,iswmUK){var iswmWF=null,iswmHT=iswmUK,iswmCZ=iswmGE(iswmBT,iswmEE);while(iswmHT!=null){if(iswmHT.className==iswmCZ){iswmWF=iswmHT;");
				// For a vertical bar, iswmTV gives every button that has an arrow the same minimum
				// text width. That width is the first enabled button's clientWidth minus the left
				// and right paddings minus 19. For example, 120 - 6 - 6 - 19 gives 89px; a result
				// of 0 or less changes nothing. iswmGO does the same once per popup: it sets the
				// widest item text width as min-width on items that have an arrow, so the arrows
				// line up, and marks the popup done with iswmEW.
				writer.Write("break}iswmHT=iswmHT.parentElement}return iswmWF}function iswmXW(iswmBT,iswmUK){var iswmWF=null,iswmHT=iswmUK,iswmVK=iswmGE(iswmBT,iswmLV);while(iswmHT!=null){if(iswmHT.className==iswmVK){iswmWF=iswmHT;break}iswmHT=iswmHT.firstChild}return iswmWF}function iswmDW(iswmUK){return iswmUK.firstChild.nextSibling}function iswmTV(iswmBT){var iswmNE=iswmUV(iswmBT,0);if(iswmNE!=null){var iswmTJ=iswmZU(iswmBT),iswmLR=iswmNE.clientWidth-iswmTJ.iswmII-iswmTJ.iswmAU-19;if(iswmLR>0){iswmLR=iswmSO(iswmLR);while(iswmNE!=null){var iswmRY=iswmNE.firstChild,iswmQS=iswmRY.nextSibling;if(iswmQS!=null)iswmRY.style.minWidth=iswmLR;iswmNE=iswmNE.nextSibling}}}}function iswmGO(iswmBT,iswmRB){if(iswmRB.iswmEW!=true){var iswmLR=0,");
				// iswmOR selects an item at a level unless that id is already recorded there. It
				// saves the inline background and then applies the passed color and image when
				// they are strings, or the menu's selected defaults when they are not. When
				// selection border colors exist, it swaps 1px padding for a 1px border. It also
				// swaps the icon and the arrow class, deselects the item's own level and deeper
				// through iswmXV, and records the id in iswmPZ.
				writer.Write("iswmSJ,iswmZK=[],iswmMJ=iswmVY(iswmBT,iswmRB),iswmWW=iswmGE(iswmBT,iswmTZ);while(iswmMJ!=null){if(iswmMJ.className==iswmWW){var iswmUK=iswmMJ;iswmSJ=iswmUK.firstChild;var iswmGH=iswmSJ.offsetWidth;if(iswmLR<iswmGH)iswmLR=iswmGH;var iswmRG=iswmSJ.nextSibling;iswmRG!=null&&iswmZK.push(iswmSJ)}iswmMJ=iswmMJ.nextSibling}if(iswmLR>0){iswmLR=iswmSO(iswmLR);for(var iswmZZ=iswmZK.length,iswmAZ=0;iswmAZ<iswmZZ;iswmAZ++){iswmSJ=iswmZK[iswmAZ];iswmSJ.style.minWidth=iswmLR}}iswmRB.iswmEW=true}}function iswmOR(iswmBT,iswmVT,iswmUK,iswmDF,iswmRG,iswmTB,iswmIS,iswmNU){var iswmTJ=iswmZU(iswmBT),iswmPZ=iswmTJ.iswmPZ;if(iswmPZ.");
				writer.Write("length<=iswmVT-1||iswmPZ[iswmVT-1]!=iswmDF){if(iswmUK.iswmRL!=true){var iswmJM=iswmXW(iswmBT,iswmUK);iswmUK.iswmWM=iswmUK.style.backgroundColor;iswmUK.iswmZM=iswmUK.style.backgroundImage;if(typeof iswmTB==\"string\")iswmUK.style.backgroundColor=iswmQW(iswmTB);else iswmUK.style.backgroundColor=iswmQW(iswmTJ.iswmIR);if(typeof iswmIS==\"string\")iswmUK.style.backgroundImage=iswmEN(iswmBT,iswmIS);else iswmUK.style.backgroundImage=iswmEN(iswmBT,iswmTJ.iswmLC);if(iswmTJ.iswmGI!=\"\"||iswmTJ.iswmBV!=\"\"){iswmUK.style.borderWidth=\"1px\";iswmUK.style.padding=\"0px\"}iswmUK.style.color=iswmQW(iswmTJ.iswmNM);if(iswmJM!=null&&typeof iswmNU==\"string\"){iswmJM.iswmZM=iswmJM.style.backgroundImage;var iswmLC=iswmJM.");
				// iswmMS reverses iswmOR using the values saved on the element. iswmXV deselects
				// every recorded item from the given level down and shortens iswmPZ. For example,
				// with iswmPZ holding a, b, c, iswmXV at level 2 deselects b and c and leaves only
				// a.
				writer.Write("iswmLC;if(iswmLC==null)iswmLC=iswmEN(iswmBT,iswmNU);iswmJM.style.backgroundImage=iswmLC;iswmJM.iswmLC=iswmJM.style.backgroundImage}if(iswmRG!=null)iswmRG.className=iswmGE(iswmBT,iswmKM);iswmXV(iswmBT,iswmVT);iswmUK.iswmRL=true}iswmPZ[iswmVT-1]=iswmDF}}function iswmMS(iswmBT,iswmDF){var iswmUK=iswmKW(iswmBT,iswmXM,iswmDF);if(iswmUK.iswmRL==true){var iswmTJ=iswmZU(iswmBT),iswmJM=iswmXW(iswmBT,iswmUK),iswmRG=iswmDW(iswmUK);iswmUK.style.backgroundColor=iswmUK.iswmWM;iswmUK.iswmWM=null;iswmUK.style.backgroundImage=iswmUK.iswmZM;iswmUK.iswmZM=null;if(iswmTJ.iswmGI!=\"\"||iswmTJ.iswmBV!=\"\"){iswmUK.");
				writer.Write("style.borderWidth=\"0px\";iswmUK.style.padding=\"1px\"}iswmUK.style.color=iswmQW(iswmTJ.iswmPJ);if(iswmJM!=null){var iswmZM=iswmJM.iswmZM;if(iswmZM!=null){iswmJM.style.backgroundImage=iswmZM;iswmJM.iswmZM=null}}if(iswmRG!=null)iswmRG.className=iswmGE(iswmBT,iswmPH);iswmUK.iswmRL=false}}function iswmXV(iswmBT,iswmVT){var iswmTJ=iswmZU(iswmBT),iswmPZ=iswmTJ.iswmPZ,iswmZZ=iswmPZ.length;if(iswmZZ>iswmVT-1){for(var iswmAZ=iswmVT-1;iswmAZ<iswmZZ;iswmAZ++){var iswmDF=iswmPZ[iswmAZ];iswmDF!=null&&iswmMS(iswmBT,iswmDF)}iswmPZ.length=iswmVT-1}}function iswmTT(iswmBT,iswmVT,iswmWE,iswmVE,iswmDF,iswmML,iswmGB,iswmPN,iswmSA){var iswmTJ=iswmZU(iswmBT),");
				// iswmTT opens a popup at a level unless the same key is already open there. With
				// iswmUR set, it closes deeper popups and opens at once. Otherwise it waits iswmFL
				// ms (ShowTimer, default 350) and cancels any earlier pending show first. iswmKO
				// is true when the group is already the active one, so closing and reopening it
				// fires no hide handler.
				writer.Write("iswmXB=iswmTJ.iswmXB,iswmSX=iswmTJ.iswmSX;if(iswmXB.length<=iswmVT||iswmXB[iswmVT]!=iswmWE){var iswmKO=false;if(iswmTJ.iswmUR){if(iswmSX==iswmWE)iswmKO=true;iswmZR(iswmBT,iswmVT,false,iswmKO);iswmNP(iswmBT,iswmWE,iswmVE,iswmDF,iswmML,iswmGB,iswmPN,iswmSA)}else{iswmYO(iswmBT);iswmTJ.iswmYF=setTimeout(function(){if(iswmSX==iswmWE)iswmKO=true;iswmZR(iswmBT,iswmVT,false,iswmKO);iswmNP(iswmBT,iswmWE,iswmVE,iswmDF,iswmML,iswmGB,iswmPN,iswmSA)},iswmTJ.iswmFL)}}}function iswmYO(iswmBT){var iswmTJ=iswmZU(iswmBT),iswmYF=iswmTJ.iswmYF;if(iswmYF!=0){clearTimeout(iswmYF);");
				// iswmLW starts the delayed close when HideOnMouseOut is on and popups are open at
				// the given level or deeper. After iswmZX ms (HideTimer) it closes them. With
				// nothing open at level 0, it instead releases the active bar button through
				// iswmDH. iswmKC cancels a pending close, which is why every mouseover handler
				// calls it first.
				writer.Write("iswmTJ.iswmYF=0}}function iswmLW(iswmBT,iswmVT){var iswmTJ=iswmZU(iswmBT);if(iswmTJ.iswmXB.length>iswmVT){if(iswmTJ.iswmSY){iswmKC(iswmBT);iswmTJ.iswmON=setTimeout(function(){iswmZR(iswmBT,iswmVT,false,false)},iswmTJ.iswmZX)}}else iswmVT==0&&iswmDH(iswmBT)}function iswmKC(iswmBT){var iswmTJ=iswmZU(iswmBT),iswmON=iswmTJ.iswmON;if(iswmON!=0){clearTimeout(iswmON);iswmTJ.iswmON=0}}function iswmFX(iswmBT,iswmVT){iswmKC(iswmBT);iswmXV(iswmBT,iswmVT)}function iswmIW(iswmBT){iswmLW(iswmBT,0)}function iswmFA(iswmBT,iswmUK,iswmVT,iswmWE,iswmTB,iswmIS,iswmNU){var iswmRB=iswmPG(iswmBT,iswmUK);if(iswmRB.iswmTK!=true){iswmKC(iswmBT);");
				// iswmFA handles item mouseover and ignores popups that are still fading out
				// (iswmTK). It takes the item key from the element id after the prefix and "YT".
				// For an enabled item at level 1, it makes the popup's group the active one. At
				// deeper levels, it re-hovers the parent item if that item is no longer recorded
				// as selected, so the whole chain stays highlighted.
				writer.Write("var iswmTJ=iswmZU(iswmBT),iswmPE=iswmHY(iswmBT,iswmXM),iswmZZ=iswmPE.length,iswmDF=iswmUK.id.substring(iswmZZ),iswmRG=null,iswmKP=iswmBC(iswmBT,iswmUK);if(iswmKP){if(iswmVT==1){var iswmEX=iswmRB.iswmEX;iswmAM(iswmBT,iswmEX)}else if(iswmVT>1){var iswmGG=iswmRB.iswmGG,iswmPZ=iswmTJ.iswmPZ;if(iswmPZ.length>iswmVT-2&&iswmPZ[iswmVT-2]!=iswmGG){var iswmJX=iswmKW(iswmBT,iswmXM,iswmGG);iswmJX.onmouseover()}}iswmRG=iswmDW(iswmUK);iswmOR(iswmBT,iswmVT,iswmUK,iswmDF,iswmRG,iswmTB,iswmIS,iswmNU)}else iswmXV(iswmBT,iswmVT);if(iswmRG!=null){var iswmML=iswmFK;");
				// An item opens a child popup only if it has an arrow element, which WritePopup
				// writes only for items with a sub-group. The child opens to the right, or below
				// when popup mode is horizontal (iswmVG equal to iswmZY). An item without an arrow
				// starts the delayed close instead.
				writer.Write("if(iswmTJ.iswmVG==iswmZY)iswmML=iswmHM;iswmTT(iswmBT,iswmVT,iswmWE,null,iswmDF,iswmML,0,0,false)}else iswmLW(iswmBT,iswmVT)}}function iswmTL(iswmBT,iswmDF,iswmQZ){var iswmUK=iswmKW(iswmBT,iswmXM,iswmDF),iswmKP=iswmBC(iswmBT,iswmUK);if(iswmKP){iswmJV(iswmBT);var iswmEB=null,iswmAA=null,iswmUP=null,iswmLC=null,iswmJM=iswmXW(iswmBT,iswmUK);if(iswmJM!=null){iswmEB={};iswmAA=iswmJM.style.backgroundImage;iswmEB.src=iswmAA;iswmLC=iswmJM.iswmLC;if(iswmLC!=null){iswmUP={};iswmUP.src=iswmLC}}iswmDM(iswmBT,iswmQZ,iswmEB,iswmUP);if(iswmEB!=null&&iswmEB.src!=iswmAA)iswmJM.style.backgroundImage=\"url('\"+iswmEB.src+\"')\";if(iswmUP!=null&&iswmUP.");
				// iswmQF gates every user handler string: it returns true only when the string is
				// non-empty and handlers are not suppressed (iswmLS). iswmAM makes a group the
				// active one. It first releases the previous one through iswmDH, which fires
				// onHide, then presses the new bar button and fires onShow with the group key. The
				// compiled onShow function is cached in iswmCR.
				writer.Write("src!=iswmLC)iswmJM.iswmLC=\"url('\"+iswmUP.src+\"')\"}}function iswmGX(iswmBT,iswmDF,iswmYI){var iswmUK=iswmKW(iswmBT,iswmXM,iswmDF),iswmKP=iswmBC(iswmBT,iswmUK);if(iswmKP){iswmJV(iswmBT);location.href=iswmYI}}function iswmWN(iswmBT){iswmYO(iswmBT);iswmLW(iswmBT,0)}function iswmQN(iswmBT,iswmVT){iswmKC(iswmBT);iswmXV(iswmBT,iswmVT)}function iswmZL(iswmBT){iswmLW(iswmBT,0)}function iswmQF(iswmBT,iswmAR){var iswmWF=false,iswmTJ=iswmZU(iswmBT);if(!iswmTJ.iswmLS&&iswmAR!=null&&iswmAR!=\"\")iswmWF=true;return iswmWF}function iswmAM(iswmBT,iswmWE){var iswmTJ=iswmZU(iswmBT);if(iswmTJ.iswmSX!=iswmWE){iswmDH(iswmBT);iswmTJ.iswmSX=iswmWE;");
				// iswmDH clears the active group, returns its bar button to normal and fires
				// onHide, compiling it once into iswmKR. iswmDM compiles an item click script on
				// each call, because each item has its own script text.
				writer.Write("iswmXY(iswmBT,iswmWE);var iswmUG=iswmTJ.iswmUG,iswmKJ=iswmQF(iswmBT,iswmUG);if(iswmKJ){var iswmMM=iswmTJ.iswmCR;if(iswmMM==null){iswmMM=new Function(\"id\",iswmUG);iswmTJ.iswmCR=iswmMM}iswmMM(iswmWE)}}}function iswmDH(iswmBT){var iswmTJ=iswmZU(iswmBT),iswmWE=iswmTJ.iswmSX;if(iswmWE!=null){iswmTJ.iswmSX=null;iswmAT(iswmBT,iswmWE);var iswmWU=iswmTJ.iswmWU,iswmKJ=iswmQF(iswmBT,iswmWU);if(iswmKJ){var iswmMM=iswmTJ.iswmKR;if(iswmMM==null){iswmMM=new Function(\"id\",iswmWU);iswmTJ.iswmKR=iswmMM}iswmMM(iswmWE)}}}function iswmDM(iswmBT,iswmQZ,iswmEB,iswmUP){var iswmTJ=iswmZU(iswmBT),iswmKJ=iswmQF(iswmBT,iswmQZ);");
				// iswmNB runs OnDragEnd with MenuBarLeft and MenuBarTop, and iswmSE runs OnDock
				// with DockLocation and MenuBarHeight. Each compiled function is cached in the
				// settings object, so each handler string is compiled only once per page.
				writer.Write("if(iswmKJ){var iswmMM=new Function(\"Icon\",\"IconHover\",iswmQZ);iswmMM(iswmEB,iswmUP)}}function iswmJW(iswmBT,iswmGL){var iswmTJ=iswmZU(iswmBT),iswmKJ=iswmQF(iswmBT,iswmGL);if(iswmKJ){var iswmMM=new Function(iswmGL);iswmMM()}}function iswmNB(iswmBT,iswmNQ,iswmQK){var iswmTJ=iswmZU(iswmBT),iswmRC=iswmTJ.iswmRC,iswmKJ=iswmQF(iswmBT,iswmRC);if(iswmKJ){var iswmMM=iswmTJ.iswmRV;if(iswmMM==null){iswmMM=new Function(\"MenuBarLeft\",\"MenuBarTop\",iswmRC);iswmTJ.iswmRV=iswmMM}iswmMM(iswmNQ,iswmQK)}}function iswmSE(iswmBT,iswmXN,iswmOU){var iswmTJ=iswmZU(iswmBT),iswmTH=iswmTJ.iswmTH,iswmKJ=iswmQF(iswmBT,iswmTH);if(iswmKJ){var iswmMM=iswmTJ.");
				// iswmBG runs OnUnDock. iswmHO reads a computed style with fallbacks. iswmYE adds
				// the source element's page position to the requested offset. If any offsetParent
				// above the popup's parent is absolutely or relatively positioned, it subtracts
				// the page position of the popup parent's offsetParent, so the popup's left and
				// top are measured in that container.
				writer.Write("iswmVS;if(iswmMM==null){iswmMM=new Function(\"DockLocation\",\"MenuBarHeight\",iswmTH);iswmTJ.iswmVS=iswmMM}iswmMM(iswmXN,iswmOU)}}function iswmBG(iswmBT){var iswmTJ=iswmZU(iswmBT),iswmYV=iswmTJ.iswmYV,iswmKJ=iswmQF(iswmBT,iswmYV);if(iswmKJ){var iswmMM=iswmTJ.iswmYZ;if(iswmMM==null){iswmMM=new Function(iswmYV);iswmTJ.iswmYZ=iswmMM}iswmMM()}}function iswmHO(iswmHT,iswmNG){var iswmWF;if(window.getComputedStyle){var iswmRS=window.getComputedStyle(iswmHT);iswmWF=iswmRS.getPropertyValue(iswmNG)}else if(iswmHT.currentStyle)iswmWF=iswmHT.currentStyle[iswmNG];else iswmWF=iswmHT.style[iswmNG];return iswmWF}function iswmYE(iswmZD,iswmUI,iswmRB){var iswmRQ=iswmZW(iswmZD);");
				// The four fitting functions keep a popup 2px inside the viewport, and each may
				// flip the direction it returns. iswmBR handles the top edge: a popup opening
				// above flips to below the source. iswmTR handles the right edge: a right-opening
				// popup flips to the left of the source, and an above or below popup shifts left.
				// For example, with a viewport width of 800, a 150px popup at left 700 moves to
				// 800 - 150 - 2 = 648.
				writer.Write("iswmUI.iswmNQ+=iswmRQ.iswmNQ;iswmUI.iswmQK+=iswmRQ.iswmQK;var iswmRE=iswmRB.parentElement.offsetParent,iswmHT=iswmRE;while(iswmHT!=null){var iswmKB=iswmHO(iswmHT,\"position\");if(iswmKB==\"absolute\"||iswmKB==\"relative\"){iswmRQ=iswmZW(iswmRE);iswmUI.iswmNQ-=iswmRQ.iswmNQ;iswmUI.iswmQK-=iswmRQ.iswmQK;break}iswmHT=iswmHT.offsetParent}}function iswmBR(iswmIM,iswmRT,iswmML,iswmUI,iswmVR){var iswmWF=iswmML;if(iswmVR.iswmQK<iswmIM){if(iswmML==iswmFK||iswmML==iswmAS)iswmVR.iswmQK=iswmIM;else if(iswmML==iswmOX){iswmWF=iswmHM;iswmVR.iswmQK=iswmUI.iswmQK+iswmUI.iswmOU}iswmVR.iswmQK=Math.min(iswmVR.iswmQK,iswmIM+iswmRT-iswmVR.iswmOU-2)}return iswmWF}function iswmTR(iswmOJ,");
				// iswmGW handles the bottom edge by flipping a below popup to above the source or
				// shifting side popups up. iswmNV handles the left edge by flipping a left popup
				// to the right. iswmNP calls them in the order left, bottom, right, top, so the
				// later checks win when a popup fits in neither direction.
				writer.Write("iswmIC,iswmML,iswmUI,iswmVR){var iswmWF=iswmML;if(iswmVR.iswmNQ+iswmVR.iswmGH>iswmOJ+iswmIC-2){if(iswmML==iswmOX||iswmML==iswmHM)iswmVR.iswmNQ=iswmOJ+iswmIC-iswmVR.iswmGH-2;else if(iswmML==iswmFK){iswmWF=iswmAS;iswmVR.iswmNQ=iswmUI.iswmNQ-iswmVR.iswmGH}iswmVR.iswmNQ=Math.max(iswmVR.iswmNQ,iswmOJ)}return iswmWF}function iswmGW(iswmIM,iswmRT,iswmML,iswmUI,iswmVR){var iswmWF=iswmML;if(iswmVR.iswmQK+iswmVR.iswmOU>iswmIM+iswmRT-2)if(iswmML==iswmFK||iswmML==iswmAS)iswmVR.iswmQK=iswmIM+iswmRT-iswmVR.iswmOU-2;else if(iswmML==iswmHM){iswmWF=iswmOX;iswmVR.iswmQK=iswmUI.iswmQK-iswmVR.");
				// iswmRJ fades by setting opacity to a hundredth of the step. At step 0 it hides
				// the popup and clears iswmTK, the fading-out flag that makes iswmFA ignore the
				// popup. iswmOV grows a clip rectangle from the center. For example, step 50 on a
				// 200x100 popup gives rect(25px 150px 75px 50px), the middle half. Without opacity
				// support it uses a pixelate filter.
				writer.Write("iswmOU}iswmVR.iswmQK=Math.max(iswmVR.iswmQK,iswmIM);return iswmWF}function iswmNV(iswmOJ,iswmIC,iswmML,iswmUI,iswmVR){var iswmWF=iswmML;if(iswmVR.iswmNQ<iswmOJ){if(iswmML==iswmOX||iswmML==iswmHM)iswmVR.iswmNQ=iswmOJ;else if(iswmML==iswmAS){iswmWF=iswmFK;iswmVR.iswmNQ=iswmUI.iswmNQ+iswmUI.iswmGH}iswmVR.iswmNQ=Math.min(iswmVR.iswmNQ,iswmOJ+iswmIC-iswmVR.iswmGH-2)}return iswmWF}function iswmRJ(iswmRB,iswmIO){if(iswmRB.style.opacity!=null)iswmRB.style.opacity=String(.01*iswmIO);else iswmRB.style.filter=\"alpha(opacity=\"+iswmIO+\")\";if(iswmIO==0){iswmRB.style.display=\"none\";iswmRB.iswmTK=false}}function iswmOV(iswmRB,iswmIO){if(iswmRB.style.opacity!=null)if(iswmIO>0&&iswmIO<100){var iswmYS=iswmRB.");
				// iswmLH clips the popup so it wipes out of the side facing its source, using the
				// direction stored in iswmML. For example, a popup opening below shows its top
				// 50px at step 50 when it is 100px high. iswmLE reveals from a corner instead,
				// with the corner chosen by the same direction.
				writer.Write("offsetWidth,iswmKY=iswmRB.offsetHeight,iswmQK=Math.floor(.01*(100-iswmIO)*(iswmKY/2)),iswmXI=Math.floor((.01*iswmIO+1)*(iswmYS/2)),iswmVH=Math.floor((.01*iswmIO+1)*(iswmKY/2)),iswmNQ=Math.floor(.01*(100-iswmIO)*(iswmYS/2));iswmRB.style.clip=\"rect(\"+iswmQK+\"px \"+iswmXI+\"px \"+iswmVH+\"px \"+iswmNQ+\"px)\"}else iswmRB.style.clip=\"auto\";else if(iswmIO>0&&iswmIO<100){iswmMD=(100-iswmIO)/4;iswmRB.style.filter=\"progid:DXImageTransform.Microsoft.Pixelate(maxsquare=\"+iswmMD+\")\"}else iswmRB.style.filter=\"\";if(iswmIO==0){iswmRB.style.display=\"none\";iswmRB.iswmTK=false}}function iswmLH(iswmRB,iswmIO){if(iswmIO>0&&iswmIO<100){var iswmYS=iswmRB.offsetWidth,iswmKY=iswmRB.offsetHeight;switch(iswmRB.iswmML){case iswmOX:var iswmQK=Math.floor(.01*(100-iswmIO)*iswmKY);iswmRB.style.clip=\"rect(\"+iswmQK+\"px auto auto auto)\";break;");
				writer.Write("case iswmFK:var iswmXI=Math.floor(.01*iswmIO*iswmYS);iswmRB.style.clip=\"rect(auto \"+iswmXI+\"px auto auto)\";break;case iswmHM:var iswmVH=Math.floor(.01*iswmIO*iswmKY);iswmRB.style.clip=\"rect(auto auto \"+iswmVH+\"px auto)\";break;case iswmAS:var iswmNQ=Math.floor(.01*(100-iswmIO)*iswmYS);iswmRB.style.clip=\"rect(auto auto auto \"+iswmNQ+\"px)\"}}else iswmRB.style.clip=\"auto\";if(iswmIO==0){iswmRB.style.display=\"none\";iswmRB.iswmTK=false}}function iswmLE(iswmRB,iswmIO){if(iswmIO>0&&iswmIO<100){var iswmYS=iswmRB.offsetWidth,iswmKY=iswmRB.offsetHeight,iswmQK=Math.floor(.01*(100-iswmIO)*iswmKY),iswmXI=Math.floor(.01*iswmIO*iswmYS),iswmVH=Math.floor(.01*iswmIO*iswmKY),iswmNQ=Math.floor(.01*(100-iswmIO)*iswmYS);switch(iswmRB.iswmML){case iswmOX:iswmRB.style.clip=\"rect(\"+iswmQK+\"px \"+iswmXI+\"px auto auto)\";");
				// iswmWS is the show animation. It adds 10 before each step, displays the popup at
				// step 10 and repeats every 15 ms until 100, which is ten steps or about 150 ms.
				// iswmAX runs the same effects backwards from 100 for a whole list of closing
				// popups. Each effect hides its popup when it reaches 0.
				writer.Write("break;case iswmFK:case iswmHM:iswmRB.style.clip=\"rect(auto \"+iswmXI+\"px \"+iswmVH+\"px auto)\";break;case iswmAS:iswmRB.style.clip=\"rect(auto auto \"+iswmVH+\"px \"+iswmNQ+\"px)\"}}else iswmRB.style.clip=\"auto\";if(iswmIO==0){iswmRB.style.display=\"none\";iswmRB.iswmTK=false}}function iswmWS(iswmBT,iswmWE,iswmIO){var iswmTJ=iswmZU(iswmBT),iswmRB=iswmKW(iswmBT,iswmFM,iswmWE);iswmIO+=iswmCL;switch(iswmTJ.iswmFF){case iswmHI:iswmRJ(iswmRB,iswmIO);break;case iswmMA:iswmOV(iswmRB,iswmIO);break;case iswmQT:iswmLH(iswmRB,iswmIO);break;case iswmVP:iswmLE(iswmRB,iswmIO)}if(iswmIO==iswmCL)iswmRB.style.display=\"block\";iswmIO<100&&setTimeout(function(){iswmWS(iswmBT,iswmWE,iswmIO)},iswmKN)}function iswmAX(iswmBT,");
				// iswmNH shows the up strip at the top of the viewport. It sits over the popup,
				// inset by the border size iswmSW on each side, so its width is the popup width
				// minus twice the border size. iswmOA shows the down strip, bottom-aligned to the
				// viewport. Both do nothing if the strip is already displayed.
				writer.Write("iswmVB,iswmIO){var iswmTJ=iswmZU(iswmBT);iswmIO-=iswmCL;for(var iswmZZ=iswmVB.length,iswmAZ=0;iswmAZ<iswmZZ;iswmAZ++){iswmWE=iswmVB[iswmAZ];var iswmRB=iswmKW(iswmBT,iswmFM,iswmWE);switch(iswmTJ.iswmFF){case iswmHI:iswmRJ(iswmRB,iswmIO);break;case iswmMA:iswmOV(iswmRB,iswmIO);break;case iswmQT:iswmLH(iswmRB,iswmIO);break;case iswmVP:iswmLE(iswmRB,iswmIO)}}iswmIO>0&&setTimeout(function(){iswmAX(iswmBT,iswmVB,iswmIO)},iswmKN)}function iswmNH(iswmBT,iswmWE,iswmRB){var iswmTJ=iswmZU(iswmBT),iswmXS=iswmKW(iswmBT,iswmQY,iswmWE);if(iswmXS.style.display!=\"block\"){var iswmVJ=iswmRB.offsetLeft,iswmIM=window.");
				writer.Write("pageYOffset||document.documentElement.scrollTop||document.body.scrollTop;iswmAD(iswmBT,iswmWE);iswmXS.style.display=\"block\";iswmXS.style.left=iswmSO(iswmVJ+iswmTJ.iswmSW);iswmXS.style.top=iswmSO(iswmIM);iswmXS.style.width=iswmSO(iswmRB.offsetWidth-2*iswmTJ.iswmSW)}}function iswmOA(iswmBT,iswmWE,iswmRB){var iswmTJ=iswmZU(iswmBT),iswmZO=iswmKW(iswmBT,iswmRR,iswmWE);if(iswmZO.style.display!=\"block\"){var iswmVJ=iswmRB.offsetLeft,iswmRT=document.documentElement.clientHeight||document.body.clientHeight||0,iswmIM=window.pageYOffset||document.documentElement.scrollTop||document.body.scrollTop,iswmHN=iswmIM+iswmRT;iswmMG(iswmBT,iswmWE);iswmZO.style.display=\"block\";iswmZO.style.left=iswmSO(iswmVJ+iswmTJ.iswmSW);iswmZO.style.top=iswmSO(iswmHN-iswmZO.");
				// iswmIU and iswmDO give a strip its active image and the selected color while it
				// scrolls. iswmAD and iswmMG restore the enabled image and the menu background.
				// Each first compares the current background, so repeated calls change nothing.
				writer.Write("offsetHeight);iswmZO.style.width=iswmSO(iswmRB.offsetWidth-2*iswmTJ.iswmSW)}}function iswmJK(iswmBT,iswmWE){var iswmXS=iswmKW(iswmBT,iswmQY,iswmWE);if(iswmXS!=null)iswmXS.style.display=\"none\"}function iswmHA(iswmBT,iswmWE){var iswmZO=iswmKW(iswmBT,iswmRR,iswmWE);if(iswmZO!=null)iswmZO.style.display=\"none\"}function iswmIU(iswmBT,iswmWE){var iswmTJ=iswmZU(iswmBT),iswmXS=iswmKW(iswmBT,iswmQY,iswmWE);if(iswmXS.style.backgroundColor!=iswmTJ.iswmIR){iswmXS.firstChild.className=iswmGE(iswmBT,iswmJB);iswmXS.style.backgroundColor=iswmQW(iswmTJ.iswmIR)}}function iswmDO(iswmBT,iswmWE){var iswmTJ=iswmZU(iswmBT),iswmZO=iswmKW(iswmBT,iswmRR,iswmWE);");
				writer.Write("if(iswmZO.style.backgroundColor!=iswmTJ.iswmIR){iswmZO.firstChild.className=iswmGE(iswmBT,iswmHF);iswmZO.style.backgroundColor=iswmQW(iswmTJ.iswmIR)}}function iswmAD(iswmBT,iswmWE){var iswmTJ=iswmZU(iswmBT),iswmXS=iswmKW(iswmBT,iswmQY,iswmWE);if(iswmXS.style.backgroundColor!=iswmTJ.iswmEA){iswmXS.firstChild.className=iswmGE(iswmBT,iswmVI);iswmXS.style.backgroundColor=iswmQW(iswmTJ.iswmEA)}}function iswmMG(iswmBT,iswmWE){var iswmTJ=iswmZU(iswmBT),iswmZO=iswmKW(iswmBT,iswmRR,iswmWE);if(iswmZO.style.backgroundColor!=iswmTJ.iswmEA){iswmZO.firstChild.className=iswmGE(iswmBT,iswmXH);iswmZO.style.backgroundColor=iswmQW(iswmTJ.");
				// iswmJY reports a popup whose top is above the viewport, but only when scrolling
				// is on. iswmDA is the scroll-up loop. It moves the popup down by the smaller of
				// 8px and the hidden amount every 40 ms until it fits or iswmHU is set. For
				// example, a top at 180 with scrollTop 200 goes to 188, 196 and then 200, and the
				// up strip is hidden.
				writer.Write("iswmEA)}}function iswmJY(iswmBT,iswmRB){var iswmWF=false,iswmTJ=iswmZU(iswmBT);if(iswmTJ.iswmVU){var iswmWL=iswmRB.offsetTop,iswmIM=window.pageYOffset||document.documentElement.scrollTop||document.body.scrollTop,iswmHR=iswmIM;if(iswmWL<iswmHR)iswmWF=true}return iswmWF}function iswmDA(iswmBT,iswmVT,iswmWE){var iswmTJ=iswmZU(iswmBT);if(!iswmTJ.iswmHU){var iswmRB=iswmKW(iswmBT,iswmFM,iswmWE),iswmFD=iswmJY(iswmBT,iswmRB);if(iswmFD){var iswmWL=iswmRB.offsetTop,iswmIM=window.pageYOffset||document.documentElement.scrollTop||document.body.scrollTop,iswmHR=iswmIM;iswmOA(iswmBT,iswmWE,iswmRB);iswmIU(iswmBT,iswmWE);iswmTQ=Math.min(iswmQU,iswmHR-iswmWL);iswmWL+=iswmTQ;iswmWL=Math.min(iswmWL,");
				// iswmOC runs when the pointer enters the up strip. It cancels the close, closes
				// deeper popups and selections, clears the stop flag and starts scrolling. iswmBS
				// and iswmXE mirror the check and the loop for the bottom edge.
				writer.Write("iswmHR);iswmRB.style.top=iswmSO(iswmWL);setTimeout(function(){iswmDA(iswmBT,iswmVT,iswmWE)},iswmUF)}else{iswmTJ.iswmHU=true;iswmJK(iswmBT,iswmWE)}}}function iswmOC(iswmBT,iswmVT,iswmWE){iswmKC(iswmBT);iswmZR(iswmBT,iswmVT,false,false);iswmXV(iswmBT,iswmVT);var iswmTJ=iswmZU(iswmBT);iswmTJ.iswmHU=false;iswmDA(iswmBT,iswmVT,iswmWE)}function iswmBS(iswmBT,iswmRB){var iswmWF=false,iswmTJ=iswmZU(iswmBT);if(iswmTJ.iswmVU){var iswmWL=iswmRB.offsetTop,iswmKD=iswmWL+iswmRB.offsetHeight,iswmIM=window.pageYOffset||document.documentElement.scrollTop||document.body.scrollTop,iswmRT=document.documentElement.clientHeight||document.body.clientHeight||0,iswmHN=iswmIM+iswmRT;if(iswmKD>iswmHN)iswmWF=true}return iswmWF}function iswmXE(iswmBT,");
				writer.Write("iswmVT,iswmWE){var iswmTJ=iswmZU(iswmBT);if(!iswmTJ.iswmHU){var iswmRB=iswmKW(iswmBT,iswmFM,iswmWE),iswmFD=iswmBS(iswmBT,iswmRB);if(iswmFD){var iswmWL=iswmRB.offsetTop,iswmKD=iswmWL+iswmRB.offsetHeight,iswmIM=window.pageYOffset||document.documentElement.scrollTop||document.body.scrollTop,iswmRT=document.documentElement.clientHeight||document.body.clientHeight||0,iswmHN=iswmIM+iswmRT;iswmNH(iswmBT,iswmWE,iswmRB);iswmDO(iswmBT,iswmWE);iswmTQ=Math.min(iswmQU,iswmKD-iswmHN);iswmWL-=iswmTQ;iswmRB.style.top=iswmSO(iswmWL);setTimeout(function(){iswmXE(iswmBT,iswmVT,iswmWE)},iswmUF)}else{iswmTJ.iswmHU=true;iswmHA(iswmBT,iswmWE)}}}function iswmWA(iswmBT,iswmVT,");
				// iswmBK runs when the pointer leaves a strip. It starts the delayed close of all
				// popups, stops scrolling through iswmHU and resets both strips to their enabled
				// look.
				writer.Write("iswmWE){iswmKC(iswmBT);iswmZR(iswmBT,iswmVT,false,false);iswmXV(iswmBT,iswmVT);var iswmTJ=iswmZU(iswmBT);iswmTJ.iswmHU=false;iswmXE(iswmBT,iswmVT,iswmWE)}function iswmBK(iswmBT,iswmWE){iswmLW(iswmBT,0);var iswmTJ=iswmZU(iswmBT);iswmTJ.iswmHU=true;iswmAD(iswmBT,iswmWE);iswmMG(iswmBT,iswmWE)}function iswmNP(iswmBT,iswmWE,iswmVE,iswmDF,iswmML,iswmGB,iswmPN,iswmSA){var iswmTJ=iswmZU(iswmBT),iswmZD=null;if(iswmDF==null){if(typeof iswmVE==\"string\"&&iswmVE!=\"\")iswmZD=document.getElementById(iswmVE);if(iswmZD==null)iswmSA=true}else iswmZD=iswmKW(iswmBT,iswmXM,iswmDF);");
				// The popup is parked at -2500px and displayed so it can be measured before the
				// final placement. In horizontal popup mode a popup above or below is centered on
				// the source. For example, a bar button at left 100 and 80 wide gives a center of
				// 140, so a 200px popup goes to max(140 - 100, 0) = 40.
				writer.Write("var iswmRB=iswmKW(iswmBT,iswmFM,iswmWE);if((iswmZD!=null||iswmSA)&&iswmRB!=null){var iswmUI={};iswmUI.iswmNQ=iswmGB;iswmUI.iswmQK=iswmPN;if(iswmSA){iswmUI.iswmOU=1;iswmUI.iswmGH=1}else{iswmYE(iswmZD,iswmUI,iswmRB);iswmUI.iswmOU=iswmZD.offsetHeight;iswmUI.iswmGH=iswmZD.offsetWidth}var iswmOJ=window.pageXOffset||document.documentElement.scrollLeft||document.body.scrollLeft,iswmIM=window.pageYOffset||document.documentElement.scrollTop||document.body.scrollTop,iswmIC=document.documentElement.clientWidth||document.body.clientWidth||0,iswmRT=document.documentElement.clientHeight||document.body.clientHeight||0,iswmVR={};iswmVR.iswmNQ=0;iswmVR.iswmQK=0;if(iswmDF!=null){iswmVR.iswmNQ-=2;iswmVR.iswmQK-=2}iswmRB.style.left=\"-2500px\";iswmRB.style.top=\"-2500px\";iswmRB.style.display=\"block\";iswmRB.iswmEX=iswmWE;");
				writer.Write("iswmRB.iswmGG=iswmDF;iswmGO(iswmBT,iswmRB);iswmVR.iswmGH=iswmRB.offsetWidth;iswmVR.iswmOU=iswmRB.offsetHeight;switch(iswmML){case iswmOX:if(iswmTJ.iswmVG==iswmZY){iswmUI.iswmNQ+=iswmUI.iswmGH/2;iswmVR.iswmNQ+=Math.max(iswmUI.iswmNQ-iswmVR.iswmGH/2,0)}else iswmVR.iswmNQ+=iswmUI.iswmNQ;iswmVR.iswmQK+=iswmUI.iswmQK-iswmVR.iswmOU;break;case iswmHM:if(iswmTJ.iswmVG==iswmZY){iswmUI.iswmNQ+=iswmUI.iswmGH/2;iswmVR.iswmNQ+=Math.max(iswmUI.iswmNQ-iswmVR.iswmGH/2,0)}else iswmVR.iswmNQ+=iswmUI.iswmNQ;iswmVR.iswmQK+=iswmUI.iswmQK+iswmUI.iswmOU;break;case iswmFK:iswmVR.iswmNQ+=iswmUI.iswmNQ+iswmUI.iswmGH;iswmVR.iswmQK+=iswmUI.iswmQK;break;");
				// After fitting, the final direction is stored on the popup for the wipe effects.
				// With an effect set, the popup is hidden again and revealed by iswmWS. The down
				// strip appears at once if the popup overflows the bottom, and the key is pushed
				// onto iswmXB, which records it as open at the next level.
				writer.Write("case iswmAS:iswmVR.iswmNQ+=iswmUI.iswmNQ-iswmVR.iswmGH;iswmVR.iswmQK+=iswmUI.iswmQK}iswmML=iswmNV(iswmOJ,iswmIC,iswmML,iswmUI,iswmVR);iswmML=iswmGW(iswmIM,iswmRT,iswmML,iswmUI,iswmVR);iswmML=iswmTR(iswmOJ,iswmIC,iswmML,iswmUI,iswmVR);iswmML=iswmBR(iswmIM,iswmRT,iswmML,iswmUI,iswmVR);iswmRB.iswmML=iswmML;if(iswmTJ.iswmFF!=iswmCO)iswmRB.style.display=\"none\";iswmRB.style.left=iswmSO(iswmVR.iswmNQ);iswmRB.style.top=iswmSO(iswmVR.iswmQK);var iswmFD=iswmBS(iswmBT,iswmRB);iswmFD&&iswmOA(iswmBT,iswmWE,iswmRB);iswmTJ.iswmXB.push(iswmWE);iswmTJ.iswmFF!=iswmCO&&iswmWS(iswmBT,");
				// iswmXY and iswmAT press and release the active group's bar button. They do
				// nothing when the display mode equals iswmAF, a mode for which WriteHtml writes
				// no bar buttons. iswmZR closes the popups at a level and deeper. It cancels any
				// pending show, stops scrolling and deselects items below that level.
				writer.Write("iswmWE,0)}}function iswmXY(iswmBT,iswmWE){var iswmTJ=iswmZU(iswmBT);if(iswmTJ.iswmEK!=iswmAF){var iswmNE=iswmKW(iswmBT,iswmKI,iswmWE);iswmNE!=null&&iswmUS(iswmBT,iswmNE)}}function iswmAT(iswmBT,iswmWE){var iswmTJ=iswmZU(iswmBT);if(iswmTJ.iswmEK!=iswmAF){var iswmNE=iswmKW(iswmBT,iswmKI,iswmWE);iswmNE!=null&&iswmZH(iswmBT,iswmNE);iswmTJ.iswmCI=-1}}function iswmZR(iswmBT,iswmVT,iswmOK,iswmKO){iswmYO(iswmBT);var iswmTJ=iswmZU(iswmBT);iswmTJ.iswmHU=true;iswmXV(iswmBT,iswmVT+1);var iswmXB=iswmTJ.iswmXB,iswmZZ=iswmXB.length;if(iswmZZ>iswmVT){for(var iswmVB=[],iswmAZ=iswmZZ-1;iswmAZ>=iswmVT;");
				// iswmZR closes from the top of the stack down. A forced close, or no effect,
				// hides popups at once. Otherwise it marks them fading and hands them to iswmAX
				// together. Scroll strips always hide at once, and closing level 0 releases the
				// bar button unless iswmKO says the same group is being reopened. iswmZH is the
				// button's normal look; iswmCN is its raised hover look.
				writer.Write("iswmAZ--){var iswmWE=iswmXB[iswmAZ],iswmRB=iswmKW(iswmBT,iswmFM,iswmWE);if(iswmOK||iswmTJ.iswmFF==iswmCO)iswmRB.style.display=\"none\";else{iswmRB.iswmTK=true;iswmVB.push(iswmWE)}iswmJK(iswmBT,iswmWE);iswmHA(iswmBT,iswmWE);!iswmKO&&iswmVT==0&&iswmAZ==0&&iswmDH(iswmBT)}iswmXB.length=iswmVT;iswmVB.length>0&&iswmAX(iswmBT,iswmVB,100)}}function iswmZH(iswmBT,iswmNE){var iswmTJ=iswmZU(iswmBT),iswmLI=iswmNE.style;iswmLI.borderWidth=\"0px\";iswmLI.paddingTop=\"2px\";iswmLI.paddingRight=\"2px\";iswmLI.paddingBottom=\"2px\";iswmLI.paddingLeft=\"2px\";iswmLI.backgroundColor=iswmQW(iswmTJ.iswmIY);iswmLI.color=iswmQW(iswmTJ.iswmQL);if(iswmTJ.iswmEK==iswmJF){var iswmQS=iswmBE(iswmNE);");
				writer.Write("if(iswmQS!=null)iswmQS.className=iswmGE(iswmBT,iswmPH)}}function iswmCN(iswmBT,iswmNE){var iswmTJ=iswmZU(iswmBT),iswmLI=iswmNE.style;iswmLI.borderWidth=\"1px\";iswmLI.paddingTop=\"1px\";iswmLI.paddingRight=\"1px\";iswmLI.paddingBottom=\"1px\";iswmLI.paddingLeft=\"1px\";iswmLI.borderTopColor=iswmQW(iswmTJ.iswmPS);iswmLI.borderRightColor=iswmQW(iswmTJ.iswmEC);iswmLI.borderBottomColor=iswmQW(iswmTJ.iswmEC);iswmLI.borderLeftColor=iswmQW(iswmTJ.iswmPS);iswmLI.backgroundColor=iswmQW(iswmTJ.iswmOZ);iswmLI.color=iswmQW(iswmTJ.iswmUU)}function iswmUS(iswmBT,iswmNE){var iswmTJ=iswmZU(iswmBT),iswmLI=iswmNE.style;iswmLI.borderWidth=\"1px\";if(iswmTJ.iswmNA){iswmLI.");
				// iswmUS is the pressed look. In a vertical bar it also switches the arrow to its
				// selected class. iswmFU activates a button: a group without items only flashes
				// pressed, and its onMenuBarClick runs when the group has no items or popups are
				// open. With DisplayStyle equal to iswmSS, one button at a time stays selected and
				// the previous one is released.
				writer.Write("paddingTop=\"2px\";iswmLI.paddingRight=\"0px\";iswmLI.paddingBottom=\"0px\";iswmLI.paddingLeft=\"2px\"}else{iswmLI.paddingTop=\"1px\";iswmLI.paddingRight=\"1px\";iswmLI.paddingBottom=\"1px\";iswmLI.paddingLeft=\"1px\"}iswmLI.borderTopColor=iswmQW(iswmTJ.iswmXU);iswmLI.borderRightColor=iswmQW(iswmTJ.iswmYK);iswmLI.borderBottomColor=iswmQW(iswmTJ.iswmYK);iswmLI.borderLeftColor=iswmQW(iswmTJ.iswmXU);iswmLI.backgroundColor=iswmQW(iswmTJ.iswmQD);iswmLI.color=iswmQW(iswmTJ.iswmUT);if(iswmTJ.iswmEK==iswmJF){var iswmQS=iswmBE(iswmNE);if(iswmQS!=null)iswmQS.className=iswmGE(iswmBT,iswmKM)}}function iswmFU(iswmBT,iswmNE,iswmWE,iswmLL,iswmGL,");
				// After that, a group without items returns to normal unless it is the kept
				// selection, and a group with items opens its popup. The popup opens below the
				// button in a horizontal bar and to the right in a vertical one. It opens
				// immediately, because iswmBF passes true for iswmIZ.
				writer.Write("iswmIZ){var iswmTJ=iswmZU(iswmBT);iswmLL==0&&iswmUS(iswmBT,iswmNE);if(iswmLL==0||iswmTJ.iswmXB.length>0)typeof iswmGL==\"string\"&&iswmJW(iswmBT,iswmGL);var iswmUL=iswmNE.id;if(iswmTJ.iswmJJ==iswmSS){var iswmGK=iswmTJ.iswmGK;if(iswmGK!=null&&iswmGK!=iswmUL){var iswmNZ=document.getElementById(iswmGK);iswmZH(iswmBT,iswmNZ)}iswmTJ.iswmGK=iswmUL}if(iswmLL==0)iswmTJ.iswmJJ!=iswmSS&&iswmZH(iswmBT,iswmNE);else{var iswmEM=\"below\";if(iswmTJ.iswmEK==iswmJF)iswmEM=\"right\";iswmBI(iswmBT,iswmWE,iswmUL,iswmEM,0,0,false,iswmIZ)}}function iswmPW(iswmBT,");
				// iswmPW handles button mouseover. Hovering a group without items closes open
				// popups. With items, the popup opens at once when ShowOnMouseOver is on or
				// another popup is already open; otherwise the button only gets its hover look.
				// iswmUO gives the pressed look on mousedown, iswmBF handles the click, and iswmFZ
				// handles mouseout.
				writer.Write("iswmNE,iswmWE,iswmLL){var iswmRW=iswmPM(iswmBT,iswmNE);if(iswmRW){var iswmTJ=iswmZU(iswmBT);iswmLL==0&&iswmZR(iswmBT,0,false,false);if(iswmTJ.iswmJJ==iswmSS){var iswmUL=iswmNE.id;iswmTJ.iswmGK!=iswmUL&&iswmCN(iswmBT,iswmNE)}else if(iswmLL>0&&(iswmTJ.iswmPK||iswmTJ.iswmXB.length>0))iswmFU(iswmBT,iswmNE,iswmWE,iswmLL,0,false);else iswmCN(iswmBT,iswmNE)}}function iswmUO(iswmBT,iswmNE){var iswmRW=iswmPM(iswmBT,iswmNE);iswmRW&&iswmUS(iswmBT,iswmNE)}function iswmBF(iswmBT,iswmNE,iswmWE,iswmLL,iswmGL){var iswmRW=iswmPM(iswmBT,iswmNE);iswmRW&&iswmFU(iswmBT,iswmNE,iswmWE,iswmLL,");
				// iswmUQ shows the dock target. For the top, it sits below the bars already docked
				// there. For the bottom, its top is viewport height minus bar height minus the
				// height of bars already docked at the bottom. iswmTS docks the bar the same way,
				// stretched to full width without border or shadow. It can pad the page body by
				// the docked height, records the bar in the shared stack and fires OnDock.
				writer.Write("iswmGL,true)}function iswmFZ(iswmBT,iswmNE,iswmLL){var iswmRW=iswmPM(iswmBT,iswmNE);if(iswmRW){var iswmTJ=iswmZU(iswmBT);if(iswmTJ.iswmJJ==iswmSS){var iswmUL=iswmNE.id;iswmTJ.iswmGK!=iswmUL&&iswmZH(iswmBT,iswmNE)}else if(iswmLL>0&&(iswmTJ.iswmPK||iswmTJ.iswmXB.length>0))iswmGS(iswmBT);else iswmZH(iswmBT,iswmNE)}}function iswmUQ(iswmBT,iswmQO){var iswmPP=iswmGD(iswmBT,iswmSZ);if(iswmQO==iswmWR){var iswmKA=iswmCU();iswmPP.style.top=iswmSO(iswmKA)}else if(iswmQO==iswmZQ){var iswmYC=iswmQV(),iswmKF=iswmGD(iswmBT,iswmCM),iswmDS=iswmKF.offsetHeight,iswmRT=document.documentElement.clientHeight||document.");
				writer.Write("body.clientHeight||0;iswmPP.style.top=iswmSO(iswmRT-iswmDS-iswmYC)}iswmPP.style.display=\"block\"}function iswmUE(iswmBT){var iswmPP=iswmGD(iswmBT,iswmSZ);iswmPP.style.display=\"none\"}function iswmTS(iswmBT,iswmQO){var iswmTJ=iswmZU(iswmBT);iswmTJ.iswmQO=iswmQO;iswmUE(iswmBT);var iswmXN=null,iswmKF=iswmGD(iswmBT,iswmCM);iswmKF.style.left=\"0px\";iswmKF.style.borderWidth=\"0px\";iswmKF.style.boxShadow=\"none\";iswmKF.style.width=\"100%\";var iswmDS=iswmKF.offsetHeight;if(iswmQO==iswmWR){iswmXN=\"top\";var iswmKA=iswmCU();iswmKF.style.top=iswmSO(iswmKA);if(iswmTJ.iswmKQ)document.body.style.paddingTop=iswmSO(iswmKA+iswmDS)}else if(iswmQO==iswmZQ){iswmXN=\"bottom\";var iswmYC=iswmQV(),iswmRT=document.");
				// iswmMZ undocks: it restores the border, shadow and automatic width, and removes
				// the bar from the shared stack, which re-docks the remaining bars. It resets the
				// body padding to the heights that remain and fires OnUnDock. iswmUC starts a drag
				// once, saving the cursors and the document's own mousemove and mouseup handlers
				// so iswmFO can put them back.
				writer.Write("documentElement.clientHeight||document.body.clientHeight||0;iswmKF.style.top=iswmSO(iswmRT-iswmDS-iswmYC);if(iswmTJ.iswmKQ)document.body.style.paddingBottom=iswmSO(iswmDS+iswmYC)}if(iswmXN!=null){iswmPC(iswmBT,iswmQO,iswmDS);iswmSE(iswmBT,iswmXN,iswmDS)}}function iswmMZ(iswmBT){var iswmTJ=iswmZU(iswmBT);iswmTJ.iswmQO=iswmVL;var iswmKF=iswmGD(iswmBT,iswmCM);iswmKF.style.borderWidth=\"1px\";iswmKF.style.boxShadow=\"\";iswmKF.style.width=\"auto\";iswmSV(iswmBT);if(iswmTJ.iswmKQ){var iswmKA=iswmCU();document.body.style.paddingTop=iswmSO(iswmKA);var iswmYC=iswmQV();document.body.style.paddingBottom=iswmSO(iswmYC)}iswmBG(iswmBT)}function iswmUC(iswmBT,iswmEH){var iswmTJ=iswmZU(iswmBT);");
				// iswmGP moves the bar with the pointer but clamps each step so the bar stays
				// inside the viewport. For example, a bar at left 10 and 300 wide, moved 30px
				// left, moves only 10px, and the stored pointer x moves by the same 10. A docked
				// bar is undocked on its first move when docking is on.
				writer.Write("if(iswmTJ.iswmNJ==null){var iswmNJ={};iswmNJ.iswmQO=iswmTJ.iswmQO;iswmNJ.iswmIX=iswmEH.clientX;iswmNJ.iswmOQ=iswmEH.clientY;iswmNJ.iswmER=document.body.style.cursor;document.body.style.cursor=\"move\";var iswmKF=iswmGD(iswmBT,iswmCM);iswmNJ.iswmZV=iswmKF.style.cursor;iswmKF.style.cursor=\"move\";iswmNJ.iswmEI=document.onmousemove;var iswmEH;document.onmousemove=function(event){iswmEH=event==null?window.event:event;iswmGP(iswmBT,iswmEH)};iswmNJ.iswmZS=document.onmouseup;document.onmouseup=function(event){iswmEH=event==null?window.event:event;iswmFO(iswmBT,iswmEH)};iswmKF.style.zIndex=iswmTJ.iswmJG+1;iswmTJ.iswmNJ=iswmNJ}}function iswmGP(iswmBT,iswmEH){var iswmTJ=iswmZU(iswmBT),iswmNJ=iswmTJ.iswmNJ;if(iswmNJ!=null){iswmTJ.iswmIG&&iswmTJ.");
				writer.Write("iswmQO!=iswmVL&&iswmMZ(iswmBT);var iswmKF=iswmGD(iswmBT,iswmCM),iswmSQ=iswmKF.offsetLeft,iswmMI=iswmKF.offsetTop,iswmDS=iswmKF.offsetHeight,iswmFG=iswmKF.offsetWidth,iswmIC=document.documentElement.clientWidth||document.body.clientWidth||0,iswmRT=document.documentElement.clientHeight||document.body.clientHeight||0,iswmTO=iswmEH.clientX-iswmNJ.iswmIX;if(iswmSQ+iswmTO<0)iswmTO=-iswmSQ;if(iswmSQ+iswmFG+iswmTO>iswmIC)iswmTO=iswmIC-iswmSQ-iswmFG;if(iswmTO!=0){iswmSQ+=iswmTO;iswmKF.style.left=iswmSO(iswmSQ);iswmNJ.iswmIX+=iswmTO}var iswmQB=iswmEH.clientY-iswmNJ.iswmOQ;if(iswmMI+iswmQB<0)iswmQB=-iswmMI;if(iswmMI+iswmDS+iswmQB>iswmRT)iswmQB=iswmRT-iswmMI-iswmDS;");
				// Dock zones extend half a bar height past the current docked stacks. For example,
				// with nothing docked at the top and a 30px bar, a top above 15 selects the top
				// target. iswmFO ends the drag and restores the handlers, cursors and z-index. It
				// fires OnDragEnd and docks if a zone is chosen; a release above the window forces
				// the top.
				writer.Write("if(iswmQB!=0){iswmMI+=iswmQB;iswmKF.style.top=iswmSO(iswmMI);iswmNJ.iswmOQ+=iswmQB}if(iswmTJ.iswmIG){var iswmKA=iswmCU(),iswmYC=iswmQV();if(iswmMI<iswmKA+iswmDS/2){iswmNJ.iswmQO=iswmWR;iswmUQ(iswmBT,iswmNJ.iswmQO)}else if(iswmMI+iswmDS>iswmRT-iswmYC-iswmDS/2){iswmNJ.iswmQO=iswmZQ;iswmUQ(iswmBT,iswmNJ.iswmQO)}else{iswmNJ.iswmQO=iswmVL;iswmUE(iswmBT)}}}}function iswmFO(iswmBT,iswmEH){var iswmTJ=iswmZU(iswmBT),iswmNJ=iswmTJ.iswmNJ;if(iswmNJ!=null){document.body.style.cursor=iswmNJ.iswmER;var iswmKF=iswmGD(iswmBT,iswmCM);iswmKF.style.cursor=iswmNJ.iswmZV;");
				// iswmYH matches the accessor key and its modifier setting. The values 0 to 7 mean
				// none, Alt, Ctrl, Shift, Alt+Ctrl, Alt+Ctrl+Shift, Alt+Shift and Ctrl+Shift. Each
				// requires the other modifier keys to be up.
				writer.Write("document.onmousemove=iswmNJ.iswmEI;document.onmouseup=iswmNJ.iswmZS;iswmKF.style.zIndex=iswmTJ.iswmJG;var iswmSQ=iswmKF.offsetLeft,iswmMI=iswmKF.offsetTop;iswmNB(iswmBT,iswmSQ,iswmMI);if(iswmTJ.iswmIG){if(iswmEH.clientY<0)iswmNJ.iswmQO=iswmWR;iswmNJ.iswmQO!=iswmVL&&iswmTS(iswmBT,iswmNJ.iswmQO)}iswmTJ.iswmNJ=null}}function iswmRX(iswmEH){if(iswmEH.preventDefault)iswmEH.preventDefault();else iswmEH.returnValue=false}function iswmYH(iswmBT,iswmEH){var iswmWF=false,iswmTJ=iswmZU(iswmBT);if(iswmEH.keyCode==iswmTJ.iswmXT)switch(iswmTJ.iswmXD){case iswmMC:iswmWF=!iswmEH.altKey&&!iswmEH.ctrlKey&&!iswmEH.shiftKey;break;case iswmKH:iswmWF=iswmEH.altKey&&!iswmEH.ctrlKey&&!iswmEH.");
				// iswmQQ enters keyboard mode on the first enabled button by calling its mouseover
				// handler. iswmHL closes the popups and re-hovers the current button, and iswmNK
				// leaves keyboard mode. iswmGJ moves to the next or previous enabled button and
				// stays in place at either end.
				writer.Write("shiftKey;break;case iswmJH:iswmWF=!iswmEH.altKey&&iswmEH.ctrlKey&&!iswmEH.shiftKey;break;case iswmIA:iswmWF=!iswmEH.altKey&&!iswmEH.ctrlKey&&iswmEH.shiftKey;break;case iswmGY:iswmWF=iswmEH.altKey&&iswmEH.ctrlKey&&!iswmEH.shiftKey;break;case iswmFS:iswmWF=iswmEH.altKey&&iswmEH.ctrlKey&&iswmEH.shiftKey;break;case iswmEV:iswmWF=iswmEH.altKey&&!iswmEH.ctrlKey&&iswmEH.shiftKey;break;case iswmDR:iswmWF=!iswmEH.altKey&&iswmEH.ctrlKey&&iswmEH.shiftKey}return iswmWF}function iswmQQ(iswmBT){var iswmNE=iswmUV(iswmBT,0);if(iswmNE!=null){var iswmTJ=iswmZU(iswmBT);iswmTJ.iswmCI=0;iswmNE.onmouseover()}}function iswmHL(iswmBT){var iswmTJ=iswmZU(iswmBT),iswmCI=iswmTJ.iswmCI;iswmZR(iswmBT,0,false,false);iswmTJ.iswmCI=iswmCI;");
				writer.Write("var iswmNE=iswmUV(iswmBT,iswmCI);iswmNE.onmouseover()}function iswmNK(iswmBT){var iswmTJ=iswmZU(iswmBT),iswmCI=iswmTJ.iswmCI;iswmZR(iswmBT,0,false,false);iswmTJ.iswmCI=-1;var iswmNE=iswmUV(iswmBT,iswmCI);iswmNE.onmouseout()}function iswmGJ(iswmBT,iswmCC){var iswmTJ=iswmZU(iswmBT),iswmCI=iswmTJ.iswmCI,iswmNE=iswmUV(iswmBT,iswmCI),iswmFT=null;if(iswmCC){iswmFT=iswmUV(iswmBT,iswmCI+1);if(iswmFT!=null)iswmTJ.iswmCI++}else if(iswmCI>0){iswmFT=iswmUV(iswmBT,iswmCI-1);iswmTJ.iswmCI--}if(iswmFT!=null){iswmNE.onmouseout();iswmFT.onmouseover()}}function iswmLA(iswmBT,iswmMJ,iswmRQ){var iswmWF=null,iswmAZ=0,");
				// iswmLA walks siblings from an item and returns the n-th enabled item, forwards
				// for a positive count and backwards for a negative one, where 0 is the first
				// enabled item. iswmEY highlights the first enabled item of the deepest open
				// popup. iswmIF moves the selection to the adjacent enabled item, setting iswmUR
				// so that its child popup opens without the show delay.
				writer.Write("iswmHT=iswmMJ;while(iswmHT!=null){var iswmKP=iswmBC(iswmBT,iswmHT);if(iswmKP){if(iswmRQ==iswmAZ){iswmWF=iswmHT;break}if(iswmRQ<0)iswmAZ--;else iswmAZ++}if(iswmRQ<0)iswmHT=iswmHT.previousSibling;else iswmHT=iswmHT.nextSibling}return iswmWF}function iswmEY(iswmBT){var iswmTJ=iswmZU(iswmBT),iswmVT=iswmTJ.iswmPZ.length,iswmWE=iswmTJ.iswmXB[iswmVT],iswmRB=iswmKW(iswmBT,iswmFM,iswmWE),iswmMJ=iswmVY(iswmBT,iswmRB);if(iswmMJ!=null){iswmUK=iswmLA(iswmBT,iswmMJ,0);iswmUK!=null&&iswmUK.onmouseover()}}function iswmIF(iswmBT,iswmCC){var iswmWF=false,iswmTJ=iswmZU(iswmBT),iswmPZ=iswmTJ.iswmPZ,iswmVT=iswmPZ.length,iswmDF=iswmPZ[iswmVT-1],iswmUK=iswmKW(iswmBT,");
				// iswmJO goes back one level by deselecting and closing the deepest level. iswmFE
				// clicks the deepest selected item. iswmQX dispatches keys: the accessor
				// combination toggles keyboard mode, 13 is Enter, and 37 to 40 are the arrow keys.
				// The arrows' meaning depends on whether the bar is horizontal (iswmEJ) or
				// vertical (iswmJF) and on how many popups are open.
				writer.Write("iswmXM,iswmDF),iswmRQ=iswmCC?1:-1,iswmEQ=iswmLA(iswmBT,iswmUK,iswmRQ);if(iswmEQ!=null){iswmUK.onmouseout();iswmZR(iswmBT,iswmVT,false,false);iswmTJ.iswmUR=true;iswmEQ.onmouseover();iswmTJ.iswmUR=false;iswmWF=true}return iswmWF}function iswmJO(iswmBT){var iswmTJ=iswmZU(iswmBT),iswmNF=iswmTJ.iswmPZ.length;iswmXV(iswmBT,iswmNF);iswmZR(iswmBT,iswmNF,false,false)}function iswmFE(iswmBT){var iswmTJ=iswmZU(iswmBT),iswmPZ=iswmTJ.iswmPZ,iswmVT=iswmPZ.length,iswmDF=iswmPZ[iswmVT-1];iswmUK=iswmKW(iswmBT,iswmXM,iswmDF);if(iswmUK.click)iswmUK.click();else iswmUK.onclick&&iswmUK.onclick()}function iswmQX(iswmBT,iswmEH){var iswmTJ=iswmZU(iswmBT),");
				writer.Write("iswmQG=iswmYH(iswmBT,iswmEH),iswmGM=iswmTJ.iswmXB.length,iswmNF=iswmTJ.iswmPZ.length,iswmCI=iswmTJ.iswmCI,iswmRA=true;if(iswmCI==-1){if(iswmTJ.iswmEK!=iswmAF)if(iswmQG){iswmQQ(iswmBT);iswmRA=false}}else{if(iswmTJ.iswmEK!=iswmAF)if(iswmQG){iswmNK(iswmBT);iswmRA=false}else if(iswmEH.keyCode==13){if(iswmGM==0){var iswmNE=iswmUV(iswmBT,iswmCI);iswmNE.onmousedown();iswmRA=false}else if(iswmNF>0){iswmFE(iswmBT);iswmRA=false}}else if(iswmEH.keyCode==37){if(iswmNF>1){iswmJO(iswmBT);iswmRA=false}}else if(iswmEH.keyCode==39)if(iswmNF<iswmGM){iswmEY(iswmBT);");
				writer.Write("iswmRA=false}if(iswmTJ.iswmEK==iswmEJ){if(iswmEH.keyCode==37){if(iswmGM==0){iswmGJ(iswmBT,false);iswmRA=false}}else if(iswmEH.keyCode==38){if(iswmNF>0){var iswmFP=iswmIF(iswmBT,false);if(iswmNF==1&&!iswmFP){iswmHL(iswmBT);iswmRA=false}}}else if(iswmEH.keyCode==39){if(iswmGM==0){iswmGJ(iswmBT,true);iswmRA=false}}else if(iswmEH.keyCode==40)if(iswmGM>0)if(iswmNF==0){iswmEY(iswmBT);iswmRA=false}else{iswmIF(iswmBT,true);iswmRA=false}}else if(iswmTJ.iswmEK==iswmJF){if(iswmEH.keyCode==37){if(iswmNF==1){iswmHL(iswmBT);iswmRA=false}}else if(iswmEH.keyCode==38)if(iswmGM==0){iswmGJ(iswmBT,false);iswmRA=false}else if(iswmNF>0){iswmIF(iswmBT,");
				// When a key is handled, iswmRX cancels the browser's default action; other keys
				// pass through. iswmKG closes open popups when the page scrolls. iswmBI is the
				// programmatic show: relpos "above", "right" or "left" selects the direction and
				// anything else means below, and non-number offsets count as 0.
				writer.Write("false);iswmRA=false}if(iswmEH.keyCode==39){if(iswmGM==1&&iswmNF==0){iswmEY(iswmBT);iswmRA=false}}else if(iswmEH.keyCode==40)if(iswmGM==0){iswmGJ(iswmBT,true);iswmRA=false}else if(iswmNF>0){iswmIF(iswmBT,true);iswmRA=false}}}!iswmRA&&iswmRX(iswmEH)}function iswmKG(iswmBT){var iswmTJ=iswmZU(iswmBT);iswmTJ.iswmXB.length>0&&iswmJV(iswmBT)}function iswmBI(iswmBT,iswmWE,iswmVE,iswmEM,iswmOI,iswmEO,iswmTW,iswmIZ){iswmKC(iswmBT);iswmXV(iswmBT,1);var iswmML=iswmHM;if(typeof iswmEM==\"string\")switch(iswmEM){case\"above\":iswmML=iswmOX;break;case\"right\":iswmML=iswmFK;break;case\"left\":iswmML=iswmAS}var iswmGB=0;if(typeof iswmOI==\"number\")iswmGB=iswmOI;");
				// iswmAV backs the public Show function. It opens the popup through iswmBI and
				// then releases the bar button, so a popup opened from code does not leave a
				// button pressed. iswmID adds the page scroll to the x and y it is given and opens
				// below that absolute point.
				writer.Write("var iswmPN=0;if(typeof iswmEO==\"number\")iswmPN=iswmEO;var iswmSA=false;if(typeof iswmTW==\"boolean\")iswmSA=iswmTW;iswmAM(iswmBT,iswmWE);var iswmTJ=iswmZU(iswmBT);if(iswmIZ||iswmTJ.iswmFF==iswmCO)iswmTJ.iswmUR=true;iswmTT(iswmBT,0,iswmWE,iswmVE,null,iswmML,iswmGB,iswmPN,iswmSA);iswmTJ.iswmUR=false}function iswmAV(iswmBT,iswmWE,iswmVE,iswmEM,iswmOI,iswmEO,iswmTW){iswmBI(iswmBT,iswmWE,iswmVE,iswmEM,iswmOI,iswmEO,iswmTW,false);iswmAT(iswmBT,iswmWE)}function iswmID(iswmBT,iswmWE,iswmTP,iswmKE){var iswmOJ=window.pageXOffset||document.documentElement.scrollLeft||document.body.scrollLeft,iswmIM=window.pageYOffset||document.documentElement.");
				// iswmGS, behind Hide, starts the delayed close. iswmJV, behind HideNow, closes
				// everything without effects. iswmTM, behind Refresh, re-docks bottom bars and
				// recomputes vertical button widths. iswmAC, behind MenuBarInit, runs once per
				// menu because of iswmEW. Its optional single argument can override DockLocation,
				// MenuBarLeft, MenuBarTop and GroupSelected.
				writer.Write("scrollTop||document.body.scrollTop,iswmOI=iswmOJ+iswmTP,iswmEO=iswmIM+iswmKE;iswmAV(iswmBT,iswmWE,null,\"below\",iswmOI,iswmEO,true)}function iswmGS(iswmBT){iswmYO(iswmBT);iswmLW(iswmBT,0)}function iswmJV(iswmBT){iswmZR(iswmBT,0,true,false)}function iswmTM(iswmBT){iswmXP();var iswmTJ=iswmZU(iswmBT);iswmTJ.iswmEK==iswmJF&&iswmTV(iswmBT)}function iswmAC(iswmBT,iswmYY){var iswmTJ=iswmZU(iswmBT);if(!iswmTJ.iswmEW){if(iswmTJ.iswmEK!=iswmAF){var iswmLX=null;if(iswmYY!=null&&iswmYY.length==1)iswmLX=iswmYY[0];var iswmKF=iswmGD(iswmBT,iswmCM);if(iswmTJ.iswmEK==iswmEJ){if(iswmTJ.iswmDI||iswmTJ.iswmIG){if(iswmTJ.iswmIG){var iswmKY=iswmKF.");
				// A bar that cannot be dragged is never left floating: an undocked state is turned
				// into top docking. A floating bar is placed at the absolute left and top settings
				// or at the passed overrides.
				writer.Write("offsetHeight,iswmPP=iswmGD(iswmBT,iswmSZ);iswmPP.style.height=iswmSO(iswmKY)}var iswmQO=iswmTJ.iswmAE;if(iswmLX!=null&&typeof iswmLX.DockLocation==\"string\")switch(iswmLX.DockLocation){case\"undocked\":iswmQO=iswmVL;break;case\"top\":iswmQO=iswmWR;break;case\"bottom\":iswmQO=iswmZQ}if(!iswmTJ.iswmDI&&iswmQO==iswmVL)iswmQO=iswmWR;if(iswmQO!=iswmVL)iswmTS(iswmBT,iswmQO);else{var iswmEG=iswmTJ.iswmEG;if(iswmLX!=null&&typeof iswmLX.MenuBarLeft==\"number\")iswmEG=iswmLX.MenuBarLeft;iswmKF.style.left=iswmSO(iswmEG);var iswmJN=iswmTJ.iswmJN;if(iswmLX!=null&&typeof iswmLX.MenuBarTop==\"number\")iswmJN=iswmLX.MenuBarTop;iswmKF.");
				// For DisplayStyle iswmSS, the initially selected group is pressed by calling the
				// button's own mousedown and click handlers, so the normal selection logic runs.
				// The bar becomes visible only after this, which is why the MenuBar rule starts
				// hidden.
				writer.Write("style.top=iswmSO(iswmJN)}}}else iswmTJ.iswmEK==iswmJF&&iswmTV(iswmBT);if(iswmTJ.iswmJJ==iswmSS){var iswmGT=iswmTJ.iswmGT;if(iswmLX!=null&&typeof iswmLX.GroupSelected==\"string\")iswmGT=iswmLX.GroupSelected;if(iswmGT!=null&&iswmGT!=\"\"){var iswmNE=iswmKW(iswmBT,iswmKI,iswmGT);iswmNE.onmousedown();if(iswmNE.click)iswmNE.click();else iswmNE.onclick&&iswmNE.onclick()}}iswmKF.style.visibility=\"visible\"}iswmTJ.iswmEW=true}}function iswmFI(iswmBT,iswmWE,iswmQI){var iswmNE=iswmKW(iswmBT,iswmKI,iswmWE);if(iswmNE!=null){var iswmZB;if(iswmQI)iswmZB=iswmGE(iswmBT,iswmDK);else iswmZB=iswmGE(iswmBT,iswmTD);var iswmKZ=null,iswmKX=iswmZT(iswmBT,iswmNE);");
				// iswmCW creates the shared dock state on first use: lists of prefixes docked at
				// the top and bottom, and their total heights. iswmCU and iswmQV return those
				// heights, and iswmPC adds a bar to a list.
				writer.Write("if(iswmKX!=null)if(iswmQI)iswmKZ=iswmKX.getAttribute(\"data-iswmme\");else iswmKZ=iswmKX.getAttribute(\"data-iswmtx\");iswmNE.firstChild.className=iswmZB;if(iswmKZ!=null)iswmKX.style.backgroundImage=iswmEN(iswmBT,iswmKZ)}}function iswmZN(iswmBT,iswmDF,iswmQI){var iswmUK=iswmKW(iswmBT,iswmXM,iswmDF);if(iswmUK!=null){var iswmZB;if(iswmQI)iswmZB=iswmGE(iswmBT,iswmOM);else iswmZB=iswmGE(iswmBT,iswmBD);var iswmKZ=null,iswmJM=iswmXW(iswmBT,iswmUK);if(iswmJM!=null)if(iswmQI)iswmKZ=iswmJM.getAttribute(\"data-iswmme\");else iswmKZ=iswmJM.getAttribute(\"data-iswmtx\");iswmUK.firstChild.className=iswmZB;if(iswmKZ!=null)iswmJM.style.backgroundImage=iswmEN(iswmBT,iswmKZ)}}function iswmCW(){if(iswmKS==null){iswmKS={};iswmKS.");
				// iswmSV removes a bar by clearing the whole list it is in and re-docking the
				// others in their old order, so the offsets are recomputed. For example, with A
				// and B docked at the top, removing A resets the height to 0 and re-docks B at top
				// 0.
				writer.Write("iswmWQ=[];iswmKS.iswmKA=0;iswmKS.iswmFH=[];iswmKS.iswmYC=0}}function iswmCU(){iswmCW();return iswmKS.iswmKA}function iswmQV(){iswmCW();return iswmKS.iswmYC}function iswmPC(iswmBT,iswmQO,iswmOU){iswmCW();if(iswmQO==iswmWR){iswmKS.iswmWQ.push(iswmBT);iswmKS.iswmKA+=iswmOU}else if(iswmQO==iswmZQ){iswmKS.iswmFH.push(iswmBT);iswmKS.iswmYC+=iswmOU}}function iswmSV(iswmBT){iswmCW();for(var iswmVW=null,iswmAZ=0,iswmZZ=iswmKS.iswmWQ.length,iswmAZ=0;iswmAZ<iswmZZ;iswmAZ++)if(iswmKS.iswmWQ[iswmAZ]==iswmBT){iswmVW=iswmKS.iswmWQ;iswmKS.iswmWQ=[];iswmKS.iswmKA=0;break}if(iswmVW!=null)for(iswmAZ=0;iswmAZ<iswmZZ;");
				// iswmXP re-docks all bottom bars, because their top depends on the viewport
				// height. iswmFJ calls MenuBarInit on load for menus with InsertHandlers set.
				// iswmOL calls Refresh on resize for those menus. iswmBP closes popups on scroll
				// when dragging or docking is on. iswmGV forwards keydown only to menus with an
				// accessor key code above 0.
				writer.Write("iswmAZ++)iswmVW[iswmAZ]!=iswmBT&&iswmTS(iswmVW[iswmAZ],iswmWR);iswmVW=null;iswmZZ=iswmKS.iswmFH.length;for(iswmAZ=0;iswmAZ<iswmZZ;iswmAZ++)if(iswmKS.iswmFH[iswmAZ]==iswmBT){iswmVW=iswmKS.iswmFH;iswmKS.iswmFH=[];iswmKS.iswmYC=0;break}if(iswmVW!=null)for(iswmAZ=0;iswmAZ<iswmZZ;iswmAZ++)iswmVW[iswmAZ]!=iswmBT&&iswmTS(iswmVW[iswmAZ],iswmZQ)}function iswmXP(){iswmCW();var iswmVW=iswmKS.iswmFH;if(iswmVW!=null){iswmKS.iswmFH=[];iswmKS.iswmYC=0;for(var iswmZZ=iswmVW.length,iswmAZ=0;iswmAZ<iswmZZ;iswmAZ++)iswmTS(iswmVW[iswmAZ],iswmZQ)}}function iswmFJ(){for(var iswmZZ=iswmXK.length,iswmAZ=0;iswmAZ<iswmZZ;iswmAZ++){var iswmBT=iswmXK[iswmAZ],");
				// The load and resize listeners depend on iswmUN. The scroll and keydown listeners
				// are attached regardless, with a fallback to the older attachEvent.
				writer.Write("iswmTJ=iswmZU(iswmBT);iswmTJ.iswmPR&&iswmAC(iswmBT,null)}}function iswmOL(){for(var iswmZZ=iswmXK.length,iswmAZ=0;iswmAZ<iswmZZ;iswmAZ++){var iswmBT=iswmXK[iswmAZ],iswmTJ=iswmZU(iswmBT);iswmTJ.iswmPR&&iswmTM(iswmBT)}}function iswmBP(){for(var iswmZZ=iswmXK.length,iswmAZ=0;iswmAZ<iswmZZ;iswmAZ++){var iswmBT=iswmXK[iswmAZ],iswmTJ=iswmZU(iswmBT);(iswmTJ.iswmDI||iswmTJ.iswmIG)&&iswmKG(iswmBT)}}function iswmGV(iswmEH){for(var iswmZZ=iswmXK.length,iswmAZ=0;iswmAZ<iswmZZ;iswmAZ++){var iswmBT=iswmXK[iswmAZ],iswmTJ=iswmZU(iswmBT);iswmTJ.iswmXT>0&&iswmQX(iswmBT,iswmEH)}}if(window.addEventListener){if(iswmUN){window.addEventListener(\"load\",iswmFJ,false);window.addEventListener(\"resize\",");
				writer.Write("iswmOL,false)}window.addEventListener(\"scroll\",iswmBP,false)}else if(window.attachEvent){if(iswmUN){window.attachEvent(\"onload\",iswmFJ);window.attachEvent(\"onresize\",iswmOL)}window.attachEvent(\"onscroll\",iswmBP)}if(document.addEventListener)document.addEventListener(\"keydown\",iswmGV,false);else document.attachEvent&&document.attachEvent(\"onkeydown\",iswmGV)");
				writer.Write("\r\n");
				if (!menu.IsHiddenMode() && !menu.IsOptionEnabled()) {
					writer.Write("// End WebMenu\r\n");
				}
			}
		}
		
		/// <summary>
		/// Writes one group's popup markup and then, depth first, every nested group. groupNumber
		/// and level are shared by reference across the whole recursion.
		/// </summary>
		private static void WritePopup(WebMenu menu, Group group, GenerateConstants generate, ScriptWriter writer, ref int groupNumber, ref int level) {
			// Basic output has no popups at all. Only the table fallback in WriteHtml is shown.
			if (generate == GenerateConstants.BasicHTML) {
				return;
			}
			// The key names this popup's ids: "NR", "DB" and "KT" plus key, and item ids "YT" plus
			// key, underscore and index. Top-level keys come from WriteHtml and nested ones from
			// the parent item loop. In both cases the key is set before this call reads it.
			string groupKey = group.GetInternalName();
			// A group without a key writes no popup and skips its whole sub-tree.
			if (groupKey == null) {
				return;
			}
			// These menu-level values are read again for every popup. imagePath follows the same
			// rule as in WriteStyles and WriteHtml.
			string localImagePath = menu.LocalImagePath;
			int maxTextLength = menu.MaxTextLength;
			PopupModeConstants popupMode = menu.PopupMode;
			bool scrollEnabled = menu.ScrollEnabled;
			string selectedHighlightColor = menu.SelectedHighlightColor;
			string selectedShadowColor = menu.SelectedShadowColor;
			string serverImagePath = menu.ServerImagePath;
			string imagePath = null;
			if (menu.IsDesignMode() && !menu.IsOptionEnabled()) {
				if (!Ox2C5.IsNullOrEmpty(localImagePath)) {
					imagePath = localImagePath;
				}
			}
			else if (!Ox2C5.IsNullOrEmpty(serverImagePath)) {
				imagePath = serverImagePath;
			}
			// Group values are used only where the matching has-flag below is true. Otherwise the
			// popup keeps the menu colors from the style sheet.
			string groupBackgroundColor = group.BackgroundColor;
			string groupBackgroundImage = group.BackgroundImage;
			string htmlAboveItems = group.HtmlAboveItems;
			string htmlBelowItems = group.HtmlBelowItems;
			string groupInnerHighlightColor = group.InnerHighlightColor;
			string groupInnerShadowColor = group.InnerShadowColor;
			string groupOuterHighlightColor = group.OuterHighlightColor;
			string groupOuterShadowColor = group.OuterShadowColor;
			string groupSelectedBackgroundImage = group.SelectedBackgroundImage;
			string groupSelectedColor = group.SelectedColor;
			string groupSelectedHighlightColor = group.SelectedHighlightColor;
			string groupSelectedShadowColor = group.SelectedShadowColor;
			bool hasBackgroundColor = false;
			// A group value overrides the menu only when it is empty or anything other than
			// "inherited", compared case-insensitively. An empty string therefore counts as an
			// override, and only the literal "inherited" falls back.
			if (Ox2C5.IsNullOrEmpty(groupBackgroundColor) || groupBackgroundColor.ToLower() != "inherited") {
				hasBackgroundColor = true;
			}
			bool hasBackgroundImage = false;
			if (Ox2C5.IsNullOrEmpty(groupBackgroundImage) || groupBackgroundImage.ToLower() != "inherited") {
				hasBackgroundImage = true;
			}
			bool hasOuterHighlight = false;
			if (Ox2C5.IsNullOrEmpty(groupOuterHighlightColor) || groupOuterHighlightColor.ToLower() != "inherited") {
				hasOuterHighlight = true;
			}
			bool hasOuterShadow = false;
			if (Ox2C5.IsNullOrEmpty(groupOuterShadowColor) || groupOuterShadowColor.ToLower() != "inherited") {
				hasOuterShadow = true;
			}
			bool hasInnerHighlight = false;
			if (Ox2C5.IsNullOrEmpty(groupInnerHighlightColor) || groupInnerHighlightColor.ToLower() != "inherited") {
				hasInnerHighlight = true;
			}
			bool hasInnerShadow = false;
			if (Ox2C5.IsNullOrEmpty(groupInnerShadowColor) || groupInnerShadowColor.ToLower() != "inherited") {
				hasInnerShadow = true;
			}
			bool hasSelectedColor = false;
			if (Ox2C5.IsNullOrEmpty(groupSelectedColor) || groupSelectedColor.ToLower() != "inherited") {
				hasSelectedColor = true;
			}
			bool hasSelectedBackgroundImage = false;
			if (Ox2C5.IsNullOrEmpty(groupSelectedBackgroundImage) || groupSelectedBackgroundImage.ToLower() != "inherited") {
				hasSelectedBackgroundImage = true;
			}
			bool hasSelectedHighlight = false;
			if (Ox2C5.IsNullOrEmpty(groupSelectedHighlightColor) || groupSelectedHighlightColor.ToLower() != "inherited") {
				hasSelectedHighlight = true;
			}
			bool hasSelectedShadow = false;
			if (Ox2C5.IsNullOrEmpty(groupSelectedShadowColor) || groupSelectedShadowColor.ToLower() != "inherited") {
				hasSelectedShadow = true;
			}
			// A popup is written even when the group has no items. It then holds only the border
			// wrappers and any HTML blocks above and below the items.
			Items items = group.Items;
			int itemCount = items.Count;
			if (generate == GenerateConstants.ModernDHTML) {
				// ModernDHTML is the only mode that writes popup markup. Any other mode that gets
				// this far writes nothing here but still recurses into child groups below.
				writer.Write("<div class=\"");
				writer.WritePrefixed("Popup\" id=\"");
				// Popup ids are "NR"+key and item ids "YT"+item ID. The script finds elements by
				// joining the prefix, one of these tags and the key, so the tags here must match
				// the constants in the script.
				writer.WritePrefixed("NR");
				writer.Write(groupKey);
				writer.Write("\"><div class=\"");
				writer.WritePrefixed("OuterBorder");
				// Border overrides become an inline style on the wrapper. Highlight colors go to
				// the top and left edges and shadow colors to the right and bottom, matching the
				// raised look of the style sheet.
				if (hasOuterHighlight || hasOuterShadow) {
					writer.Write("\" style=\"");
					if (hasOuterHighlight) {
						writer.Write("border-top-color:");
						writer.WriteColor(groupOuterHighlightColor);
						writer.Write(";");
					}
					if (hasOuterShadow) {
						writer.Write("border-right-color:");
						writer.WriteColor(groupOuterShadowColor);
						writer.Write(";border-bottom-color:");
						writer.WriteColor(groupOuterShadowColor);
						writer.Write(";");
					}
					if (hasOuterHighlight) {
						writer.Write("border-left-color:");
						writer.WriteColor(groupOuterHighlightColor);
						writer.Write(";");
					}
				}
				writer.Write("\"><div class=\"");
				writer.WritePrefixed("InnerBorder");
				if (hasInnerHighlight || hasInnerShadow) {
					writer.Write("\" style=\"");
					if (hasInnerHighlight) {
						writer.Write("border-top-color:");
						writer.WriteColor(groupInnerHighlightColor);
						writer.Write(";");
					}
					if (hasInnerShadow) {
						writer.Write("border-right-color:");
						writer.WriteColor(groupInnerShadowColor);
						writer.Write(";border-bottom-color:");
						writer.WriteColor(groupInnerShadowColor);
						writer.Write(";");
					}
					if (hasInnerHighlight) {
						writer.Write("border-left-color:");
						writer.WriteColor(groupInnerHighlightColor);
						writer.Write(";");
					}
				}
				writer.Write("\">");
				// Hovering the HTML above the items cancels the pending close and deselects items
				// at this popup's level (iswmFX). Leaving it starts the delayed close of all
				// popups (iswmIW).
				if (!Ox2C5.IsNullOrEmpty(htmlAboveItems)) {
					writer.Write("<div class=\"");
					writer.WritePrefixed("HtmlAbove\" onmouseover=\"iswmFX(");
					writer.WritePrefixed("NX,");
					writer.WriteInt(level);
					writer.Write(");\" onmouseout=\"iswmIW(");
					writer.WritePrefixed("NX);\">");
					writer.Write(htmlAboveItems);
					writer.Write("</div>");
				}
				// Items are written in collection order. Their index only becomes part of the id
				// for items without their own ID.
				for (int itemIndex = 0; itemIndex < itemCount; itemIndex++) {
					Item item = items[itemIndex];
					string itemBackgroundColor = item.BackgroundColor;
					string itemBackgroundImage = item.BackgroundImage;
					string caption = item.Caption;
					string cssClass = item.CssClass;
					string disabledIconImage = item.DisabledIconImage;
					bool enabled = item.Enabled;
					int iconHeight = item.IconHeight;
					string iconImage = item.IconImage;
					int iconPaddingRight = item.IconPaddingRight;
					int iconWidth = item.IconWidth;
					string itemId = item.ID;
					string itemSelectedBackgroundImage = item.SelectedBackgroundImage;
					string itemSelectedColor = item.SelectedColor;
					string itemSelectedHighlightColor = item.SelectedHighlightColor;
					string selectedIconImage = item.SelectedIconImage;
					string itemSelectedShadowColor = item.SelectedShadowColor;
					StyleConstants itemStyle = item.Style;
					string url = null;
					// Under this condition links become "#" and item click script is dropped.
					if (!menu.IsDesignMode()) {
						url = item.URL;
					}
					else {
						url = "#";
					}
					// The click script is dropped in design mode. The condition differs from the
					// one for the mouse handlers below, which are blanked only when the option
					// flag is also off.
					string clientClick = null;
					if (!menu.IsDesignMode()) {
						clientClick = item.GetClickScript();
					}
					else {
						clientClick = "";
					}
					// An empty handler is left out of the markup entirely by the IsNullOrEmpty
					// checks further down.
					string onMouseOut = null;
					string onMouseOver = null;
					if (menu.IsDesignMode() && !menu.IsOptionEnabled()) {
						onMouseOut = "";
						onMouseOver = "";
					}
					else {
						onMouseOut = item.OnMouseOut;
						onMouseOver = item.OnMouseOver;
					}
					bool itemHasBackgroundColor = false;
					// Same rule for items: only "inherited" defers to the group. An empty item
					// value still wins over the group value.
					if (Ox2C5.IsNullOrEmpty(itemBackgroundColor) || itemBackgroundColor.ToLower() != "inherited") {
						itemHasBackgroundColor = true;
					}
					bool itemHasBackgroundImage = false;
					if (Ox2C5.IsNullOrEmpty(itemBackgroundImage) || itemBackgroundImage.ToLower() != "inherited") {
						itemHasBackgroundImage = true;
					}
					bool itemHasSelectedColor = false;
					if (Ox2C5.IsNullOrEmpty(itemSelectedColor) || itemSelectedColor.ToLower() != "inherited") {
						itemHasSelectedColor = true;
					}
					bool itemHasSelectedBackgroundImage = false;
					if (Ox2C5.IsNullOrEmpty(itemSelectedBackgroundImage) || itemSelectedBackgroundImage.ToLower() != "inherited") {
						itemHasSelectedBackgroundImage = true;
					}
					bool itemHasSelectedHighlight = false;
					if (Ox2C5.IsNullOrEmpty(itemSelectedHighlightColor) || itemSelectedHighlightColor.ToLower() != "inherited") {
						itemHasSelectedHighlight = true;
					}
					bool itemHasSelectedShadow = false;
					if (Ox2C5.IsNullOrEmpty(itemSelectedShadowColor) || itemSelectedShadowColor.ToLower() != "inherited") {
						itemHasSelectedShadow = true;
					}
					// The disabled icon is used only for a disabled item that has one. A disabled
					// item without a disabled icon still shows its normal icon.
					string icon = null;
					if (!enabled && !Ox2C5.IsNullOrEmpty(disabledIconImage)) {
						icon = disabledIconImage;
					}
					else {
						icon = iconImage;
					}
					// Normal items and dividers write their own opening tag. The closing </div>
					// after the branches is shared by both.
					if (itemStyle == StyleConstants.Normal) {
						Group subGroup = item.Group;
						if (subGroup != null) {
							// Before the item is written, the child group gets its key from the
							// running groupNumber. The same number goes into the iswmFA call
							// below, so the client-side lookup "NR"+number finds the popup that
							// the recursion writes later.
							subGroup.SetInternalName(groupNumber.ToString());
						}
						writer.Write("<div class=\"");
						writer.WritePrefixed("ItemBorder\" id=\"");
						writer.WritePrefixed("YT");
						// An item without its own ID is identified by group key, underscore and
						// index, for example "3_0". The same id must be written again in the
						// onclick call below.
						if (!Ox2C5.IsNullOrEmpty(itemId)) {
							writer.Write(itemId);
						}
						else {
							writer.Write(groupKey);
							writer.Write("_");
							writer.WriteInt(itemIndex);
						}
						// The call follows the script's argument order: prefix, element, level,
						// child group number, selected color, selected background image and
						// selected icon. The script takes the item key from the element id, not
						// from an argument.
						writer.Write("\" onmouseover=\"iswmFA(");
						writer.WritePrefixed("NX,this,");
						writer.WriteInt(level);
						writer.Write(",");
						if (subGroup != null) {
							// 0 here tells the script that the item has no popup. Otherwise the
							// number matches the key given to the child group above.
							writer.WriteInt(groupNumber);
						}
						else {
							writer.Write("0");
						}
						// The item's own value wins over the group's. For example, an item color
						// of "inherited" with a group color of "#ff0000" passes '#ff0000'. When
						// neither overrides, 0 makes the script use the menu's SelectedColor.
						if (hasSelectedColor || itemHasSelectedColor) {
							writer.Write(",'");
							if (itemHasSelectedColor) {
								writer.Write(itemSelectedColor);
							}
							else {
								writer.Write(groupSelectedColor);
							}
							writer.Write("'");
						}
						else {
							// Optional arguments are passed as 0 when unused. The script tests
							// them with typeof == "string", so a number means "use the menu
							// default".
							writer.Write(",0");
						}
						// The image is passed with imagePath in front, and the script wraps it in
						// url() itself. Passing 0 falls back to the menu's SelectedBackgroundImage
						// in the settings block.
						if (hasSelectedBackgroundImage || itemHasSelectedBackgroundImage) {
							writer.Write(",'");
							if (itemHasSelectedBackgroundImage) {
								writer.Write(imagePath);
								writer.Write(itemSelectedBackgroundImage);
							}
							else {
								writer.Write(imagePath);
								writer.Write(groupSelectedBackgroundImage);
							}
							writer.Write("'");
						}
						else {
							writer.Write(",0");
						}
						// A selected icon is passed only when the item also shows a normal or
						// disabled icon, because the script swaps the background of the existing
						// ItemIcon element.
						if (!Ox2C5.IsNullOrEmpty(icon) && !Ox2C5.IsNullOrEmpty(selectedIconImage)) {
							writer.Write(",'");
							writer.Write(imagePath);
							writer.Write(selectedIconImage);
							writer.Write("'");
						}
						else {
							writer.Write(",0");
						}
						writer.Write(")");
						// A user OnMouseOver script runs after the built-in call in the same
						// attribute, separated by a semicolon. The built-in selection has
						// therefore already happened when it runs.
						if (!Ox2C5.IsNullOrEmpty(onMouseOver)) {
							writer.Write(";");
							writer.Write(onMouseOver);
						}
						// iswmWN cancels any pending show and starts the delayed close from level
						// 0. Moving onto a sibling item cancels that close again through iswmFA.
						writer.Write(";\" onmouseout=\"iswmWN(");
						writer.WritePrefixed("NX)");
						if (!Ox2C5.IsNullOrEmpty(onMouseOut)) {
							writer.Write(";");
							writer.Write(onMouseOut);
						}
						writer.Write(";\"");
						// A client click script takes priority over the URL. It goes through
						// WriteEscaped because it sits inside a single-quoted argument of the
						// generated call. In design mode both are replaced (empty script, "#"
						// URL), so design-time clicks only close the menu.
						if (!Ox2C5.IsNullOrEmpty(clientClick)) {
							writer.Write(" onclick=\"iswmTL(");
							writer.WritePrefixed("NX,'");
							if (!Ox2C5.IsNullOrEmpty(itemId)) {
								writer.Write(itemId);
							}
							else {
								writer.Write(groupKey);
								writer.Write("_");
								writer.WriteInt(itemIndex);
							}
							writer.Write("','");
							writer.WriteEscaped(clientClick);
							writer.Write("');\"");
						}
						else if (!Ox2C5.IsNullOrEmpty(url)) {
							writer.Write(" onclick=\"iswmGX(");
							writer.WritePrefixed("NX,'");
							if (!Ox2C5.IsNullOrEmpty(itemId)) {
								writer.Write(itemId);
							}
							else {
								writer.Write(groupKey);
								writer.Write("_");
								writer.WriteInt(itemIndex);
							}
							writer.Write("','");
							writer.Write(url);
							writer.Write("');\"");
						}
						// The inline style is written when any of background color, background
						// image or selection highlight has an override at group or item level.
						// Each property inside picks the item value first and the group value
						// second.
						if (hasBackgroundColor || itemHasBackgroundColor || hasBackgroundImage || itemHasBackgroundImage || hasSelectedHighlight || itemHasSelectedHighlight) {
							writer.Write(" style=\"");
							if (hasBackgroundColor || itemHasBackgroundColor) {
								writer.Write("background-color:");
								if (itemHasBackgroundColor) {
									writer.WriteColor(itemBackgroundColor);
								}
								else {
									writer.WriteColor(groupBackgroundColor);
								}
								writer.Write(";");
							}
							if (hasBackgroundImage || itemHasBackgroundImage) {
								writer.Write("background-image:");
								if (itemHasBackgroundImage) {
									writer.WriteUrl(imagePath, itemBackgroundImage);
								}
								else {
									writer.WriteUrl(imagePath, groupBackgroundImage);
								}
								writer.Write(";");
							}
							// border-color lists top, right, bottom and left: highlight, shadow,
							// shadow, highlight. The style sheet's ItemBorder keeps the width at
							// 0, so these colors show only after the script sets a 1px border on
							// selection.
							if (hasSelectedHighlight || itemHasSelectedHighlight) {
								writer.Write("border-color:");
								if (itemHasSelectedHighlight) {
									writer.WriteColor(itemSelectedHighlightColor);
								}
								else if (hasSelectedHighlight) {
									writer.WriteColor(groupSelectedHighlightColor);
								}
								else {
									writer.WriteColor(selectedHighlightColor);
								}
								writer.Write(" ");
								if (itemHasSelectedShadow) {
									writer.WriteColor(itemSelectedShadowColor);
									writer.Write(" ");
									writer.WriteColor(itemSelectedShadowColor);
									writer.Write(" ");
								}
								else if (hasSelectedShadow) {
									writer.WriteColor(groupSelectedShadowColor);
									writer.Write(" ");
									writer.WriteColor(groupSelectedShadowColor);
									writer.Write(" ");
								}
								else {
									writer.WriteColor(selectedShadowColor);
									writer.Write(" ");
									writer.WriteColor(selectedShadowColor);
									writer.Write(" ");
								}
								if (itemHasSelectedHighlight) {
									writer.WriteColor(itemSelectedHighlightColor);
								}
								else if (hasSelectedHighlight) {
									writer.WriteColor(groupSelectedHighlightColor);
								}
								else {
									writer.WriteColor(selectedHighlightColor);
								}
								writer.Write(";");
							}
							writer.Write("\"");
						}
						// The script's iswmBC treats an item as selectable only when this first
						// child has the EnabledItem class. The class chosen here therefore decides
						// whether the item reacts at all.
						writer.Write("><div class=\"");
						if (enabled) {
							writer.WritePrefixed("EnabledItem");
						}
						else {
							writer.WritePrefixed("DisabledItem");
						}
						writer.Write("\">");
						// The icon is a background image on its own div, which is the ItemIcon
						// element the script looks for (iswmXW) when it swaps selected and
						// disabled icons.
						if (!Ox2C5.IsNullOrEmpty(icon)) {
							writer.Write("<div class=\"");
							writer.WritePrefixed("ItemIcon\"");
							// Both icon URLs are stored only when enabled and disabled images both
							// exist. The script's enable toggle reads these attributes and changes
							// nothing when they are missing.
							if (!Ox2C5.IsNullOrEmpty(iconImage) && !Ox2C5.IsNullOrEmpty(disabledIconImage)) {
								writer.Write(" data-iswmme=\"");
								writer.Write(imagePath);
								writer.Write(iconImage);
								writer.Write("\" data-iswmtx=\"");
								writer.Write(imagePath);
								writer.Write(disabledIconImage);
								writer.Write("\"");
							}
							writer.Write(" style=\"background-image:");
							writer.WriteUrl(imagePath, icon);
							writer.Write(";");
							// A size of 0 or less writes no height, margin or width, so the icon
							// div keeps only the inline-block box from the style sheet.
							if (iconHeight > 0) {
								writer.Write("height:");
								writer.WriteInt(iconHeight);
								writer.Write("px;");
							}
							if (iconPaddingRight > 0) {
								writer.Write("margin-right:");
								writer.WriteInt(iconPaddingRight);
								writer.Write("px;");
							}
							if (iconWidth > 0) {
								writer.Write("width:");
								writer.WriteInt(iconWidth);
								writer.Write("px;");
							}
							writer.Write("\"></div>");
						}
						// A CssClass adds a span around the caption only. It does not affect the
						// ItemBorder styling.
						if (!Ox2C5.IsNullOrEmpty(cssClass)) {
							writer.Write("<span class=\"");
							writer.Write(cssClass);
							writer.Write("\">");
						}
						// A MaxTextLength of 0 disables truncation. For example, a limit of 10 and
						// a 14-character caption give the first 10 characters followed by "...".
						if (caption != null && maxTextLength != 0 && caption.Length > maxTextLength) {
							writer.Write(caption.Substring(0, maxTextLength));
							writer.Write("...");
						}
						else {
							writer.Write(caption);
						}
						if (!Ox2C5.IsNullOrEmpty(cssClass)) {
							writer.Write("</span>");
						}
						writer.Write("</div>");
						// The script finds this arrow as the second child of the ItemBorder
						// (iswmDW). Its presence alone makes iswmFA open a child popup, so it must
						// stay directly after the text div.
						if (subGroup != null) {
							writer.Write("<div class=\"");
							writer.WritePrefixed("PopupIcon\"></div>");
						}
						// groupNumber advances only for items that own a sub-group, and only after
						// the number has been written. Moving this earlier would shift every popup
						// id by one.
						if (subGroup != null) {
							groupNumber = groupNumber + 1;
						}
					}
					else if (itemStyle == StyleConstants.Divider) {
						string dividerBackgroundImage = item.DividerBackgroundImage;
						string dividerColor = item.DividerColor;
						int dividerHeight = item.DividerHeight;
						string dividerImage = item.DividerImage;
						string dividerImageAlignment = item.DividerImageAlignment;
						writer.Write("<div class=\"");
						writer.WritePrefixed("Divider\" onmouseover=\"iswmQN(");
						writer.WritePrefixed("NX,");
						writer.WriteInt(level);
						writer.Write(");");
						writer.Write("\" onmouseout=\"iswmZL(");
						writer.WritePrefixed("NX);\" style=\"");
						if (!Ox2C5.IsNullOrEmpty(dividerBackgroundImage)) {
							writer.Write("background-image:");
							writer.WriteUrl(imagePath, dividerBackgroundImage);
							writer.Write(";");
						}
						else {
							writer.Write("background-color:");
							writer.WriteColor(dividerColor);
							writer.Write(";");
						}
						// Without a divider image, DividerHeight sets the divider's thickness: its
						// width in a horizontal popup and its height in a vertical one. With an
						// image, the image decides the size.
						if (Ox2C5.IsNullOrEmpty(dividerImage)) {
							if (popupMode == PopupModeConstants.Horizontal) {
								writer.Write("width:");
							}
							else {
								writer.Write("height:");
							}
							writer.WriteInt(dividerHeight);
							writer.Write("px;");
						}
						// The alignment is lowercased and written as text-align, which positions a
						// divider image within the divider.
						if (!Ox2C5.IsNullOrEmpty(dividerImageAlignment)) {
							writer.Write("text-align:");
							dividerImageAlignment = dividerImageAlignment.ToLower();
							writer.Write(dividerImageAlignment);
							writer.Write(";");
						}
						writer.Write("\">");
						if (!Ox2C5.IsNullOrEmpty(dividerImage)) {
							writer.Write("<img alt=\"\" src=\"");
							writer.Write(imagePath);
							writer.Write(dividerImage);
							writer.Write("\" />");
						}
					}
					writer.Write("</div>");
				}
				// The HTML below the items gets the same handlers as the HTML above them.
				if (!Ox2C5.IsNullOrEmpty(htmlBelowItems)) {
					writer.Write("<div class=\"");
					writer.WritePrefixed("HtmlBelow\" onmouseover=\"iswmFX(");
					writer.WritePrefixed("NX,");
					writer.WriteInt(level);
					writer.Write(");\" onmouseout=\"iswmIW(");
					writer.WritePrefixed("NX);\">");
					writer.Write(htmlBelowItems);
					writer.Write("</div>");
				}
				// These three tags close InnerBorder, OuterBorder and the Popup container, in that
				// order. The scroller strips are written after them as siblings of the popup, not
				// inside it.
				writer.Write("</div></div></div>");
				// The two scroller strips use ids "DB"+key and "KT"+key. The script looks them up
				// through the same prefixes, so those strings and its constants must stay in step.
				if (scrollEnabled) {
					writer.Write("<div class=\"");
					writer.WritePrefixed("Scroller\" id=\"");
					writer.WritePrefixed("DB");
					writer.Write(groupKey);
					writer.Write("\" onmouseover=\"iswmOC(");
					writer.WritePrefixed("NX,");
					writer.WriteInt(level);
					writer.Write(",'");
					writer.Write(groupKey);
					writer.Write("');\" onmouseout=\"iswmBK(");
					writer.WritePrefixed("NX,'");
					writer.Write(groupKey);
					writer.Write("');\"><div class=\"");
					writer.WritePrefixed("ScrollUpEnabledImage\"></div></div>");
					writer.Write("<div class=\"");
					writer.WritePrefixed("Scroller\" id=\"");
					writer.WritePrefixed("KT");
					writer.Write(groupKey);
					writer.Write("\" onmouseover=\"iswmWA(");
					writer.WritePrefixed("NX,");
					writer.WriteInt(level);
					writer.Write(",'");
					writer.Write(groupKey);
					writer.Write("');\" onmouseout=\"iswmBK(");
					writer.WritePrefixed("NX,'");
					writer.Write(groupKey);
					writer.Write("');\"><div class=\"");
					writer.WritePrefixed("ScrollDownEnabledImage\"></div></div>");
				}
			}
			// Child popups are written after all of this group's markup, depth first. level is
			// shared by reference, so it must be restored after each call. Otherwise sibling
			// popups would be written with the wrong nesting depth for the iswmFX and iswmFA
			// calls.
			for (int childIndex = 0; childIndex < itemCount; childIndex++) {
				Item childItem = items[childIndex];
				Group childGroup = childItem.Group;
				if (childGroup != null) {
					level = level + 1;
					WritePopup(menu, childGroup, generate,
						writer, ref groupNumber, ref level);
					level = level - 1;
				}
			}
		}
		
		/// <summary>
		/// Writes the bar markup, all popups, the settings block and the public function wrappers,
		/// in that order. Each group's key is set from its ID before anything that reads the key.
		/// </summary>
		internal static void WriteHtml(WebMenu menu, GenerateConstants generate, ScriptWriter writer) {
			// The prefix becomes the value of the global NX variable written at the end. Every
			// inline handler passes that variable to the shared script.
			string prefix = menu.GeneratedPrefix;
			// The licensed state only adds a comment to the markup. It changes nothing else in the
			// output.
			bool licensed = menu.IsLicensed();
			int accessorKeyCode = menu.AccessorKeyCode;
			AccessorModifierConstants accessorModifier = menu.AccessorModifier;
			string backgroundColor = menu.BackgroundColor;
			int borderSize = menu.BorderSize;
			string disabledTextColor = menu.DisabledTextColor;
			DocTypeConstants docType = menu.DocType;
			EffectConstants effect = menu.Effect;
			string groupSelected = menu.GroupSelected;
			bool hideOnMouseOut = menu.HideOnMouseOut;
			int hideTimer = menu.HideTimer;
			string localImagePath = menu.LocalImagePath;
			bool insertHandlers = menu.InsertHandlers;
			string onHide = menu.OnHide;
			string onShow = menu.OnShow;
			PopupModeConstants popupMode = menu.PopupMode;
			bool scrollEnabled = menu.ScrollEnabled;
			string selectedBackgroundImage = menu.SelectedBackgroundImage;
			string selectedColor = menu.SelectedColor;
			string selectedHighlightColor = menu.SelectedHighlightColor;
			string selectedShadowColor = menu.SelectedShadowColor;
			string selectedTextColor = menu.SelectedTextColor;
			string serverImagePath = menu.ServerImagePath;
			int showTimer = menu.ShowTimer;
			int zIndex = menu.ZIndex;
			// imagePath is chosen by the same rule as in WriteStyles and WritePopup, so bar icons
			// and popup images resolve against the same path.
			string imagePath = null;
			if (menu.IsDesignMode() && !menu.IsOptionEnabled()) {
				if (!Ox2C5.IsNullOrEmpty(localImagePath)) {
					imagePath = localImagePath;
				}
			}
			else if (!Ox2C5.IsNullOrEmpty(serverImagePath)) {
				imagePath = serverImagePath;
			}
			// Only the color, family and horizontal paddings of the button font are needed here.
			// The color and family are used by the table output and the settings block.
			Font buttonFont = menu.ButtonFont;
			string buttonColor = buttonFont.Color;
			string buttonFamily = buttonFont.Family;
			// The same minus-one rule as the style sheet. The settings block compares these
			// reduced values with 6, so a font padding of 7 is the one left out as default.
			int buttonPaddingLeft = buttonFont.PaddingLeft;
			if (buttonPaddingLeft > 0) {
				buttonPaddingLeft--;
			}
			int buttonPaddingRight = buttonFont.PaddingRight;
			if (buttonPaddingRight > 0) {
				buttonPaddingRight--;
			}
			// Most bar values are used only to build the settings block for the script. The
			// display mode and border size also shape the markup written here.
			MenuBar menuBar = menu.MenuBar;
			bool absoluteDragEnabled = menuBar.AbsoluteDragEnabled;
			bool absoluteDockEnabled = menuBar.AbsoluteDockEnabled;
			bool absoluteDockPaddingAdjust = menuBar.AbsoluteDockPaddingAdjust;
			AbsoluteDockStateConstants absoluteDockState = menuBar.AbsoluteDockState;
			int absoluteLeft = menuBar.AbsoluteLeft;
			int absoluteTop = menuBar.AbsoluteTop;
			string barBackgroundColor = menuBar.BackgroundColor;
			int barBorderSize = menuBar.BorderSize;
			DisplayModeConstants displayMode = menuBar.DisplayMode;
			DisplayStyleConstants displayStyle = menuBar.DisplayStyle;
			string hoverColor = menuBar.HoverColor;
			string hoverHighlightColor = menuBar.HoverHighlightColor;
			string hoverShadowColor = menuBar.HoverShadowColor;
			string hoverTextColor = menuBar.HoverTextColor;
			string barInnerHighlightColor = menuBar.InnerHighlightColor;
			string barInnerShadowColor = menuBar.InnerShadowColor;
			string onDragEnd = menuBar.OnDragEnd;
			string onDock = menuBar.OnDock;
			string onUnDock = menuBar.OnUnDock;
			string barOuterHighlightColor = menuBar.OuterHighlightColor;
			string barOuterShadowColor = menuBar.OuterShadowColor;
			string barSelectedColor = menuBar.SelectedColor;
			string barSelectedHighlightColor = menuBar.SelectedHighlightColor;
			string barSelectedShadowColor = menuBar.SelectedShadowColor;
			string barSelectedTextColor = menuBar.SelectedTextColor;
			bool shiftWhenSelected = menuBar.ShiftWhenSelected;
			bool showOnMouseOver = menuBar.ShowOnMouseOver;
			Font itemFont = menu.ItemFont;
			string itemColor = itemFont.Color;
			writer.Write("\r\n");
			// The banner and license comments are written only outside hidden mode, and the option
			// flag chooses the banner wording.
			if (!menu.IsHiddenMode()) {
				if (menu.IsOptionEnabled()) {
					writer.Write("<!-- Norsarex WebMenu Studio - Build ");
					writer.WriteInt(120);
					writer.Write(" - HTML Structure -->\r\n");
				}
				else {
					writer.Write("<!-- Norsarex WebMenu for ");
					writer.Write("ASP.NET");
					writer.Write(" - Build ");
					writer.WriteInt(120);
					writer.Write(" - HTML Structure -->\r\n");
				}
				if (!licensed) {
					writer.Write("<!-- NOT LICENSED FOR PRODUCTION USE -->\r\n");
				}
			}
			// Everything the menu writes sits inside this Reset wrapper, whose style sheet rules
			// fix sizing inside the menu. It is closed after the popups and before the settings
			// block.
			writer.Write("<div class=\"");
			writer.WritePrefixed("Reset\">");
			Groups groups = menu.Groups;
			int groupCount = groups.Count;
			// Top-level groups are keyed by their ID, which names their button "XC" plus key and
			// their popup "NR" plus key. Nested groups get numeric keys later in WritePopup.
			for (int groupIndex = 0; groupIndex < groupCount; groupIndex++) {
				Group group = groups[groupIndex];
				string groupId = group.ID;
				if (groupId == null) {
					// A group with no ID ends the output here, before any bar or script is
					// written.
					return;
				}
				group.SetInternalName(groupId);
			}
			// Basic output draws the bar as a table. Each visible group is a plain link to its
			// DownLevelURL, and no popups are written.
			if (generate == GenerateConstants.BasicHTML) {
				if (displayMode == DisplayModeConstants.Horizontal) {
					// With a single border layer only the inner cells are drawn, so they take the
					// outer colors.
					if (barBorderSize == 1) {
						barInnerShadowColor = barOuterShadowColor;
						barInnerHighlightColor = barOuterHighlightColor;
					}
					// With a border size of 2, the frame is five columns wide: outer highlight
					// cell, inner highlight cell, content, inner shadow cell and outer shadow
					// cell. The top and bottom rows span it with colspan. With a size of 1, only
					// the three inner columns exist, in the outer colors. With 0, the content cell
					// stands alone.
					writer.Write("<table width=\"100%\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">");
					if (barBorderSize > 0) {
						writer.Write("<tr>");
						if (barBorderSize == 2) {
							writer.Write("<td bgcolor=\"");
							writer.WriteColor(barOuterHighlightColor);
							writer.Write("\" width=\"1\"></td><td bgcolor=\"");
							writer.WriteColor(barOuterHighlightColor);
							writer.Write("\" colspan=\"3\" width=\"100%\"></td><td bgcolor=\"");
							writer.WriteColor(barOuterShadowColor);
							writer.Write("\" width=\"1\"></td></tr><tr><td bgcolor=\"");
							writer.WriteColor(barOuterHighlightColor);
							writer.Write("\" width=\"1\"></td>");
						}
						if (barBorderSize >= 1) {
							writer.Write("<td bgcolor=\"");
							writer.WriteColor(barInnerHighlightColor);
							writer.Write("\" width=\"1\"></td><td bgcolor=\"");
							writer.WriteColor(barInnerHighlightColor);
							writer.Write("\" width=\"100%\"></td><td bgcolor=\"");
							writer.WriteColor(barInnerShadowColor);
							writer.Write("\" width=\"1\"></td>");
						}
						if (barBorderSize == 2) {
							writer.Write("<td bgcolor=\"");
							writer.WriteColor(barOuterShadowColor);
							writer.Write("\" width=\"1\"></td>");
						}
						writer.Write("</tr>");
					}
					writer.Write("<tr>");
					if (barBorderSize == 2) {
						writer.Write("<td bgcolor=\"");
						writer.WriteColor(barOuterHighlightColor);
						writer.Write("\" width=\"1\"></td>");
					}
					if (barBorderSize >= 1) {
						writer.Write("<td bgcolor=\"");
						writer.WriteColor(barInnerHighlightColor);
						writer.Write("\" width=\"1\"></td>");
					}
					writer.Write("<td bgcolor=\"");
					writer.WriteColor(barBackgroundColor);
					// A nested table holds the buttons. In a horizontal bar they are cells of one
					// row, and in a vertical bar each gets its own row.
					writer.Write("\" width=\"100%\"><table cellpadding=\"0\" cellspacing=\"0\" border=\"0\"><tr>");
					for (int groupIndex = 0; groupIndex < groupCount; groupIndex++) {
						Group group = groups[groupIndex];
						string caption = group.Caption;
						string disabledIconImage = group.DisabledIconImage;
						string downLevelUrl = group.DownLevelURL;
						bool enabled = group.Enabled;
						int iconHeight = group.IconHeight;
						string iconImage = group.IconImage;
						int iconPaddingRight = group.IconPaddingRight;
						int iconWidth = group.IconWidth;
						bool showMenuBarItem = group.ShowMenuBarItem;
						string groupKey = group.GetInternalName();
						if (groupKey == null) {
							return;
						}
						string icon = null;
						if (!enabled && !Ox2C5.IsNullOrEmpty(disabledIconImage)) {
							icon = disabledIconImage;
						}
						else {
							icon = iconImage;
						}
						// A group with ShowMenuBarItem off has no bar entry but still got its key
						// above.
						if (showMenuBarItem) {
							writer.Write("<td>&nbsp;&nbsp;<a href=\"");
							// A disabled group links to "#" and uses the disabled text color
							// instead of its down-level URL.
							if (enabled) {
								writer.Write(downLevelUrl);
							}
							else {
								writer.Write("#");
							}
							writer.Write("\"><font color=\"");
							if (enabled) {
								writer.WriteColor(buttonColor);
							}
							else {
								writer.WriteColor(disabledTextColor);
							}
							writer.Write("\" face=\"");
							writer.Write(buttonFamily);
							writer.Write("\">");
							// The icon image is written directly with imagePath in front. Its size
							// attributes are added only for positive values.
							if (!Ox2C5.IsNullOrEmpty(icon)) {
								writer.Write("<span");
								if (iconPaddingRight > 0) {
									writer.Write(" style=\"margin-right:");
									writer.WriteInt(iconPaddingRight);
									writer.Write("px\"");
								}
								writer.Write("><img src=\"");
								writer.Write(imagePath);
								writer.Write(icon);
								writer.Write("\" alt=\"\" border=\"0\"");
								if (iconHeight > 0) {
									writer.Write(" height=\"");
									writer.WriteInt(iconHeight);
									writer.Write("\"");
								}
								if (iconWidth > 0) {
									writer.Write(" width=\"");
									writer.WriteInt(iconWidth);
									writer.Write("\"");
								}
								writer.Write("></span>");
							}
							// An empty caption shows "X". A caption starting with '[' shows no
							// text, and in the modern bar the button also gets line-height 0.
							if (Ox2C5.IsNullOrEmpty(caption)) {
								writer.Write("X");
							}
							else if (caption[0] != '[') {
								writer.Write(caption);
							}
							writer.Write("</font></a>&nbsp;&nbsp;</td>");
						}
					}
					writer.Write("</tr></table>");
					writer.Write("</td>");
					if (barBorderSize >= 1) {
						writer.Write("<td bgcolor=\"");
						writer.WriteColor(barInnerShadowColor);
						writer.Write("\" width=\"1\"></td>");
					}
					if (barBorderSize == 2) {
						writer.Write("<td bgcolor=\"");
						writer.WriteColor(barOuterShadowColor);
						writer.Write("\" width=\"1\"></td>");
					}
					writer.Write("</tr>");
					if (barBorderSize > 0) {
						writer.Write("<tr>");
						if (barBorderSize == 2) {
							writer.Write("<td bgcolor=\"");
							writer.WriteColor(barOuterHighlightColor);
							writer.Write("\" width=\"1\"></td>");
						}
						if (barBorderSize >= 1) {
							writer.Write("<td bgcolor=\"");
							writer.WriteColor(barInnerShadowColor);
							writer.Write("\" width=\"1\"></td><td bgcolor=\"");
							writer.WriteColor(barInnerShadowColor);
							writer.Write("\" width=\"100%\"></td><td bgcolor=\"");
							writer.WriteColor(barInnerShadowColor);
							writer.Write("\" width=\"1\"></td>");
						}
						if (barBorderSize == 2) {
							writer.Write("<td bgcolor=\"");
							writer.WriteColor(barOuterShadowColor);
							writer.Write("\" width=\"1\"></td></tr><tr><td bgcolor=\"");
							writer.WriteColor(barOuterShadowColor);
							writer.Write("\" width=\"100%\" colspan=\"5\"></td>");
						}
						writer.Write("</tr>");
					}
					writer.Write("</table>");
				}
				// A vertical bar uses the same frame rules and one row per visible group.
				if (displayMode == DisplayModeConstants.Vertical) {
					if (barBorderSize == 1) {
						barInnerShadowColor = barOuterShadowColor;
						barInnerHighlightColor = barOuterHighlightColor;
					}
					writer.Write("<table width=\"100%\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">");
					if (barBorderSize > 0) {
						writer.Write("<tr>");
						if (barBorderSize == 2) {
							writer.Write("<td bgcolor=\"");
							writer.WriteColor(barOuterHighlightColor);
							writer.Write("\" width=\"1\"></td><td bgcolor=\"");
							writer.WriteColor(barOuterHighlightColor);
							writer.Write("\" colspan=\"3\" width=\"100%\"></td><td bgcolor=\"");
							writer.WriteColor(barOuterShadowColor);
							writer.Write("\" width=\"1\"></td></tr><tr><td bgcolor=\"");
							writer.WriteColor(barOuterHighlightColor);
							writer.Write("\" width=\"1\"></td>");
						}
						if (barBorderSize >= 1) {
							writer.Write("<td bgcolor=\"");
							writer.WriteColor(barInnerHighlightColor);
							writer.Write("\" width=\"1\"></td><td bgcolor=\"");
							writer.WriteColor(barInnerHighlightColor);
							writer.Write("\" width=\"100%\"></td><td bgcolor=\"");
							writer.WriteColor(barInnerShadowColor);
							writer.Write("\" width=\"1\"></td>");
						}
						if (barBorderSize == 2) {
							writer.Write("<td bgcolor=\"");
							writer.WriteColor(barOuterShadowColor);
							writer.Write("\" width=\"1\"></td>");
						}
						writer.Write("</tr>");
					}
					writer.Write("<tr>");
					if (barBorderSize == 2) {
						writer.Write("<td bgcolor=\"");
						writer.WriteColor(barOuterHighlightColor);
						writer.Write("\" width=\"1\"></td>");
					}
					if (barBorderSize >= 1) {
						writer.Write("<td bgcolor=\"");
						writer.WriteColor(barInnerHighlightColor);
						writer.Write("\" width=\"1\"></td>");
					}
					writer.Write("<td bgcolor=\"");
					writer.WriteColor(barBackgroundColor);
					writer.Write("\" width=\"100%\"><table width=\"100%\" cellpadding=\"0\" cellspacing=\"0\" border=\"0\">");
					for (int groupIndex = 0; groupIndex < groupCount; groupIndex++) {
						Group group = groups[groupIndex];
						string caption = group.Caption;
						string disabledIconImage = group.DisabledIconImage;
						string downLevelUrl = group.DownLevelURL;
						bool enabled = group.Enabled;
						int iconHeight = group.IconHeight;
						string iconImage = group.IconImage;
						int iconPaddingRight = group.IconPaddingRight;
						int iconWidth = group.IconWidth;
						bool showMenuBarItem = group.ShowMenuBarItem;
						string groupKey = group.GetInternalName();
						if (groupKey == null) {
							return;
						}
						string icon = null;
						if (!enabled && !Ox2C5.IsNullOrEmpty(disabledIconImage)) {
							icon = disabledIconImage;
						}
						else {
							icon = iconImage;
						}
						if (showMenuBarItem) {
							writer.Write("<tr><td width=\"100%\">&nbsp;&nbsp;<a href=\"");
							if (enabled) {
								writer.Write(downLevelUrl);
							}
							else {
								writer.Write("#");
							}
							writer.Write("\"><font color=\"");
							if (enabled) {
								writer.WriteColor(buttonColor);
							}
							else {
								writer.WriteColor(disabledTextColor);
							}
							writer.Write("\" face=\"");
							writer.Write(buttonFamily);
							writer.Write("\">");
							if (!Ox2C5.IsNullOrEmpty(icon)) {
								writer.Write("<span");
								if (iconPaddingRight > 0) {
									writer.Write(" style=\"margin-right:");
									writer.WriteInt(iconPaddingRight);
									writer.Write("px\"");
								}
								writer.Write("><img src=\"");
								writer.Write(imagePath);
								writer.Write(icon);
								writer.Write("\" alt=\"\" border=\"0\"");
								if (iconHeight > 0) {
									writer.Write(" height=\"");
									writer.WriteInt(iconHeight);
									writer.Write("\"");
								}
								if (iconWidth > 0) {
									writer.Write(" width=\"");
									writer.WriteInt(iconWidth);
									writer.Write("\"");
								}
								writer.Write("></span>");
							}
							if (Ox2C5.IsNullOrEmpty(caption)) {
								writer.Write("X");
							}
							else if (caption[0] != '[') {
								writer.Write(caption);
							}
							writer.Write("</font></a>&nbsp;&nbsp;</td></tr>");
						}
					}
					writer.Write("</table></td>");
					if (barBorderSize >= 1) {
						writer.Write("<td bgcolor=\"");
						writer.WriteColor(barInnerShadowColor);
						writer.Write("\" width=\"1\"></td>");
					}
					if (barBorderSize == 2) {
						writer.Write("<td bgcolor=\"");
						writer.WriteColor(barOuterShadowColor);
						writer.Write("\" width=\"1\"></td>");
					}
					writer.Write("</tr>");
					if (barBorderSize > 0) {
						writer.Write("<tr>");
						if (barBorderSize == 2) {
							writer.Write("<td bgcolor=\"");
							writer.WriteColor(barOuterHighlightColor);
							writer.Write("\" width=\"1\"></td>");
						}
						if (barBorderSize >= 1) {
							writer.Write("<td bgcolor=\"");
							writer.WriteColor(barInnerShadowColor);
							writer.Write("\" width=\"1\"></td><td bgcolor=\"");
							writer.WriteColor(barInnerShadowColor);
							writer.Write("\" width=\"100%\"></td><td bgcolor=\"");
							writer.WriteColor(barInnerShadowColor);
							writer.Write("\" width=\"1\"></td>");
						}
						if (barBorderSize == 2) {
							writer.Write("<td bgcolor=\"");
							writer.WriteColor(barOuterShadowColor);
							writer.Write("\" width=\"1\"></td></tr><tr><td bgcolor=\"");
							writer.WriteColor(barOuterShadowColor);
							writer.Write("\" width=\"100%\" colspan=\"5\"></td>");
						}
						writer.Write("</tr>");
					}
					writer.Write("</table>");
				}
			}
			// The modern bar is made of nested divs. The MenuBar div has id "SI", which the script
			// uses to find, measure, dock and drag the bar.
			if (generate == GenerateConstants.ModernDHTML) {
				// The dock strip exists only for a horizontal bar with docking on. The script
				// looks it up by id "JI" when showing drop targets.
				if (displayMode == DisplayModeConstants.Horizontal) {
					if (absoluteDockEnabled) {
						writer.Write("<div class=\"");
						writer.WritePrefixed("DockSpace\" id=\"");
						writer.WritePrefixed("JI\"></div>");
					}
				}
				// Only a horizontal or vertical display mode writes a bar. Other modes write only
				// popups, which page code can open through the Show function.
				if (displayMode == DisplayModeConstants.Horizontal || displayMode == DisplayModeConstants.Vertical) {
					writer.Write("<div class=\"");
					writer.WritePrefixed("MenuBar\" id=\"");
					writer.WritePrefixed("SI\"><div class=\"");
					writer.WritePrefixed("MenuBarBorder\">");
				}
				// The grip is written only for a horizontal bar with dragging on. Its mousedown
				// passes the event to iswmUC, which starts the drag.
				if (displayMode == DisplayModeConstants.Horizontal) {
					if (absoluteDragEnabled) {
						writer.Write("<div class=\"");
						writer.WritePrefixed("Handle\" onmousedown=\"iswmUC(");
						writer.WritePrefixed("NX,event);\"><div class=\"");
						writer.WritePrefixed("HandleBorder\">&nbsp;</div></div>");
					}
				}
				if (displayMode == DisplayModeConstants.Horizontal || displayMode == DisplayModeConstants.Vertical) {
					// Buttons are written in group order. The keyboard index in the script counts
					// only the enabled ones.
					for (int groupIndex = 0; groupIndex < groupCount; groupIndex++) {
						Group group = groups[groupIndex];
						string caption = group.Caption;
						bool clickOnMouseDown = group.ClickOnMouseDown;
						string disabledIconImage = group.DisabledIconImage;
						bool enabled = group.Enabled;
						int iconHeight = group.IconHeight;
						string iconImage = group.IconImage;
						int iconPaddingRight = group.IconPaddingRight;
						string iconToolTip = group.IconToolTip;
						int iconWidth = group.IconWidth;
						// In design mode the bar click script is blanked, so it is passed as 0
						// below.
						string onMenuBarClick = null;
						if (!menu.IsDesignMode()) {
							onMenuBarClick = group.OnMenuBarClick;
						}
						else {
							onMenuBarClick = "";
						}
						bool showMenuBarItem = group.ShowMenuBarItem;
						string groupKey = group.GetInternalName();
						if (groupKey == null) {
							return;
						}
						string icon = null;
						if (!enabled && !Ox2C5.IsNullOrEmpty(disabledIconImage)) {
							icon = disabledIconImage;
						}
						else {
							icon = iconImage;
						}
						if (showMenuBarItem) {
							Items groupItems = group.Items;
							int groupItemCount = groupItems.Count;
							writer.Write("<div class=\"");
							// The script's iswmXY, iswmAT and iswmAC find a group's button by "XC"
							// plus the group key. The key must be unique among top-level groups.
							writer.WritePrefixed("ButtonBorder\" id=\"");
							writer.WritePrefixed("XC");
							writer.Write(groupKey);
							// The call order is prefix, element, group key, and 1 or 0 for whether
							// the group has items. It must match the signature of iswmPW in the
							// script.
							writer.Write("\" onmouseover=\"iswmPW(");
							writer.WritePrefixed("NX,this,'");
							writer.Write(groupKey);
							writer.Write("'");
							// The 0 or 1 tells the script whether the group has items. With 0 the
							// button acts as a plain button and opens no popup.
							if (groupItemCount == 0) {
								writer.Write(",0");
							}
							else {
								writer.Write(",1");
							}
							// On mouseout, iswmFZ returns the button to its normal look. A group
							// with items keeps its look while the behavior in the script starts
							// the delayed close.
							writer.Write(");\" onmouseout=\"iswmFZ(");
							writer.WritePrefixed("NX,this");
							if (groupItemCount == 0) {
								writer.Write(",0");
							}
							else {
								writer.Write(",1");
							}
							writer.Write(");\"");
							// Only the event name changes. The output is either
							// onmousedown="iswmBF(...)", or onmousedown="iswmUO(...)" followed by
							// onclick="iswmBF(...)". The shared remainder begins on the next
							// written line.
							if (clickOnMouseDown) {
								writer.Write(" onmousedown");
							}
							else {
								writer.Write(" onmousedown=\"iswmUO(");
								writer.WritePrefixed("NX,this);\" onclick");
							}
							// iswmBF takes prefix, element, key, the has-items flag and the click
							// script or 0. In the script it calls iswmFU with the immediate flag,
							// so a click opens the popup without the show delay.
							writer.Write("=\"iswmBF(");
							writer.WritePrefixed("NX,this,'");
							writer.Write(groupKey);
							writer.Write("'");
							if (groupItemCount == 0) {
								writer.Write(",0");
							}
							else {
								writer.Write(",1");
							}
							// The bar click script goes through WriteEscaped because it sits
							// inside a single-quoted argument. 0 means no script, because the
							// script runs it only when iswmGL is a string.
							if (!Ox2C5.IsNullOrEmpty(onMenuBarClick)) {
								writer.Write(",'");
								writer.WriteEscaped(onMenuBarClick);
								writer.Write("'");
							}
							else {
								writer.Write(",0");
							}
							writer.Write(");");
							if (!Ox2C5.IsNullOrEmpty(caption) && caption[0] == '[') {
								writer.Write("\" style=\"line-height:0px;");
							}
							writer.Write("\"><div class=\"");
							// The class on this first child decides whether the script's iswmPM
							// treats the button as active. ButtonEnable changes it later without
							// rewriting the markup.
							if (enabled) {
								writer.WritePrefixed("EnabledButton");
							}
							else {
								writer.WritePrefixed("DisabledButton");
							}
							writer.Write("\">");
							if (!Ox2C5.IsNullOrEmpty(icon)) {
								writer.Write("<div class=\"");
								writer.WritePrefixed("ButtonIcon\"");
								// Both icon URLs are stored only when an enabled and a disabled
								// icon both exist. ButtonEnable uses them to swap the image
								// together with the class.
								if (!Ox2C5.IsNullOrEmpty(iconImage) && !Ox2C5.IsNullOrEmpty(disabledIconImage)) {
									writer.Write(" data-iswmme=\"");
									writer.Write(imagePath);
									writer.Write(iconImage);
									writer.Write("\" data-iswmtx=\"");
									writer.Write(imagePath);
									writer.Write(disabledIconImage);
									writer.Write("\"");
								}
								writer.Write(" style=\"background-image:");
								writer.WriteUrl(imagePath, icon);
								writer.Write(";");
								if (iconHeight > 0) {
									writer.Write("height:");
									writer.WriteInt(iconHeight);
									writer.Write("px;");
								}
								if (iconPaddingRight > 0) {
									writer.Write("margin-right:");
									writer.WriteInt(iconPaddingRight);
									writer.Write("px;");
								}
								if (iconWidth > 0) {
									writer.Write("width:");
									writer.WriteInt(iconWidth);
									writer.Write("px;");
								}
								// The tooltip closes the style attribute and opens a title
								// attribute; the closing quote written after it ends whichever is
								// open.
								if (!Ox2C5.IsNullOrEmpty(iconToolTip)) {
									writer.Write("\" title=\"");
									writer.Write(iconToolTip);
								}
								writer.Write("\"></div>");
							}
							// An empty caption shows "X". A caption starting with '[' closes the
							// text div without any text and writes no arrow.
							if (Ox2C5.IsNullOrEmpty(caption)) {
								writer.Write("X</div>");
							}
							else if (caption[0] != '[') {
								writer.Write(caption);
								writer.Write("</div>");
								// The popup arrow on a bar button is drawn only in a vertical bar
								// and only for groups with items.
								if (displayMode == DisplayModeConstants.Vertical && groupItemCount > 0) {
									writer.Write("<div class=\"");
									writer.WritePrefixed("PopupIcon\"></div>");
								}
							}
							else {
								writer.Write("</div>");
							}
							// This closes the ButtonBorder div. A button therefore contains the
							// text div and, in a vertical bar, the arrow div. The script relies on
							// this order when it looks for the arrow with iswmBE.
							writer.Write("</div>");
						}
					}
				}
				if (displayMode == DisplayModeConstants.Horizontal || displayMode == DisplayModeConstants.Vertical) {
					// This closes MenuBarBorder and MenuBar, which were opened only for the same
					// two display modes.
					writer.Write("</div></div>");
				}
			}
			// Both counters start at 1. The script reads a value of 0 in the group slot of iswmFA
			// as meaning no sub-group, so numbering must never use 0.
			int groupNumber = 1;
			int level = 1;
			// Numbering runs on across top-level groups. For example, if group A has two items
			// with sub-groups S1 and S2, and S1 has one item with sub-group T, then S1 gets 1, S2
			// gets 2, T gets 3, and the first sub-group of the next top-level group gets 4.
			for (int groupIndex = 0; groupIndex < groupCount; groupIndex++) {
				Group group = groups[groupIndex];
				WritePopup(menu, group, generate,
					writer, ref groupNumber, ref level);
			}
			writer.Write("</div>");
			if (generate == GenerateConstants.ModernDHTML) {
				// Under the same condition that blanks item handlers, the script is told to skip
				// running user handler strings.
				bool suppressHandlers;
				// This flag becomes the iswmLS key, which makes the script's iswmQF refuse every
				// user handler string. Design-time output then runs none of them.
				if (menu.IsDesignMode() && !menu.IsOptionEnabled()) {
					suppressHandlers = true;
				}
				else {
					suppressHandlers = false;
				}
				writer.Write("<div id=\"");
				// Settings are written as JSON with entity-encoded quotes inside a hidden div. The
				// script decodes &gt;, &lt;, &quot; and &amp; before JSON.parse. Keys are written
				// only when they differ from the fallbacks that the script fills in for missing
				// keys (350, 999, "#d4d0c8" and the others). Any default changed here must also
				// change in the script, or the two will disagree.
				writer.WritePrefixed("BH\" style=\"display:none;\">{&quot;iswmDT&quot;:");
				// The document type is the one key that is always written, so the JSON object
				// never starts with a comma.
				writer.WriteInt((int) docType);
				// A key code of 0 is left out and the script defaults to 0. The script's keydown
				// dispatcher skips menus whose key code is not above 0, so 0 means no accessor
				// key.
				if (accessorKeyCode != 0) {
					writer.Write(",&quot;iswmXT&quot;:");
					writer.WriteInt(accessorKeyCode);
				}
				if (accessorModifier != AccessorModifierConstants.None) {
					writer.Write(",&quot;iswmXD&quot;:");
					writer.WriteInt((int) accessorModifier);
				}
				// An empty color still counts as different from the default and is written out.
				// Only an exact match with the default, ignoring case, is left out.
				if (Ox2C5.IsNullOrEmpty(backgroundColor) || backgroundColor.ToLower() != "#d4d0c8") {
					writer.Write(",&quot;iswmEA&quot;:&quot;");
					writer.WriteEncoded(backgroundColor);
					writer.Write("&quot;");
				}
				if (borderSize != 2) {
					writer.Write(",&quot;iswmSW&quot;:");
					writer.WriteInt(borderSize);
				}
				if (Ox2C5.IsNullOrEmpty(buttonColor) || buttonColor.ToLower() != "#000000") {
					writer.Write(",&quot;iswmQL&quot;:&quot;");
					writer.WriteEncoded(buttonColor);
					writer.Write("&quot;");
				}
				// The value compared here is the already reduced padding, and the script falls
				// back to 6 when the key is absent. Change this 6 together with the fallback in
				// the script.
				if (buttonPaddingLeft != 6) {
					writer.Write(",&quot;iswmII&quot;:");
					writer.WriteInt(buttonPaddingLeft);
				}
				if (buttonPaddingRight != 6) {
					writer.Write(",&quot;iswmAU&quot;:");
					writer.WriteInt(buttonPaddingRight);
				}
				if (effect != EffectConstants.None) {
					writer.Write(",&quot;iswmFF&quot;:");
					writer.WriteInt((int) effect);
				}
				if (!Ox2C5.IsNullOrEmpty(groupSelected)) {
					writer.Write(",&quot;iswmGT&quot;:&quot;");
					writer.WriteEncoded(groupSelected);
					writer.Write("&quot;");
				}
				// Booleans are written only when they differ from the script's defaults, as
				// WriteBool values. For example, HideOnMouseOut true writes nothing, and false
				// writes the iswmSY key.
				if (!hideOnMouseOut) {
					writer.Write(",&quot;iswmSY&quot;:");
					writer.WriteBool(hideOnMouseOut);
				}
				if (hideTimer != 350) {
					writer.Write(",&quot;iswmZX&quot;:");
					writer.WriteInt(hideTimer);
				}
				if (insertHandlers) {
					writer.Write(",&quot;iswmPR&quot;:");
					writer.WriteBool(insertHandlers);
				}
				if (Ox2C5.IsNullOrEmpty(itemColor) || itemColor.ToLower() != "#000000") {
					writer.Write(",&quot;iswmPJ&quot;:&quot;");
					writer.WriteEncoded(itemColor);
					writer.Write("&quot;");
				}
				if (!Ox2C5.IsNullOrEmpty(localImagePath)) {
					writer.Write(",&quot;iswmUH&quot;:&quot;");
					writer.WriteEncoded(localImagePath);
					writer.Write("&quot;");
				}
				if (!absoluteDragEnabled) {
					writer.Write(",&quot;iswmDI&quot;:");
					writer.WriteBool(absoluteDragEnabled);
				}
				if (!absoluteDockEnabled) {
					writer.Write(",&quot;iswmIG&quot;:");
					writer.WriteBool(absoluteDockEnabled);
				}
				if (!absoluteDockPaddingAdjust) {
					writer.Write(",&quot;iswmKQ&quot;:");
					writer.WriteBool(absoluteDockPaddingAdjust);
				}
				// Enum settings are written as their integer values. These must equal the numeric
				// constants in the shared script, such as iswmVL, iswmWR and iswmZQ for undocked,
				// top and bottom.
				if (absoluteDockState != AbsoluteDockStateConstants.UnDocked) {
					writer.Write(",&quot;iswmAE&quot;:");
					writer.WriteInt((int) absoluteDockState);
				}
				if (absoluteLeft != 10) {
					writer.Write(",&quot;iswmEG&quot;:");
					writer.WriteInt(absoluteLeft);
				}
				if (absoluteTop != 10) {
					writer.Write(",&quot;iswmJN&quot;:");
					writer.WriteInt(absoluteTop);
				}
				if (Ox2C5.IsNullOrEmpty(barBackgroundColor) || barBackgroundColor.ToLower() != "#d4d0c8") {
					writer.Write(",&quot;iswmIY&quot;:&quot;");
					writer.WriteEncoded(barBackgroundColor);
					writer.Write("&quot;");
				}
				// The display mode is compared in the script with iswmAF, iswmEJ and iswmJF. A
				// missing key means iswmEJ, the horizontal bar.
				if (displayMode != DisplayModeConstants.Horizontal) {
					writer.Write(",&quot;iswmEK&quot;:");
					writer.WriteInt((int) displayMode);
				}
				if (displayStyle != DisplayStyleConstants.Normal) {
					writer.Write(",&quot;iswmJJ&quot;:");
					writer.WriteInt((int) displayStyle);
				}
				if (Ox2C5.IsNullOrEmpty(hoverColor) || hoverColor.ToLower() != "#d4d0c8") {
					writer.Write(",&quot;iswmOZ&quot;:&quot;");
					writer.WriteEncoded(hoverColor);
					writer.Write("&quot;");
				}
				if (Ox2C5.IsNullOrEmpty(hoverHighlightColor) || hoverHighlightColor.ToLower() != "#ffffff") {
					writer.Write(",&quot;iswmPS&quot;:&quot;");
					writer.WriteEncoded(hoverHighlightColor);
					writer.Write("&quot;");
				}
				if (Ox2C5.IsNullOrEmpty(hoverShadowColor) || hoverShadowColor.ToLower() != "#808080") {
					writer.Write(",&quot;iswmEC&quot;:&quot;");
					writer.WriteEncoded(hoverShadowColor);
					writer.Write("&quot;");
				}
				if (Ox2C5.IsNullOrEmpty(hoverTextColor) || hoverTextColor.ToLower() != "#000000") {
					writer.Write(",&quot;iswmUU&quot;:&quot;");
					writer.WriteEncoded(hoverTextColor);
					writer.Write("&quot;");
				}
				if (!Ox2C5.IsNullOrEmpty(onDragEnd)) {
					writer.Write(",&quot;iswmRC&quot;:&quot;");
					writer.WriteEncoded(onDragEnd);
					writer.Write("&quot;");
				}
				if (!Ox2C5.IsNullOrEmpty(onDock)) {
					writer.Write(",&quot;iswmTH&quot;:&quot;");
					writer.WriteEncoded(onDock);
					writer.Write("&quot;");
				}
				if (!Ox2C5.IsNullOrEmpty(onUnDock)) {
					writer.Write(",&quot;iswmYV&quot;:&quot;");
					writer.WriteEncoded(onUnDock);
					writer.Write("&quot;");
				}
				if (Ox2C5.IsNullOrEmpty(barSelectedColor) || barSelectedColor.ToLower() != "#d4d0c8") {
					writer.Write(",&quot;iswmQD&quot;:&quot;");
					writer.WriteEncoded(barSelectedColor);
					writer.Write("&quot;");
				}
				if (Ox2C5.IsNullOrEmpty(barSelectedHighlightColor) || barSelectedHighlightColor.ToLower() != "#808080") {
					writer.Write(",&quot;iswmXU&quot;:&quot;");
					writer.WriteEncoded(barSelectedHighlightColor);
					writer.Write("&quot;");
				}
				if (Ox2C5.IsNullOrEmpty(barSelectedShadowColor) || barSelectedShadowColor.ToLower() != "#ffffff") {
					writer.Write(",&quot;iswmYK&quot;:&quot;");
					writer.WriteEncoded(barSelectedShadowColor);
					writer.Write("&quot;");
				}
				if (Ox2C5.IsNullOrEmpty(barSelectedTextColor) || barSelectedTextColor.ToLower() != "#000000") {
					writer.Write(",&quot;iswmUT&quot;:&quot;");
					writer.WriteEncoded(barSelectedTextColor);
					writer.Write("&quot;");
				}
				if (!shiftWhenSelected) {
					writer.Write(",&quot;iswmNA&quot;:");
					writer.WriteBool(shiftWhenSelected);
				}
				if (showOnMouseOver) {
					writer.Write(",&quot;iswmPK&quot;:");
					writer.WriteBool(showOnMouseOver);
				}
				if (!Ox2C5.IsNullOrEmpty(onHide)) {
					writer.Write(",&quot;iswmWU&quot;:&quot;");
					writer.WriteEncoded(onHide);
					writer.Write("&quot;");
				}
				if (!Ox2C5.IsNullOrEmpty(onShow)) {
					writer.Write(",&quot;iswmUG&quot;:&quot;");
					writer.WriteEncoded(onShow);
					writer.Write("&quot;");
				}
				// A missing key makes the script assume iswmQH, the vertical popup mode. iswmZY,
				// the horizontal mode, makes child popups open below and popups center under their
				// source.
				if (popupMode != PopupModeConstants.Vertical) {
					writer.Write(",&quot;iswmVG&quot;:");
					writer.WriteInt((int) popupMode);
				}
				if (Ox2C5.IsNullOrEmpty(selectedColor) || selectedColor.ToLower() != "#0a246a") {
					writer.Write(",&quot;iswmIR&quot;:&quot;");
					writer.WriteEncoded(selectedColor);
					writer.Write("&quot;");
				}
				if (!Ox2C5.IsNullOrEmpty(selectedBackgroundImage)) {
					writer.Write(",&quot;iswmLC&quot;:&quot;");
					writer.WriteEncoded(selectedBackgroundImage);
					writer.Write("&quot;");
				}
				if (!Ox2C5.IsNullOrEmpty(selectedHighlightColor)) {
					writer.Write(",&quot;iswmGI&quot;:&quot;");
					writer.WriteEncoded(selectedHighlightColor);
					writer.Write("&quot;");
				}
				if (!Ox2C5.IsNullOrEmpty(selectedShadowColor)) {
					writer.Write(",&quot;iswmBV&quot;:&quot;");
					writer.WriteEncoded(selectedShadowColor);
					writer.Write("&quot;");
				}
				if (Ox2C5.IsNullOrEmpty(selectedTextColor) || selectedTextColor.ToLower() != "#ffffff") {
					writer.Write(",&quot;iswmNM&quot;:&quot;");
					writer.WriteEncoded(selectedTextColor);
					writer.Write("&quot;");
				}
				if (!Ox2C5.IsNullOrEmpty(serverImagePath)) {
					writer.Write(",&quot;iswmZF&quot;:&quot;");
					writer.WriteEncoded(serverImagePath);
					writer.Write("&quot;");
				}
				// Scrolling has to be on both here and in the style sheet. The script checks
				// iswmVU before showing strips, and WritePopup writes strips only when scrolling
				// is on.
				if (scrollEnabled) {
					writer.Write(",&quot;iswmVU&quot;:");
					writer.WriteBool(scrollEnabled);
				}
				if (suppressHandlers) {
					writer.Write(",&quot;iswmLS&quot;:");
					writer.WriteBool(suppressHandlers);
				}
				if (showTimer != 350) {
					writer.Write(",&quot;iswmFL&quot;:");
					writer.WriteInt(showTimer);
				}
				if (zIndex != 999) {
					writer.Write(",&quot;iswmJG&quot;:");
					writer.WriteInt(zIndex);
				}
				// This closes the JSON object and the hidden BH div that iswmZU reads.
				writer.Write("}</div>");
			}
			// The public functions are plain globals named with the menu prefix, for example
			// WM1Show or WM1HideNow, so page code can drive each menu separately.
			writer.Write("<script type=\"text/javascript\">");
			// Basic output still defines every public function as an empty stub, so page code that
			// calls them does not fail.
			if (generate == GenerateConstants.BasicHTML) {
				writer.Write("var ");
				writer.WritePrefixed("DetectedBrowser=\"BasicHTML\";function ");
				writer.WritePrefixed("Show(id,srcid, relpos,offsetX,offsetY,absolutepos){}function ");
				writer.WritePrefixed("ShowInFrame(MenuID,x,y){}function ");
				writer.WritePrefixed("Hide(){}function ");
				writer.WritePrefixed("HideNow(){}function ");
				writer.WritePrefixed("Refresh(){}function ");
				writer.WritePrefixed("MenuBarInit(){}function ");
				writer.WritePrefixed("ButtonEnable(id,state){}function ");
				writer.WritePrefixed("ItemEnable(id,state){}");
			}
			// The global NX variable, named with the prefix, holds the prefix string itself. Every
			// inline handler passes this variable to the shared script. The script uses the value
			// to find this menu's elements, settings and state.
			if (generate == GenerateConstants.ModernDHTML) {
				writer.Write("var ");
				writer.WritePrefixed("DetectedBrowser=\"ModernDHTML\";var ");
				writer.WritePrefixed("NX=\"");
				writer.Write(prefix);
				// The menu registers itself only if the shared script has been loaded. Setting
				// iswmUN to false stops the shared load and resize listeners from being attached.
				writer.Write("\";if(typeof iswmXK!=\"undefined\"){iswmXK.push(");
				writer.WritePrefixed("NX);");
				if (menu.IsOptionEnabled()) {
					writer.Write("iswmUN=false;");
				}
				writer.Write("}function ");
				// Each public function forwards to the shared script with the menu's prefix in
				// front. Show and ShowInFrame always release the bar button after opening, through
				// iswmAV.
				writer.WritePrefixed("Show(id,srcid, relpos,offsetX,offsetY,absolutepos){iswmAV(");
				writer.WritePrefixed("NX,id,srcid, relpos,offsetX,offsetY,absolutepos);}function ");
				writer.WritePrefixed("ShowInFrame(MenuID,x,y){iswmID(");
				writer.WritePrefixed("NX,MenuID,x,y);}function ");
				writer.WritePrefixed("Hide(){iswmGS(");
				writer.WritePrefixed("NX);}function ");
				writer.WritePrefixed("HideNow(){iswmJV(");
				writer.WritePrefixed("NX);}function ");
				writer.WritePrefixed("Refresh(){iswmTM(");
				writer.WritePrefixed("NX);}function ");
				// MenuBarInit passes its whole arguments object, and the script uses it only when
				// it holds exactly one object with override fields.
				writer.WritePrefixed("MenuBarInit(){iswmAC(");
				writer.WritePrefixed("NX,arguments);}function ");
				// ButtonEnable takes a group key and ItemEnable an item key, both as written in
				// the ids. state true gives the enabled class and icon.
				writer.WritePrefixed("ButtonEnable(id,state){iswmFI(");
				writer.WritePrefixed("NX,id,state);}function ");
				writer.WritePrefixed("ItemEnable(id,state){iswmZN(");
				writer.WritePrefixed("NX,id,state);}");
			}
			writer.Write("</script>\r\n");
			// The closing marker pairs with the banner and is left out in hidden mode in the same
			// way.
			if (!menu.IsHiddenMode()) {
				writer.Write("<!-- End WebMenu -->\r\n");
			}
		}
		
		/// <summary>
		/// Builds a call such as "WM1MenuBarInit()" from a prefix of "WM1". It needs the wrapper
		/// functions written by WriteHtml.
		/// </summary>
		internal static string GetMenuBarInitCall(WebMenu menu) {
			// Repeated calls to the returned function have no further effect, because the script's
			// iswmAC does its work only once per menu.
			return menu.GeneratedPrefix + "MenuBarInit()";
		}
		
		/// <summary>
		/// Same pattern for Refresh, for example "WM1Refresh()".
		/// </summary>
		internal static string GetRefreshCall(WebMenu menu) {
			// The call re-docks every menu's bottom-docked bars through the shared iswmXP. It also
			// recomputes button widths when this menu's bar is vertical.
			return menu.GeneratedPrefix + "Refresh()";
		}
	}
}
