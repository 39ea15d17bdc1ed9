using System;
using System.Web;
using System.Web.UI;

using Norsarex.WebMenu;

namespace Norsarex.WebMenu { 
	internal class MenuRenderer {
		
		/// <summary>
		/// Writes the menu's style sheet. Every class name is prefixed through OxD61, and the
		/// script builds the same names with iswmGE(prefix, name). Renaming a class needs changes
		/// in both places.
		/// </summary>
		internal static void WriteStyles(WebMenu menu, OxA29 writer) {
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
			string imagePath = null;
			// Images come from LocalImagePath under this condition and from ServerImagePath
			// otherwise. imagePath stays null when the chosen path is empty.
			if (menu.OxE2B() && !menu.Ox2BF()) {
				if (!Ox2C5.Ox949(localImagePath)) {
					imagePath = localImagePath;
				}
			}
			else if (!Ox2C5.Ox949(serverImagePath)) {
				imagePath = serverImagePath;
			}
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
			writer.OxFCC("\r\n");
			if (!menu.Ox77A()) {
				if (menu.Ox2BF()) {
					writer.OxFCC("/* Norsarex WebMenu Studio - Build ");
					writer.Ox1DC(120);
					writer.OxFCC(" - CSS Definitions */\r\n");
				}
				else {
					writer.OxFCC("/* Norsarex WebMenu for ");
					writer.OxFCC("ASP.NET");
					writer.OxFCC(" - Build ");
					writer.Ox1DC(120);
					writer.OxFCC(" - CSS Definitions */\r\n");
				}
			}
			writer.OxFCC(".");
			writer.OxD61("Reset,.");
			writer.OxD61("Reset *,.");
			// Resets box sizing, margins and padding inside the menu, so page styles do not change
			// the pixel sums that the script depends on.
			writer.OxD61("Reset input{box-sizing:content-box;line-height:normal;margin:0px;max-width:none;padding:0px;}.");
			writer.OxD61("DockSpace{background-image:");
			writer.Ox709("data:image/gif;base64,", "R0lGODlhBAAEAIAAAAAAAP///ywAAAAABAAEAAACBYRzCWgFADs=");
			writer.OxFCC(";display:none;filter:alpha(opacity=30);left:0px;opacity:0.3;position:fixed;width:100%;}.");
			writer.OxD61("MenuBar{background-color:");
			writer.OxD6C(barBackgroundColor);
			writer.OxFCC(";");
			// A horizontal dockable bar always gets a border rule even when BorderSize is 0, so
			// the border colors exist when the script toggles borderWidth while docking and
			// undocking.
			if (barBorderSize > 0 || (displayMode == DisplayModeConstants.Horizontal && absoluteDockEnabled)) {
				writer.OxFCC("border-top-color:");
				writer.OxD6C(barOuterHighlightColor);
				writer.OxFCC(";border-right-color:");
				writer.OxD6C(barOuterShadowColor);
				writer.OxFCC(";border-bottom-color:");
				writer.OxD6C(barOuterShadowColor);
				writer.OxFCC(";border-left-color:");
				writer.OxD6C(barOuterHighlightColor);
				writer.OxFCC(";border-style:solid;border-width:1px;");
			}
			if (displayMode == DisplayModeConstants.Horizontal) {
				if (absoluteDragEnabled || absoluteDockEnabled) {
					if (shadowEnabled) {
						// The popup shadow uses the same blur and spread formula; integer division
						// truncates. For example, offsets 4 and 4 with strength 6 give
						// (4+4)*(106-6)=800, so the blur is 8px and the spread is -4px. A higher
						// strength gives a smaller blur.
						int barShadowBlur = (shadowXOffset + shadowYOffset) * (106 - shadowStrength);
						writer.OxFCC("box-shadow:");
						writer.Ox1DC(shadowXOffset);
						writer.OxFCC("px ");
						writer.Ox1DC(shadowYOffset);
						writer.OxFCC("px ");
						writer.Ox1DC(barShadowBlur/100);
						writer.OxFCC("px ");
						writer.Ox1DC(-barShadowBlur/200);
						writer.OxFCC("px ");
						writer.OxD6C(shadowColor);
						writer.OxFCC(";");
					}
				}
			}
			writer.OxFCC("color:");
			writer.OxD6C(buttonColor);
			writer.OxFCC(";font-family:");
			writer.OxFCC(buttonFamily);
			writer.OxFCC(";font-size:");
			writer.OxFCC(buttonSize);
			writer.OxFCC(";font-style:");
			writer.OxFCC(buttonStyle);
			writer.OxFCC(";font-weight:");
			writer.OxFCC(buttonWeight);
			// The bar starts hidden. The script's init sets it visible once it has positioned it.
			writer.OxFCC(";-moz-user-select:none;-ms-user-select:none;-webkit-user-select:none;overflow:hidden;text-align:left;visibility:hidden;");
			if (displayMode == DisplayModeConstants.Horizontal) {
				writer.OxFCC("white-space:nowrap;");
			}
			if (displayMode == DisplayModeConstants.Horizontal) {
				if (absoluteDragEnabled || absoluteDockEnabled) {
					writer.OxFCC("position:fixed;z-index:");
					writer.Ox1DC(zIndex);
					writer.OxFCC(";");
				}
			}
			writer.OxFCC("}.");
			writer.OxD61("MenuBarBorder{");
			// Inner bar border follows the same rule as the outer one, but needs a border size of
			// exactly 2.
			if (barBorderSize == 2 || (displayMode == DisplayModeConstants.Horizontal && absoluteDockEnabled)) {
				writer.OxFCC("border-top-color:");
				writer.OxD6C(barInnerHighlightColor);
				writer.OxFCC(";border-right-color:");
				writer.OxD6C(barInnerShadowColor);
				writer.OxFCC(";border-bottom-color:");
				writer.OxD6C(barInnerShadowColor);
				writer.OxFCC(";border-left-color:");
				writer.OxD6C(barInnerHighlightColor);
				writer.OxFCC(";border-style:solid;border-width:1px;");
			}
			writer.OxFCC("}.");
			writer.OxD61("Handle{cursor:move;display:inline-block;");
			// Handle padding is capped at 2px. For example, a reduced padding of 5 gives 2px, 1
			// gives 1px and 0 gives none.
			if (buttonPaddingTop > 1) {
				writer.OxFCC("padding-top:2px;");
			}
			else if (buttonPaddingTop > 0) {
				writer.OxFCC("padding-top:1px;");
			}
			writer.OxFCC("padding-right:2px;");
			if (buttonPaddingBottom > 1) {
				writer.OxFCC("padding-bottom:2px;");
			}
			else if (buttonPaddingBottom > 0) {
				writer.OxFCC("padding-bottom:1px;");
			}
			writer.OxFCC("padding-left:2px;}.");
			writer.OxD61("HandleBorder{border-top-color:");
			writer.OxD6C(barInnerHighlightColor);
			writer.OxFCC(";border-right-color:");
			writer.OxD6C(barInnerShadowColor);
			writer.OxFCC(";border-bottom-color:");
			writer.OxD6C(barInnerShadowColor);
			writer.OxFCC(";border-left-color:");
			writer.OxD6C(barInnerHighlightColor);
			writer.OxFCC(";border-style:solid;border-width:1px;");
			if (buttonPaddingTop > 0) {
				writer.OxFCC("padding-top:");
				// HandleBorder has a 1px border, so its padding is one less than the button's. For
				// example, a reduced padding of 1 gives 0px.
				writer.Ox1DC(buttonPaddingTop - 1);
				writer.OxFCC("px;");
			}
			if (buttonPaddingBottom > 0) {
				writer.OxFCC("padding-bottom:");
				writer.Ox1DC(buttonPaddingBottom - 1);
				writer.OxFCC("px;");
			}
			writer.OxFCC("vertical-align:top;width:1px;}.");
			writer.OxD61("ButtonBorder{border-style:solid;border-width:0px;cursor:");
			writer.OxFCC(mouseCursor);
			writer.OxFCC(";");
			if (displayMode == DisplayModeConstants.Horizontal) {
				writer.OxFCC("display:inline-block;");
			}
			writer.OxFCC("padding:2px;vertical-align:top;}.");
			writer.OxD61("EnabledButton{display:inline-block;padding-top:");
			writer.Ox1DC(buttonPaddingTop);
			writer.OxFCC("px;padding-right:");
			writer.Ox1DC(buttonPaddingRight);
			writer.OxFCC("px;padding-bottom:");
			writer.Ox1DC(buttonPaddingBottom);
			writer.OxFCC("px;padding-left:");
			writer.Ox1DC(buttonPaddingLeft);
			writer.OxFCC("px;text-decoration:");
			writer.OxFCC(buttonTextDecoration);
			writer.OxFCC(";}.");
			writer.OxD61("DisabledButton{color:");
			writer.OxD6C(disabledTextColor);
			writer.OxFCC(";display:inline-block;padding-top:");
			writer.Ox1DC(buttonPaddingTop);
			writer.OxFCC("px;padding-right:");
			writer.Ox1DC(buttonPaddingRight);
			writer.OxFCC("px;padding-bottom:");
			writer.Ox1DC(buttonPaddingBottom);
			writer.OxFCC("px;padding-left:");
			writer.Ox1DC(buttonPaddingLeft);
			writer.OxFCC("px;text-decoration:");
			writer.OxFCC(buttonTextDecoration);
			writer.OxFCC(";}.");
			writer.OxD61("ButtonIcon{display:inline-block;vertical-align:middle;}.");
			writer.OxD61("Popup{background-color:");
			writer.OxD6C(backgroundColor);
			writer.OxFCC(";background-image:");
			writer.Ox709(imagePath, backgroundImage);
			writer.OxFCC(";");
			if (shadowEnabled) {
				// Same formula as the docked bar shadow. For example, offsets 3 and 2 with
				// strength 56 give 5*50=250, so the blur is 2px and the spread is -1px after
				// truncation.
				int popupShadowBlur = (shadowXOffset + shadowYOffset) * (106 - shadowStrength);
				writer.OxFCC("box-shadow:");
				writer.Ox1DC(shadowXOffset);
				writer.OxFCC("px ");
				writer.Ox1DC(shadowYOffset);
				writer.OxFCC("px ");
				writer.Ox1DC(popupShadowBlur/100);
				writer.OxFCC("px ");
				writer.Ox1DC(-popupShadowBlur/200);
				writer.OxFCC("px ");
				writer.OxD6C(shadowColor);
				writer.OxFCC(";");
			}
			writer.OxFCC("color:");
			writer.OxD6C(itemColor);
			writer.OxFCC(";cursor:");
			writer.OxFCC(mouseCursor);
			writer.OxFCC(";display:none;font-family:");
			writer.OxFCC(itemFamily);
			writer.OxFCC(";font-size:");
			writer.OxFCC(itemSize);
			writer.OxFCC(";font-style:");
			writer.OxFCC(itemStyle);
			writer.OxFCC(";font-weight:");
			writer.OxFCC(itemWeight);
			// Popups and scrollers start hidden and parked at -2500px. The script measures them
			// there before placing them. Their z-index is zIndex+1000, which keeps them above the
			// bar even while a drag raises the bar to zIndex+1.
			writer.OxFCC(";text-align:left;left:-2500px;-moz-user-select:none;-ms-user-select:none;-webkit-user-select:none;position:absolute;top:-2500px;white-space:nowrap;z-index:");
			writer.Ox1DC(zIndex + 1000);
			writer.OxFCC(";}.");
			writer.OxD61("OuterBorder{border-top-color:");
			writer.OxD6C(outerHighlightColor);
			writer.OxFCC(";border-right-color:");
			writer.OxD6C(outerShadowColor);
			writer.OxFCC(";border-bottom-color:");
			writer.OxD6C(outerShadowColor);
			writer.OxFCC(";border-left-color:");
			writer.OxD6C(outerHighlightColor);
			writer.OxFCC(";border-style:solid;border-width:");
			// Popup borders are always 1px. BorderSize only chooses how many of the two layers are
			// drawn: below 1 none, 1 the outer only, and 2 or more both.
			if (borderSize < 1) {
				writer.OxFCC("0");
			}
			else {
				writer.OxFCC("1");
			}
			writer.OxFCC("px;}.");
			writer.OxD61("InnerBorder{border-top-color:");
			writer.OxD6C(innerHighlightColor);
			writer.OxFCC(";border-right-color:");
			writer.OxD6C(innerShadowColor);
			writer.OxFCC(";border-bottom-color:");
			writer.OxD6C(innerShadowColor);
			writer.OxFCC(";border-left-color:");
			writer.OxD6C(innerHighlightColor);
			writer.OxFCC(";border-style:solid;border-width:");
			if (borderSize < 2) {
				writer.OxFCC("0");
			}
			else {
				writer.OxFCC("1");
			}
			writer.OxFCC("px;}.");
			writer.OxD61("ItemBorder{border-top-color:");
			writer.OxD6C(selectedHighlightColor);
			writer.OxFCC(";border-right-color:");
			writer.OxD6C(selectedShadowColor);
			writer.OxFCC(";border-bottom-color:");
			writer.OxD6C(selectedShadowColor);
			writer.OxFCC(";border-left-color:");
			writer.OxD6C(selectedHighlightColor);
			writer.OxFCC(";border-style:solid;border-width:0px;");
			if (popupMode == PopupModeConstants.Horizontal) {
				writer.OxFCC("display:inline-block;");
			}
			// The 1px padding leaves room for the script, which swaps it for a 1px border on hover
			// when selection border colors are set. The item's size stays the same either way.
			if (!Ox2C5.Ox949(selectedHighlightColor) || !Ox2C5.Ox949(selectedShadowColor)) {
				writer.OxFCC("padding:1px;");
			}
			writer.OxFCC("}.");
			writer.OxD61("HtmlAbove{");
			if (popupMode == PopupModeConstants.Horizontal) {
				writer.OxFCC("display:inline-block;");
			}
			writer.OxFCC("}.");
			writer.OxD61("HtmlBelow{");
			if (popupMode == PopupModeConstants.Horizontal) {
				writer.OxFCC("display:inline-block;");
			}
			writer.OxFCC("}.");
			writer.OxD61("Divider{");
			if (popupMode == PopupModeConstants.Horizontal) {
				writer.OxFCC("display:inline-block;");
			}
			writer.OxFCC("font-size:0px;line-height:0px;}.");
			writer.OxD61("EnabledItem{display:inline-block;margin-top:");
			writer.Ox1DC(itemPaddingTop);
			writer.OxFCC("px;margin-right:");
			writer.Ox1DC(itemPaddingRight);
			writer.OxFCC("px;margin-bottom:");
			writer.Ox1DC(itemPaddingBottom);
			writer.OxFCC("px;margin-left:");
			writer.Ox1DC(itemPaddingLeft);
			writer.OxFCC("px;text-decoration:");
			writer.OxFCC(itemTextDecoration);
			writer.OxFCC(";}.");
			writer.OxD61("DisabledItem{color:");
			writer.OxD6C(disabledTextColor);
			writer.OxFCC(";display:inline-block;margin-top:");
			writer.Ox1DC(itemPaddingTop);
			writer.OxFCC("px;margin-right:");
			writer.Ox1DC(itemPaddingRight);
			writer.OxFCC("px;margin-bottom:");
			writer.Ox1DC(itemPaddingBottom);
			writer.OxFCC("px;margin-left:");
			writer.Ox1DC(itemPaddingLeft);
			writer.OxFCC("px;text-decoration:");
			writer.OxFCC(itemTextDecoration);
			writer.OxFCC(";}.");
			writer.OxD61("ItemIcon{display:inline-block;vertical-align:middle;}.");
			writer.OxD61("PopupIcon{background-image:");
			if (!Ox2C5.Ox949(popupIcon)) {
				writer.Ox709(imagePath, popupIcon);
			}
			else {
				writer.Ox709("data:image/gif;base64,", "R0lGODlhCgAKAJEAAAAAAMDAwAAAAAAAACH5BAkAAAEALAAAAAAKAAoAAAggAAMIHEiwYAAABgcCQJhwIcOCDh8qXNhQIkGLCTMODAgAOw==");
			}
			writer.OxFCC(";display:inline-block;height:10px;margin-right:5px;vertical-align:middle;width:10px;}.");
			writer.OxD61("SelectedPopupIcon{background-image:");
			if (!Ox2C5.Ox949(selectedPopupIcon)) {
				writer.Ox709(imagePath, selectedPopupIcon);
			}
			else {
				writer.Ox709("data:image/gif;base64,", "R0lGODlhCgAKAJEAAMDAwP///wAAAAAAACH5BAkAAAAALAAAAAAKAAoAAAggAAEIHEiwIIAABgcGQJhwIcOCDh8qXNhQIkGLCTMODAgAOw==");
			}
			writer.OxFCC(";display:inline-block;height:10px;margin-right:5px;vertical-align:middle;width:10px;}.");
			writer.OxD61("Scroller{background-color:");
			writer.OxD6C(backgroundColor);
			writer.OxFCC(";display:none;left:-2500px;padding-top:2px;padding-bottom:2px;position:absolute;text-align:center;top:-2500px;z-index:");
			writer.Ox1DC(zIndex + 1000);
			writer.OxFCC(";}.");
			writer.OxD61("ScrollUpActiveImage{background-image:");
			if (!scrollEnabled) {
				writer.OxFCC("none");
			}
			else if (!Ox2C5.Ox949(scrollUpActiveImage)) {
				writer.Ox709(imagePath, scrollUpActiveImage);
			}
			else {
				writer.Ox709("data:image/gif;base64,", "R0lGODlhCgAKAJEAAMDAwP///wAAAAAAACH5BAkAAAAALAAAAAAKAAoAAAgbAAEIHEiwoMGDBwMgDMDQIMOHBB9KREixIsGAADs=");
			}
			writer.OxFCC(";display:inline-block;height:10px;width:10px;}.");
			writer.OxD61("ScrollUpEnabledImage{background-image:");
			if (!scrollEnabled) {
				writer.OxFCC("none");
			}
			else if (!Ox2C5.Ox949(scrollUpEnabledImage)) {
				writer.Ox709(imagePath, scrollUpEnabledImage);
			}
			else {
				writer.Ox709("data:image/gif;base64,", "R0lGODlhCgAKAJEAAAAAAMDAwAAAAAAAACH5BAkAAAEALAAAAAAKAAoAAAgbAAMIHEiwoMGDBwEgBMDQIMOHBB9KREixIsGAADs=");
			}
			writer.OxFCC(";display:inline-block;height:10px;width:10px;}.");
			writer.OxD61("ScrollDownActiveImage{background-image:");
			if (!scrollEnabled) {
				writer.OxFCC("none");
			}
			else if (!Ox2C5.Ox949(scrollDownActiveImage)) {
				writer.Ox709(imagePath, scrollDownActiveImage);
			}
			else {
				writer.Ox709("data:image/gif;base64,", "R0lGODlhCgAKAJEAAMDAwP///wAAAAAAACH5BAkAAAAALAAAAAAKAAoAAAgbAAEIHEiwoMGDBAMoXBggIUODCxE2REixosGAADs=");
			}
			writer.OxFCC(";display:inline-block;height:10px;width:10px;}.");
			writer.OxD61("ScrollDownEnabledImage{background-image:");
			if (!scrollEnabled) {
				writer.OxFCC("none");
			}
			else if (!Ox2C5.Ox949(scrollDownEnabledImage)) {
				writer.Ox709(imagePath, scrollDownEnabledImage);
			}
			else {
				writer.Ox709("data:image/gif;base64,", "R0lGODlhCgAKAJEAAAAAAMDAwAAAAAAAACH5BAkAAAEALAAAAAAKAAoAAAgbAAMIHEiwoMGDBAEoXAggIUODCxE2REixosGAADs=");
			}
			writer.OxFCC(";display:inline-block;height:10px;width:10px;}\r\n");
			if (!menu.Ox77A()) {
				writer.OxFCC("/* End WebMenu */\r\n");
			}
		}
		
		/// <summary>
		/// Writes the shared client script. Output exists only for ModernDHTML, and the code is
		/// identical for every menu, keyed by each menu's prefix.
		/// </summary>
		internal static void WriteScript(WebMenu menu, GenerateConstants generate, OxA29 writer) {
			writer.OxFCC("\r\n");
			if (generate == GenerateConstants.ModernDHTML) {
				if (!menu.Ox77A() && !menu.Ox2BF()) {
					writer.OxFCC("// Norsarex WebMenu for ");
					writer.OxFCC("ASP.NET");
					writer.OxFCC(" - Modern DHTML Script\r\n");
					writer.OxFCC("// Build ");
					writer.Ox1DC(120);
					writer.OxFCC(" - Copyright (c) 2000-2020 Norsarex, Inc.\r\n");
				}
				// The numeric groups in this line are enum values that must match the integers
				// written into the settings block: dock states, accessor modifiers, display modes,
				// display styles, effects and popup modes. The quoted strings are the id and class
				// suffixes written by this class.
				writer.OxFCC("var iswmVL=0,iswmWR=1,iswmZQ=2,iswmMC=0,iswmKH=1,iswmJH=2,iswmIA=3,iswmGY=4,iswmFS=5,iswmEV=6,iswmDR=7,iswmAF=0,iswmEJ=1,iswmJF=2,iswmOD=0,iswmSS=1,iswmCO=0,iswmHI=1,iswmMA=2,iswmQT=3,iswmVP=4,iswmZY=0,iswmQH=1,iswmCP=\"BH\",iswmKI=\"XC\",iswmRU=\"ButtonBorder\",iswmDK=\"EnabledButton\",iswmTD=\"DisabledButton\",iswmAB=\"ButtonIcon\",iswmFM=\"NR\",iswmEE=\"Popup\",iswmXM=\"YT\",iswmBQ=\"HtmlAbove\",iswmLO=\"HtmlBelow\",iswmPO=\"Divider\",iswmTZ=\"ItemBorder\",iswmOM=\"EnabledItem\",iswmBD=\"DisabledItem\",iswmLV=\"ItemIcon\",");
				writer.OxFCC("iswmPH=\"PopupIcon\",iswmKM=\"SelectedPopupIcon\",iswmQY=\"DB\",iswmVI=\"ScrollUpEnabledImage\",iswmJB=\"ScrollUpActiveImage\",iswmRR=\"KT\",iswmXH=\"ScrollDownEnabledImage\",iswmHF=\"ScrollDownActiveImage\",iswmCM=\"SI\",iswmSZ=\"JI\",iswmOX=0,iswmFK=1,iswmHM=2,iswmAS=3,iswmCL=10,iswmKN=15,iswmQU=8,iswmUF=40,iswmXK=[],iswmUN=true,iswmWY={},iswmKS=null;function iswmSO(iswmTN){var iswmWF=String(iswmTN);iswmWF+=\"px\";return iswmWF}function iswmJS(iswmPY){var iswmWF=iswmPY;if(iswmWF!=null){iswmWF=iswmWF.replace(/&gt;/g,\">\");iswmWF=iswmWF.replace(/&lt;/g,\"<\");iswmWF=iswmWF.replace(/&quot;/g,'\"');iswmWF=iswmWF.replace(/&amp;/g,\"&\")}return iswmWF}function iswmHY(iswmBT,iswmMQ){return iswmBT+iswmMQ}function iswmGD(iswmBT,");
				writer.OxFCC("iswmMQ){var iswmPE=iswmHY(iswmBT,iswmMQ),iswmWF=document.getElementById(iswmPE);return iswmWF}function iswmKW(iswmBT,iswmMQ,iswmAZ){var iswmPE=iswmBT+iswmMQ+iswmAZ,iswmWF=document.getElementById(iswmPE);return iswmWF}function iswmGE(iswmBT,iswmMY){return iswmBT+iswmMY}function iswmZW(iswmHT){var iswmWF={},iswmNQ=0,iswmQK=0;if(iswmHT.getBoundingClientRect){var iswmTI=iswmHT.getBoundingClientRect(),iswmOJ=window.pageXOffset||document.documentElement.scrollLeft||document.body.scrollLeft,iswmIM=window.pageYOffset||document.documentElement.scrollTop||document.body.scrollTop,iswmIE=document.documentElement.clientLeft||document.body.clientLeft||0,iswmNY=document.documentElement.clientTop||document.body.clientTop||0;iswmNQ=Math.round(iswmTI.left+iswmOJ-iswmIE);iswmQK=Math.round(iswmTI.top+iswmIM-iswmNY)}else while(iswmHT!=null){iswmNQ+=iswmHT.offsetLeft;iswmQK+=iswmHT.offsetTop;iswmHT=iswmHT.");
				writer.OxFCC("offsetParent}iswmWF.iswmNQ=iswmNQ;iswmWF.iswmQK=iswmQK;return iswmWF}function iswmZU(iswmBT){var iswmWF=iswmWY[iswmBT];if(typeof iswmWF==\"undefined\"){var iswmGR=iswmGD(iswmBT,iswmCP),iswmYB=iswmJS(iswmGR.innerHTML);iswmWF=JSON.parse(iswmYB);if(iswmWF.iswmXT==null)iswmWF.iswmXT=0;if(iswmWF.iswmXD==null)iswmWF.iswmXD=iswmMC;if(iswmWF.iswmEA==null)iswmWF.iswmEA=\"#d4d0c8\";if(iswmWF.iswmSW==null)iswmWF.iswmSW=2;if(iswmWF.iswmQL==null)iswmWF.iswmQL=\"#000000\";if(iswmWF.iswmII==null)iswmWF.iswmII=6;if(iswmWF.iswmAU==null)iswmWF.iswmAU=6;if(iswmWF.iswmFF==null)iswmWF.iswmFF=iswmCO;if(iswmWF.iswmGT==null)iswmWF.iswmGT=\"\";if(iswmWF.");
				writer.OxFCC("iswmSY==null)iswmWF.iswmSY=true;if(iswmWF.iswmZX==null)iswmWF.iswmZX=350;if(iswmWF.iswmPR==null)iswmWF.iswmPR=false;if(iswmWF.iswmPJ==null)iswmWF.iswmPJ=\"#000000\";if(iswmWF.iswmUH==null)iswmWF.iswmUH=\"\";if(iswmWF.iswmDI==null)iswmWF.iswmDI=true;if(iswmWF.iswmIG==null)iswmWF.iswmIG=true;if(iswmWF.iswmKQ==null)iswmWF.iswmKQ=true;if(iswmWF.iswmAE==null)iswmWF.iswmAE=iswmVL;if(iswmWF.iswmEG==null)iswmWF.iswmEG=10;if(iswmWF.iswmJN==null)iswmWF.iswmJN=10;if(iswmWF.iswmIY==null)iswmWF.iswmIY=\"#d4d0c8\";if(iswmWF.iswmEK==null)iswmWF.iswmEK=iswmEJ;");
				writer.OxFCC("if(iswmWF.iswmJJ==null)iswmWF.iswmJJ=iswmOD;if(iswmWF.iswmOZ==null)iswmWF.iswmOZ=\"#d4d0c8\";if(iswmWF.iswmPS==null)iswmWF.iswmPS=\"#ffffff\";if(iswmWF.iswmEC==null)iswmWF.iswmEC=\"#808080\";if(iswmWF.iswmUU==null)iswmWF.iswmUU=\"#000000\";if(iswmWF.iswmRC==null)iswmWF.iswmRC=\"\";if(iswmWF.iswmTH==null)iswmWF.iswmTH=\"\";if(iswmWF.iswmYV==null)iswmWF.iswmYV=\"\";if(iswmWF.iswmQD==null)iswmWF.iswmQD=\"#d4d0c8\";if(iswmWF.iswmXU==null)iswmWF.iswmXU=\"#808080\";if(iswmWF.iswmYK==null)iswmWF.iswmYK=\"#ffffff\";if(iswmWF.iswmUT==null)iswmWF.iswmUT=\"#000000\";if(iswmWF.iswmNA==null)iswmWF.");
				writer.OxFCC("iswmNA=true;if(iswmWF.iswmPK==null)iswmWF.iswmPK=false;if(iswmWF.iswmWU==null)iswmWF.iswmWU=\"\";if(iswmWF.iswmUG==null)iswmWF.iswmUG=\"\";if(iswmWF.iswmVG==null)iswmWF.iswmVG=iswmQH;if(iswmWF.iswmIR==null)iswmWF.iswmIR=\"#0a246a\";if(iswmWF.iswmLC==null)iswmWF.iswmLC=\"\";if(iswmWF.iswmGI==null)iswmWF.iswmGI=\"\";if(iswmWF.iswmBV==null)iswmWF.iswmBV=\"\";if(iswmWF.iswmNM==null)iswmWF.iswmNM=\"#ffffff\";if(iswmWF.iswmZF==null)iswmWF.iswmZF=\"\";if(iswmWF.iswmVU==null)iswmWF.iswmVU=false;if(iswmWF.iswmLS==null)iswmWF.iswmLS=false;if(iswmWF.iswmFL==null)iswmWF.iswmFL=350;if(iswmWF.iswmJG==null)iswmWF.iswmJG=999;iswmWF.");
				writer.OxFCC("iswmEW=false;iswmWF.iswmYF=0;iswmWF.iswmON=0;iswmWF.iswmXB=[];iswmWF.iswmPZ=[];iswmWF.iswmHU=false;iswmWF.iswmGK=null;iswmWF.iswmNJ=null;iswmWF.iswmQO=iswmVL;iswmWF.iswmCI=-1;iswmWF.iswmSX=null;iswmWF.iswmUR=false;iswmWF.iswmCR=null;iswmWF.iswmKR=null;iswmWF.iswmRV=null;iswmWF.iswmVS=null;iswmWF.iswmYZ=null;iswmWY[iswmBT]=iswmWF}return iswmWF}function iswmQW(iswmTN){var iswmWF;if(iswmTN!=null&&iswmTN.length!=0)iswmWF=iswmTN;else iswmWF=\"transparent\";return iswmWF}function iswmEN(iswmBT,iswmTN){var iswmWF;if(iswmTN!=null&&iswmTN.length!=0)iswmWF=\"url('\"+iswmTN+\"')\";else iswmWF=\"none\";return iswmWF}function iswmPM(iswmBT,iswmHT){var iswmWF=false,iswmZP=iswmGE(iswmBT,");
				writer.OxFCC("iswmRU),iswmOG=iswmGE(iswmBT,iswmDK);if(iswmHT.className==iswmZP&&iswmHT.firstChild.className==iswmOG)iswmWF=true;return iswmWF}function iswmZT(iswmBT,iswmNE){var iswmWF=null,iswmHT=iswmNE,iswmMX=iswmGE(iswmBT,iswmAB);while(iswmHT!=null){if(iswmHT.className==iswmMX){iswmWF=iswmHT;break}iswmHT=iswmHT.firstChild}return iswmWF}function iswmUV(iswmBT,iswmVA){var iswmWF=null,iswmAZ=0,iswmKF=iswmGD(iswmBT,iswmCM),iswmHT=iswmKF.firstChild.firstChild;while(iswmHT!=null){var iswmRW=iswmPM(iswmBT,iswmHT);if(iswmRW){if(iswmAZ==iswmVA){iswmWF=iswmHT;break}iswmAZ++}iswmHT=iswmHT.nextSibling}return iswmWF}function iswmBE(iswmNE){return iswmNE.firstChild.nextSibling}function iswmBC(iswmBT,iswmHT){var iswmWF=false,");
				writer.OxFCC("iswmWW=iswmGE(iswmBT,iswmTZ),iswmSM=iswmGE(iswmBT,iswmOM);if(iswmHT.className==iswmWW&&iswmHT.firstChild.className==iswmSM)iswmWF=true;return iswmWF}function iswmVY(iswmBT,iswmRB){var iswmWF=null,iswmHT=iswmRB,iswmET=iswmGE(iswmBT,iswmBQ),iswmPL=iswmGE(iswmBT,iswmLO),iswmDD=iswmGE(iswmBT,iswmPO),iswmWW=iswmGE(iswmBT,iswmTZ);while(iswmHT!=null){if(iswmHT.className==iswmET||iswmHT.className==iswmPL||iswmHT.className==iswmDD||iswmHT.className==iswmWW){iswmWF=iswmHT;break}iswmHT=iswmHT.firstChild}return iswmWF}function iswmPG(iswmBT,iswmUK){var iswmWF=null,iswmHT=iswmUK,iswmCZ=iswmGE(iswmBT,iswmEE);while(iswmHT!=null){if(iswmHT.className==iswmCZ){iswmWF=iswmHT;");
				writer.OxFCC("break}iswmHT=iswmHT.parentElement}return iswmWF}function iswmXW(iswmBT,iswmUK){var iswmWF=null,iswmHT=iswmUK,iswmVK=iswmGE(iswmBT,iswmLV);while(iswmHT!=null){if(iswmHT.className==iswmVK){iswmWF=iswmHT;break}iswmHT=iswmHT.firstChild}return iswmWF}function iswmDW(iswmUK){return iswmUK.firstChild.nextSibling}function iswmTV(iswmBT){var iswmNE=iswmUV(iswmBT,0);if(iswmNE!=null){var iswmTJ=iswmZU(iswmBT),iswmLR=iswmNE.clientWidth-iswmTJ.iswmII-iswmTJ.iswmAU-19;if(iswmLR>0){iswmLR=iswmSO(iswmLR);while(iswmNE!=null){var iswmRY=iswmNE.firstChild,iswmQS=iswmRY.nextSibling;if(iswmQS!=null)iswmRY.style.minWidth=iswmLR;iswmNE=iswmNE.nextSibling}}}}function iswmGO(iswmBT,iswmRB){if(iswmRB.iswmEW!=true){var iswmLR=0,");
				writer.OxFCC("iswmSJ,iswmZK=[],iswmMJ=iswmVY(iswmBT,iswmRB),iswmWW=iswmGE(iswmBT,iswmTZ);while(iswmMJ!=null){if(iswmMJ.className==iswmWW){var iswmUK=iswmMJ;iswmSJ=iswmUK.firstChild;var iswmGH=iswmSJ.offsetWidth;if(iswmLR<iswmGH)iswmLR=iswmGH;var iswmRG=iswmSJ.nextSibling;iswmRG!=null&&iswmZK.push(iswmSJ)}iswmMJ=iswmMJ.nextSibling}if(iswmLR>0){iswmLR=iswmSO(iswmLR);for(var iswmZZ=iswmZK.length,iswmAZ=0;iswmAZ<iswmZZ;iswmAZ++){iswmSJ=iswmZK[iswmAZ];iswmSJ.style.minWidth=iswmLR}}iswmRB.iswmEW=true}}function iswmOR(iswmBT,iswmVT,iswmUK,iswmDF,iswmRG,iswmTB,iswmIS,iswmNU){var iswmTJ=iswmZU(iswmBT),iswmPZ=iswmTJ.iswmPZ;if(iswmPZ.");
				writer.OxFCC("length<=iswmVT-1||iswmPZ[iswmVT-1]!=iswmDF){if(iswmUK.iswmRL!=true){var iswmJM=iswmXW(iswmBT,iswmUK);iswmUK.iswmWM=iswmUK.style.backgroundColor;iswmUK.iswmZM=iswmUK.style.backgroundImage;if(typeof iswmTB==\"string\")iswmUK.style.backgroundColor=iswmQW(iswmTB);else iswmUK.style.backgroundColor=iswmQW(iswmTJ.iswmIR);if(typeof iswmIS==\"string\")iswmUK.style.backgroundImage=iswmEN(iswmBT,iswmIS);else iswmUK.style.backgroundImage=iswmEN(iswmBT,iswmTJ.iswmLC);if(iswmTJ.iswmGI!=\"\"||iswmTJ.iswmBV!=\"\"){iswmUK.style.borderWidth=\"1px\";iswmUK.style.padding=\"0px\"}iswmUK.style.color=iswmQW(iswmTJ.iswmNM);if(iswmJM!=null&&typeof iswmNU==\"string\"){iswmJM.iswmZM=iswmJM.style.backgroundImage;var iswmLC=iswmJM.");
				writer.OxFCC("iswmLC;if(iswmLC==null)iswmLC=iswmEN(iswmBT,iswmNU);iswmJM.style.backgroundImage=iswmLC;iswmJM.iswmLC=iswmJM.style.backgroundImage}if(iswmRG!=null)iswmRG.className=iswmGE(iswmBT,iswmKM);iswmXV(iswmBT,iswmVT);iswmUK.iswmRL=true}iswmPZ[iswmVT-1]=iswmDF}}function iswmMS(iswmBT,iswmDF){var iswmUK=iswmKW(iswmBT,iswmXM,iswmDF);if(iswmUK.iswmRL==true){var iswmTJ=iswmZU(iswmBT),iswmJM=iswmXW(iswmBT,iswmUK),iswmRG=iswmDW(iswmUK);iswmUK.style.backgroundColor=iswmUK.iswmWM;iswmUK.iswmWM=null;iswmUK.style.backgroundImage=iswmUK.iswmZM;iswmUK.iswmZM=null;if(iswmTJ.iswmGI!=\"\"||iswmTJ.iswmBV!=\"\"){iswmUK.");
				writer.OxFCC("style.borderWidth=\"0px\";iswmUK.style.padding=\"1px\"}iswmUK.style.color=iswmQW(iswmTJ.iswmPJ);if(iswmJM!=null){var iswmZM=iswmJM.iswmZM;if(iswmZM!=null){iswmJM.style.backgroundImage=iswmZM;iswmJM.iswmZM=null}}if(iswmRG!=null)iswmRG.className=iswmGE(iswmBT,iswmPH);iswmUK.iswmRL=false}}function iswmXV(iswmBT,iswmVT){var iswmTJ=iswmZU(iswmBT),iswmPZ=iswmTJ.iswmPZ,iswmZZ=iswmPZ.length;if(iswmZZ>iswmVT-1){for(var iswmAZ=iswmVT-1;iswmAZ<iswmZZ;iswmAZ++){var iswmDF=iswmPZ[iswmAZ];iswmDF!=null&&iswmMS(iswmBT,iswmDF)}iswmPZ.length=iswmVT-1}}function iswmTT(iswmBT,iswmVT,iswmWE,iswmVE,iswmDF,iswmML,iswmGB,iswmPN,iswmSA){var iswmTJ=iswmZU(iswmBT),");
				writer.OxFCC("iswmXB=iswmTJ.iswmXB,iswmSX=iswmTJ.iswmSX;if(iswmXB.length<=iswmVT||iswmXB[iswmVT]!=iswmWE){var iswmKO=false;if(iswmTJ.iswmUR){if(iswmSX==iswmWE)iswmKO=true;iswmZR(iswmBT,iswmVT,false,iswmKO);iswmNP(iswmBT,iswmWE,iswmVE,iswmDF,iswmML,iswmGB,iswmPN,iswmSA)}else{iswmYO(iswmBT);iswmTJ.iswmYF=setTimeout(function(){if(iswmSX==iswmWE)iswmKO=true;iswmZR(iswmBT,iswmVT,false,iswmKO);iswmNP(iswmBT,iswmWE,iswmVE,iswmDF,iswmML,iswmGB,iswmPN,iswmSA)},iswmTJ.iswmFL)}}}function iswmYO(iswmBT){var iswmTJ=iswmZU(iswmBT),iswmYF=iswmTJ.iswmYF;if(iswmYF!=0){clearTimeout(iswmYF);");
				writer.OxFCC("iswmTJ.iswmYF=0}}function iswmLW(iswmBT,iswmVT){var iswmTJ=iswmZU(iswmBT);if(iswmTJ.iswmXB.length>iswmVT){if(iswmTJ.iswmSY){iswmKC(iswmBT);iswmTJ.iswmON=setTimeout(function(){iswmZR(iswmBT,iswmVT,false,false)},iswmTJ.iswmZX)}}else iswmVT==0&&iswmDH(iswmBT)}function iswmKC(iswmBT){var iswmTJ=iswmZU(iswmBT),iswmON=iswmTJ.iswmON;if(iswmON!=0){clearTimeout(iswmON);iswmTJ.iswmON=0}}function iswmFX(iswmBT,iswmVT){iswmKC(iswmBT);iswmXV(iswmBT,iswmVT)}function iswmIW(iswmBT){iswmLW(iswmBT,0)}function iswmFA(iswmBT,iswmUK,iswmVT,iswmWE,iswmTB,iswmIS,iswmNU){var iswmRB=iswmPG(iswmBT,iswmUK);if(iswmRB.iswmTK!=true){iswmKC(iswmBT);");
				writer.OxFCC("var iswmTJ=iswmZU(iswmBT),iswmPE=iswmHY(iswmBT,iswmXM),iswmZZ=iswmPE.length,iswmDF=iswmUK.id.substring(iswmZZ),iswmRG=null,iswmKP=iswmBC(iswmBT,iswmUK);if(iswmKP){if(iswmVT==1){var iswmEX=iswmRB.iswmEX;iswmAM(iswmBT,iswmEX)}else if(iswmVT>1){var iswmGG=iswmRB.iswmGG,iswmPZ=iswmTJ.iswmPZ;if(iswmPZ.length>iswmVT-2&&iswmPZ[iswmVT-2]!=iswmGG){var iswmJX=iswmKW(iswmBT,iswmXM,iswmGG);iswmJX.onmouseover()}}iswmRG=iswmDW(iswmUK);iswmOR(iswmBT,iswmVT,iswmUK,iswmDF,iswmRG,iswmTB,iswmIS,iswmNU)}else iswmXV(iswmBT,iswmVT);if(iswmRG!=null){var iswmML=iswmFK;");
				writer.OxFCC("if(iswmTJ.iswmVG==iswmZY)iswmML=iswmHM;iswmTT(iswmBT,iswmVT,iswmWE,null,iswmDF,iswmML,0,0,false)}else iswmLW(iswmBT,iswmVT)}}function iswmTL(iswmBT,iswmDF,iswmQZ){var iswmUK=iswmKW(iswmBT,iswmXM,iswmDF),iswmKP=iswmBC(iswmBT,iswmUK);if(iswmKP){iswmJV(iswmBT);var iswmEB=null,iswmAA=null,iswmUP=null,iswmLC=null,iswmJM=iswmXW(iswmBT,iswmUK);if(iswmJM!=null){iswmEB={};iswmAA=iswmJM.style.backgroundImage;iswmEB.src=iswmAA;iswmLC=iswmJM.iswmLC;if(iswmLC!=null){iswmUP={};iswmUP.src=iswmLC}}iswmDM(iswmBT,iswmQZ,iswmEB,iswmUP);if(iswmEB!=null&&iswmEB.src!=iswmAA)iswmJM.style.backgroundImage=\"url('\"+iswmEB.src+\"')\";if(iswmUP!=null&&iswmUP.");
				writer.OxFCC("src!=iswmLC)iswmJM.iswmLC=\"url('\"+iswmUP.src+\"')\"}}function iswmGX(iswmBT,iswmDF,iswmYI){var iswmUK=iswmKW(iswmBT,iswmXM,iswmDF),iswmKP=iswmBC(iswmBT,iswmUK);if(iswmKP){iswmJV(iswmBT);location.href=iswmYI}}function iswmWN(iswmBT){iswmYO(iswmBT);iswmLW(iswmBT,0)}function iswmQN(iswmBT,iswmVT){iswmKC(iswmBT);iswmXV(iswmBT,iswmVT)}function iswmZL(iswmBT){iswmLW(iswmBT,0)}function iswmQF(iswmBT,iswmAR){var iswmWF=false,iswmTJ=iswmZU(iswmBT);if(!iswmTJ.iswmLS&&iswmAR!=null&&iswmAR!=\"\")iswmWF=true;return iswmWF}function iswmAM(iswmBT,iswmWE){var iswmTJ=iswmZU(iswmBT);if(iswmTJ.iswmSX!=iswmWE){iswmDH(iswmBT);iswmTJ.iswmSX=iswmWE;");
				writer.OxFCC("iswmXY(iswmBT,iswmWE);var iswmUG=iswmTJ.iswmUG,iswmKJ=iswmQF(iswmBT,iswmUG);if(iswmKJ){var iswmMM=iswmTJ.iswmCR;if(iswmMM==null){iswmMM=new Function(\"id\",iswmUG);iswmTJ.iswmCR=iswmMM}iswmMM(iswmWE)}}}function iswmDH(iswmBT){var iswmTJ=iswmZU(iswmBT),iswmWE=iswmTJ.iswmSX;if(iswmWE!=null){iswmTJ.iswmSX=null;iswmAT(iswmBT,iswmWE);var iswmWU=iswmTJ.iswmWU,iswmKJ=iswmQF(iswmBT,iswmWU);if(iswmKJ){var iswmMM=iswmTJ.iswmKR;if(iswmMM==null){iswmMM=new Function(\"id\",iswmWU);iswmTJ.iswmKR=iswmMM}iswmMM(iswmWE)}}}function iswmDM(iswmBT,iswmQZ,iswmEB,iswmUP){var iswmTJ=iswmZU(iswmBT),iswmKJ=iswmQF(iswmBT,iswmQZ);");
				writer.OxFCC("if(iswmKJ){var iswmMM=new Function(\"Icon\",\"IconHover\",iswmQZ);iswmMM(iswmEB,iswmUP)}}function iswmJW(iswmBT,iswmGL){var iswmTJ=iswmZU(iswmBT),iswmKJ=iswmQF(iswmBT,iswmGL);if(iswmKJ){var iswmMM=new Function(iswmGL);iswmMM()}}function iswmNB(iswmBT,iswmNQ,iswmQK){var iswmTJ=iswmZU(iswmBT),iswmRC=iswmTJ.iswmRC,iswmKJ=iswmQF(iswmBT,iswmRC);if(iswmKJ){var iswmMM=iswmTJ.iswmRV;if(iswmMM==null){iswmMM=new Function(\"MenuBarLeft\",\"MenuBarTop\",iswmRC);iswmTJ.iswmRV=iswmMM}iswmMM(iswmNQ,iswmQK)}}function iswmSE(iswmBT,iswmXN,iswmOU){var iswmTJ=iswmZU(iswmBT),iswmTH=iswmTJ.iswmTH,iswmKJ=iswmQF(iswmBT,iswmTH);if(iswmKJ){var iswmMM=iswmTJ.");
				writer.OxFCC("iswmVS;if(iswmMM==null){iswmMM=new Function(\"DockLocation\",\"MenuBarHeight\",iswmTH);iswmTJ.iswmVS=iswmMM}iswmMM(iswmXN,iswmOU)}}function iswmBG(iswmBT){var iswmTJ=iswmZU(iswmBT),iswmYV=iswmTJ.iswmYV,iswmKJ=iswmQF(iswmBT,iswmYV);if(iswmKJ){var iswmMM=iswmTJ.iswmYZ;if(iswmMM==null){iswmMM=new Function(iswmYV);iswmTJ.iswmYZ=iswmMM}iswmMM()}}function iswmHO(iswmHT,iswmNG){var iswmWF;if(window.getComputedStyle){var iswmRS=window.getComputedStyle(iswmHT);iswmWF=iswmRS.getPropertyValue(iswmNG)}else if(iswmHT.currentStyle)iswmWF=iswmHT.currentStyle[iswmNG];else iswmWF=iswmHT.style[iswmNG];return iswmWF}function iswmYE(iswmZD,iswmUI,iswmRB){var iswmRQ=iswmZW(iswmZD);");
				writer.OxFCC("iswmUI.iswmNQ+=iswmRQ.iswmNQ;iswmUI.iswmQK+=iswmRQ.iswmQK;var iswmRE=iswmRB.parentElement.offsetParent,iswmHT=iswmRE;while(iswmHT!=null){var iswmKB=iswmHO(iswmHT,\"position\");if(iswmKB==\"absolute\"||iswmKB==\"relative\"){iswmRQ=iswmZW(iswmRE);iswmUI.iswmNQ-=iswmRQ.iswmNQ;iswmUI.iswmQK-=iswmRQ.iswmQK;break}iswmHT=iswmHT.offsetParent}}function iswmBR(iswmIM,iswmRT,iswmML,iswmUI,iswmVR){var iswmWF=iswmML;if(iswmVR.iswmQK<iswmIM){if(iswmML==iswmFK||iswmML==iswmAS)iswmVR.iswmQK=iswmIM;else if(iswmML==iswmOX){iswmWF=iswmHM;iswmVR.iswmQK=iswmUI.iswmQK+iswmUI.iswmOU}iswmVR.iswmQK=Math.min(iswmVR.iswmQK,iswmIM+iswmRT-iswmVR.iswmOU-2)}return iswmWF}function iswmTR(iswmOJ,");
				writer.OxFCC("iswmIC,iswmML,iswmUI,iswmVR){var iswmWF=iswmML;if(iswmVR.iswmNQ+iswmVR.iswmGH>iswmOJ+iswmIC-2){if(iswmML==iswmOX||iswmML==iswmHM)iswmVR.iswmNQ=iswmOJ+iswmIC-iswmVR.iswmGH-2;else if(iswmML==iswmFK){iswmWF=iswmAS;iswmVR.iswmNQ=iswmUI.iswmNQ-iswmVR.iswmGH}iswmVR.iswmNQ=Math.max(iswmVR.iswmNQ,iswmOJ)}return iswmWF}function iswmGW(iswmIM,iswmRT,iswmML,iswmUI,iswmVR){var iswmWF=iswmML;if(iswmVR.iswmQK+iswmVR.iswmOU>iswmIM+iswmRT-2)if(iswmML==iswmFK||iswmML==iswmAS)iswmVR.iswmQK=iswmIM+iswmRT-iswmVR.iswmOU-2;else if(iswmML==iswmHM){iswmWF=iswmOX;iswmVR.iswmQK=iswmUI.iswmQK-iswmVR.");
				writer.OxFCC("iswmOU}iswmVR.iswmQK=Math.max(iswmVR.iswmQK,iswmIM);return iswmWF}function iswmNV(iswmOJ,iswmIC,iswmML,iswmUI,iswmVR){var iswmWF=iswmML;if(iswmVR.iswmNQ<iswmOJ){if(iswmML==iswmOX||iswmML==iswmHM)iswmVR.iswmNQ=iswmOJ;else if(iswmML==iswmAS){iswmWF=iswmFK;iswmVR.iswmNQ=iswmUI.iswmNQ+iswmUI.iswmGH}iswmVR.iswmNQ=Math.min(iswmVR.iswmNQ,iswmOJ+iswmIC-iswmVR.iswmGH-2)}return iswmWF}function iswmRJ(iswmRB,iswmIO){if(iswmRB.style.opacity!=null)iswmRB.style.opacity=String(.01*iswmIO);else iswmRB.style.filter=\"alpha(opacity=\"+iswmIO+\")\";if(iswmIO==0){iswmRB.style.display=\"none\";iswmRB.iswmTK=false}}function iswmOV(iswmRB,iswmIO){if(iswmRB.style.opacity!=null)if(iswmIO>0&&iswmIO<100){var iswmYS=iswmRB.");
				writer.OxFCC("offsetWidth,iswmKY=iswmRB.offsetHeight,iswmQK=Math.floor(.01*(100-iswmIO)*(iswmKY/2)),iswmXI=Math.floor((.01*iswmIO+1)*(iswmYS/2)),iswmVH=Math.floor((.01*iswmIO+1)*(iswmKY/2)),iswmNQ=Math.floor(.01*(100-iswmIO)*(iswmYS/2));iswmRB.style.clip=\"rect(\"+iswmQK+\"px \"+iswmXI+\"px \"+iswmVH+\"px \"+iswmNQ+\"px)\"}else iswmRB.style.clip=\"auto\";else if(iswmIO>0&&iswmIO<100){iswmMD=(100-iswmIO)/4;iswmRB.style.filter=\"progid:DXImageTransform.Microsoft.Pixelate(maxsquare=\"+iswmMD+\")\"}else iswmRB.style.filter=\"\";if(iswmIO==0){iswmRB.style.display=\"none\";iswmRB.iswmTK=false}}function iswmLH(iswmRB,iswmIO){if(iswmIO>0&&iswmIO<100){var iswmYS=iswmRB.offsetWidth,iswmKY=iswmRB.offsetHeight;switch(iswmRB.iswmML){case iswmOX:var iswmQK=Math.floor(.01*(100-iswmIO)*iswmKY);iswmRB.style.clip=\"rect(\"+iswmQK+\"px auto auto auto)\";break;");
				writer.OxFCC("case iswmFK:var iswmXI=Math.floor(.01*iswmIO*iswmYS);iswmRB.style.clip=\"rect(auto \"+iswmXI+\"px auto auto)\";break;case iswmHM:var iswmVH=Math.floor(.01*iswmIO*iswmKY);iswmRB.style.clip=\"rect(auto auto \"+iswmVH+\"px auto)\";break;case iswmAS:var iswmNQ=Math.floor(.01*(100-iswmIO)*iswmYS);iswmRB.style.clip=\"rect(auto auto auto \"+iswmNQ+\"px)\"}}else iswmRB.style.clip=\"auto\";if(iswmIO==0){iswmRB.style.display=\"none\";iswmRB.iswmTK=false}}function iswmLE(iswmRB,iswmIO){if(iswmIO>0&&iswmIO<100){var iswmYS=iswmRB.offsetWidth,iswmKY=iswmRB.offsetHeight,iswmQK=Math.floor(.01*(100-iswmIO)*iswmKY),iswmXI=Math.floor(.01*iswmIO*iswmYS),iswmVH=Math.floor(.01*iswmIO*iswmKY),iswmNQ=Math.floor(.01*(100-iswmIO)*iswmYS);switch(iswmRB.iswmML){case iswmOX:iswmRB.style.clip=\"rect(\"+iswmQK+\"px \"+iswmXI+\"px auto auto)\";");
				writer.OxFCC("break;case iswmFK:case iswmHM:iswmRB.style.clip=\"rect(auto \"+iswmXI+\"px \"+iswmVH+\"px auto)\";break;case iswmAS:iswmRB.style.clip=\"rect(auto auto \"+iswmVH+\"px \"+iswmNQ+\"px)\"}}else iswmRB.style.clip=\"auto\";if(iswmIO==0){iswmRB.style.display=\"none\";iswmRB.iswmTK=false}}function iswmWS(iswmBT,iswmWE,iswmIO){var iswmTJ=iswmZU(iswmBT),iswmRB=iswmKW(iswmBT,iswmFM,iswmWE);iswmIO+=iswmCL;switch(iswmTJ.iswmFF){case iswmHI:iswmRJ(iswmRB,iswmIO);break;case iswmMA:iswmOV(iswmRB,iswmIO);break;case iswmQT:iswmLH(iswmRB,iswmIO);break;case iswmVP:iswmLE(iswmRB,iswmIO)}if(iswmIO==iswmCL)iswmRB.style.display=\"block\";iswmIO<100&&setTimeout(function(){iswmWS(iswmBT,iswmWE,iswmIO)},iswmKN)}function iswmAX(iswmBT,");
				writer.OxFCC("iswmVB,iswmIO){var iswmTJ=iswmZU(iswmBT);iswmIO-=iswmCL;for(var iswmZZ=iswmVB.length,iswmAZ=0;iswmAZ<iswmZZ;iswmAZ++){iswmWE=iswmVB[iswmAZ];var iswmRB=iswmKW(iswmBT,iswmFM,iswmWE);switch(iswmTJ.iswmFF){case iswmHI:iswmRJ(iswmRB,iswmIO);break;case iswmMA:iswmOV(iswmRB,iswmIO);break;case iswmQT:iswmLH(iswmRB,iswmIO);break;case iswmVP:iswmLE(iswmRB,iswmIO)}}iswmIO>0&&setTimeout(function(){iswmAX(iswmBT,iswmVB,iswmIO)},iswmKN)}function iswmNH(iswmBT,iswmWE,iswmRB){var iswmTJ=iswmZU(iswmBT),iswmXS=iswmKW(iswmBT,iswmQY,iswmWE);if(iswmXS.style.display!=\"block\"){var iswmVJ=iswmRB.offsetLeft,iswmIM=window.");
				writer.OxFCC("pageYOffset||document.documentElement.scrollTop||document.body.scrollTop;iswmAD(iswmBT,iswmWE);iswmXS.style.display=\"block\";iswmXS.style.left=iswmSO(iswmVJ+iswmTJ.iswmSW);iswmXS.style.top=iswmSO(iswmIM);iswmXS.style.width=iswmSO(iswmRB.offsetWidth-2*iswmTJ.iswmSW)}}function iswmOA(iswmBT,iswmWE,iswmRB){var iswmTJ=iswmZU(iswmBT),iswmZO=iswmKW(iswmBT,iswmRR,iswmWE);if(iswmZO.style.display!=\"block\"){var iswmVJ=iswmRB.offsetLeft,iswmRT=document.documentElement.clientHeight||document.body.clientHeight||0,iswmIM=window.pageYOffset||document.documentElement.scrollTop||document.body.scrollTop,iswmHN=iswmIM+iswmRT;iswmMG(iswmBT,iswmWE);iswmZO.style.display=\"block\";iswmZO.style.left=iswmSO(iswmVJ+iswmTJ.iswmSW);iswmZO.style.top=iswmSO(iswmHN-iswmZO.");
				writer.OxFCC("offsetHeight);iswmZO.style.width=iswmSO(iswmRB.offsetWidth-2*iswmTJ.iswmSW)}}function iswmJK(iswmBT,iswmWE){var iswmXS=iswmKW(iswmBT,iswmQY,iswmWE);if(iswmXS!=null)iswmXS.style.display=\"none\"}function iswmHA(iswmBT,iswmWE){var iswmZO=iswmKW(iswmBT,iswmRR,iswmWE);if(iswmZO!=null)iswmZO.style.display=\"none\"}function iswmIU(iswmBT,iswmWE){var iswmTJ=iswmZU(iswmBT),iswmXS=iswmKW(iswmBT,iswmQY,iswmWE);if(iswmXS.style.backgroundColor!=iswmTJ.iswmIR){iswmXS.firstChild.className=iswmGE(iswmBT,iswmJB);iswmXS.style.backgroundColor=iswmQW(iswmTJ.iswmIR)}}function iswmDO(iswmBT,iswmWE){var iswmTJ=iswmZU(iswmBT),iswmZO=iswmKW(iswmBT,iswmRR,iswmWE);");
				writer.OxFCC("if(iswmZO.style.backgroundColor!=iswmTJ.iswmIR){iswmZO.firstChild.className=iswmGE(iswmBT,iswmHF);iswmZO.style.backgroundColor=iswmQW(iswmTJ.iswmIR)}}function iswmAD(iswmBT,iswmWE){var iswmTJ=iswmZU(iswmBT),iswmXS=iswmKW(iswmBT,iswmQY,iswmWE);if(iswmXS.style.backgroundColor!=iswmTJ.iswmEA){iswmXS.firstChild.className=iswmGE(iswmBT,iswmVI);iswmXS.style.backgroundColor=iswmQW(iswmTJ.iswmEA)}}function iswmMG(iswmBT,iswmWE){var iswmTJ=iswmZU(iswmBT),iswmZO=iswmKW(iswmBT,iswmRR,iswmWE);if(iswmZO.style.backgroundColor!=iswmTJ.iswmEA){iswmZO.firstChild.className=iswmGE(iswmBT,iswmXH);iswmZO.style.backgroundColor=iswmQW(iswmTJ.");
				writer.OxFCC("iswmEA)}}function iswmJY(iswmBT,iswmRB){var iswmWF=false,iswmTJ=iswmZU(iswmBT);if(iswmTJ.iswmVU){var iswmWL=iswmRB.offsetTop,iswmIM=window.pageYOffset||document.documentElement.scrollTop||document.body.scrollTop,iswmHR=iswmIM;if(iswmWL<iswmHR)iswmWF=true}return iswmWF}function iswmDA(iswmBT,iswmVT,iswmWE){var iswmTJ=iswmZU(iswmBT);if(!iswmTJ.iswmHU){var iswmRB=iswmKW(iswmBT,iswmFM,iswmWE),iswmFD=iswmJY(iswmBT,iswmRB);if(iswmFD){var iswmWL=iswmRB.offsetTop,iswmIM=window.pageYOffset||document.documentElement.scrollTop||document.body.scrollTop,iswmHR=iswmIM;iswmOA(iswmBT,iswmWE,iswmRB);iswmIU(iswmBT,iswmWE);iswmTQ=Math.min(iswmQU,iswmHR-iswmWL);iswmWL+=iswmTQ;iswmWL=Math.min(iswmWL,");
				writer.OxFCC("iswmHR);iswmRB.style.top=iswmSO(iswmWL);setTimeout(function(){iswmDA(iswmBT,iswmVT,iswmWE)},iswmUF)}else{iswmTJ.iswmHU=true;iswmJK(iswmBT,iswmWE)}}}function iswmOC(iswmBT,iswmVT,iswmWE){iswmKC(iswmBT);iswmZR(iswmBT,iswmVT,false,false);iswmXV(iswmBT,iswmVT);var iswmTJ=iswmZU(iswmBT);iswmTJ.iswmHU=false;iswmDA(iswmBT,iswmVT,iswmWE)}function iswmBS(iswmBT,iswmRB){var iswmWF=false,iswmTJ=iswmZU(iswmBT);if(iswmTJ.iswmVU){var iswmWL=iswmRB.offsetTop,iswmKD=iswmWL+iswmRB.offsetHeight,iswmIM=window.pageYOffset||document.documentElement.scrollTop||document.body.scrollTop,iswmRT=document.documentElement.clientHeight||document.body.clientHeight||0,iswmHN=iswmIM+iswmRT;if(iswmKD>iswmHN)iswmWF=true}return iswmWF}function iswmXE(iswmBT,");
				writer.OxFCC("iswmVT,iswmWE){var iswmTJ=iswmZU(iswmBT);if(!iswmTJ.iswmHU){var iswmRB=iswmKW(iswmBT,iswmFM,iswmWE),iswmFD=iswmBS(iswmBT,iswmRB);if(iswmFD){var iswmWL=iswmRB.offsetTop,iswmKD=iswmWL+iswmRB.offsetHeight,iswmIM=window.pageYOffset||document.documentElement.scrollTop||document.body.scrollTop,iswmRT=document.documentElement.clientHeight||document.body.clientHeight||0,iswmHN=iswmIM+iswmRT;iswmNH(iswmBT,iswmWE,iswmRB);iswmDO(iswmBT,iswmWE);iswmTQ=Math.min(iswmQU,iswmKD-iswmHN);iswmWL-=iswmTQ;iswmRB.style.top=iswmSO(iswmWL);setTimeout(function(){iswmXE(iswmBT,iswmVT,iswmWE)},iswmUF)}else{iswmTJ.iswmHU=true;iswmHA(iswmBT,iswmWE)}}}function iswmWA(iswmBT,iswmVT,");
				writer.OxFCC("iswmWE){iswmKC(iswmBT);iswmZR(iswmBT,iswmVT,false,false);iswmXV(iswmBT,iswmVT);var iswmTJ=iswmZU(iswmBT);iswmTJ.iswmHU=false;iswmXE(iswmBT,iswmVT,iswmWE)}function iswmBK(iswmBT,iswmWE){iswmLW(iswmBT,0);var iswmTJ=iswmZU(iswmBT);iswmTJ.iswmHU=true;iswmAD(iswmBT,iswmWE);iswmMG(iswmBT,iswmWE)}function iswmNP(iswmBT,iswmWE,iswmVE,iswmDF,iswmML,iswmGB,iswmPN,iswmSA){var iswmTJ=iswmZU(iswmBT),iswmZD=null;if(iswmDF==null){if(typeof iswmVE==\"string\"&&iswmVE!=\"\")iswmZD=document.getElementById(iswmVE);if(iswmZD==null)iswmSA=true}else iswmZD=iswmKW(iswmBT,iswmXM,iswmDF);");
				writer.OxFCC("var iswmRB=iswmKW(iswmBT,iswmFM,iswmWE);if((iswmZD!=null||iswmSA)&&iswmRB!=null){var iswmUI={};iswmUI.iswmNQ=iswmGB;iswmUI.iswmQK=iswmPN;if(iswmSA){iswmUI.iswmOU=1;iswmUI.iswmGH=1}else{iswmYE(iswmZD,iswmUI,iswmRB);iswmUI.iswmOU=iswmZD.offsetHeight;iswmUI.iswmGH=iswmZD.offsetWidth}var iswmOJ=window.pageXOffset||document.documentElement.scrollLeft||document.body.scrollLeft,iswmIM=window.pageYOffset||document.documentElement.scrollTop||document.body.scrollTop,iswmIC=document.documentElement.clientWidth||document.body.clientWidth||0,iswmRT=document.documentElement.clientHeight||document.body.clientHeight||0,iswmVR={};iswmVR.iswmNQ=0;iswmVR.iswmQK=0;if(iswmDF!=null){iswmVR.iswmNQ-=2;iswmVR.iswmQK-=2}iswmRB.style.left=\"-2500px\";iswmRB.style.top=\"-2500px\";iswmRB.style.display=\"block\";iswmRB.iswmEX=iswmWE;");
				writer.OxFCC("iswmRB.iswmGG=iswmDF;iswmGO(iswmBT,iswmRB);iswmVR.iswmGH=iswmRB.offsetWidth;iswmVR.iswmOU=iswmRB.offsetHeight;switch(iswmML){case iswmOX:if(iswmTJ.iswmVG==iswmZY){iswmUI.iswmNQ+=iswmUI.iswmGH/2;iswmVR.iswmNQ+=Math.max(iswmUI.iswmNQ-iswmVR.iswmGH/2,0)}else iswmVR.iswmNQ+=iswmUI.iswmNQ;iswmVR.iswmQK+=iswmUI.iswmQK-iswmVR.iswmOU;break;case iswmHM:if(iswmTJ.iswmVG==iswmZY){iswmUI.iswmNQ+=iswmUI.iswmGH/2;iswmVR.iswmNQ+=Math.max(iswmUI.iswmNQ-iswmVR.iswmGH/2,0)}else iswmVR.iswmNQ+=iswmUI.iswmNQ;iswmVR.iswmQK+=iswmUI.iswmQK+iswmUI.iswmOU;break;case iswmFK:iswmVR.iswmNQ+=iswmUI.iswmNQ+iswmUI.iswmGH;iswmVR.iswmQK+=iswmUI.iswmQK;break;");
				writer.OxFCC("case iswmAS:iswmVR.iswmNQ+=iswmUI.iswmNQ-iswmVR.iswmGH;iswmVR.iswmQK+=iswmUI.iswmQK}iswmML=iswmNV(iswmOJ,iswmIC,iswmML,iswmUI,iswmVR);iswmML=iswmGW(iswmIM,iswmRT,iswmML,iswmUI,iswmVR);iswmML=iswmTR(iswmOJ,iswmIC,iswmML,iswmUI,iswmVR);iswmML=iswmBR(iswmIM,iswmRT,iswmML,iswmUI,iswmVR);iswmRB.iswmML=iswmML;if(iswmTJ.iswmFF!=iswmCO)iswmRB.style.display=\"none\";iswmRB.style.left=iswmSO(iswmVR.iswmNQ);iswmRB.style.top=iswmSO(iswmVR.iswmQK);var iswmFD=iswmBS(iswmBT,iswmRB);iswmFD&&iswmOA(iswmBT,iswmWE,iswmRB);iswmTJ.iswmXB.push(iswmWE);iswmTJ.iswmFF!=iswmCO&&iswmWS(iswmBT,");
				writer.OxFCC("iswmWE,0)}}function iswmXY(iswmBT,iswmWE){var iswmTJ=iswmZU(iswmBT);if(iswmTJ.iswmEK!=iswmAF){var iswmNE=iswmKW(iswmBT,iswmKI,iswmWE);iswmNE!=null&&iswmUS(iswmBT,iswmNE)}}function iswmAT(iswmBT,iswmWE){var iswmTJ=iswmZU(iswmBT);if(iswmTJ.iswmEK!=iswmAF){var iswmNE=iswmKW(iswmBT,iswmKI,iswmWE);iswmNE!=null&&iswmZH(iswmBT,iswmNE);iswmTJ.iswmCI=-1}}function iswmZR(iswmBT,iswmVT,iswmOK,iswmKO){iswmYO(iswmBT);var iswmTJ=iswmZU(iswmBT);iswmTJ.iswmHU=true;iswmXV(iswmBT,iswmVT+1);var iswmXB=iswmTJ.iswmXB,iswmZZ=iswmXB.length;if(iswmZZ>iswmVT){for(var iswmVB=[],iswmAZ=iswmZZ-1;iswmAZ>=iswmVT;");
				writer.OxFCC("iswmAZ--){var iswmWE=iswmXB[iswmAZ],iswmRB=iswmKW(iswmBT,iswmFM,iswmWE);if(iswmOK||iswmTJ.iswmFF==iswmCO)iswmRB.style.display=\"none\";else{iswmRB.iswmTK=true;iswmVB.push(iswmWE)}iswmJK(iswmBT,iswmWE);iswmHA(iswmBT,iswmWE);!iswmKO&&iswmVT==0&&iswmAZ==0&&iswmDH(iswmBT)}iswmXB.length=iswmVT;iswmVB.length>0&&iswmAX(iswmBT,iswmVB,100)}}function iswmZH(iswmBT,iswmNE){var iswmTJ=iswmZU(iswmBT),iswmLI=iswmNE.style;iswmLI.borderWidth=\"0px\";iswmLI.paddingTop=\"2px\";iswmLI.paddingRight=\"2px\";iswmLI.paddingBottom=\"2px\";iswmLI.paddingLeft=\"2px\";iswmLI.backgroundColor=iswmQW(iswmTJ.iswmIY);iswmLI.color=iswmQW(iswmTJ.iswmQL);if(iswmTJ.iswmEK==iswmJF){var iswmQS=iswmBE(iswmNE);");
				writer.OxFCC("if(iswmQS!=null)iswmQS.className=iswmGE(iswmBT,iswmPH)}}function iswmCN(iswmBT,iswmNE){var iswmTJ=iswmZU(iswmBT),iswmLI=iswmNE.style;iswmLI.borderWidth=\"1px\";iswmLI.paddingTop=\"1px\";iswmLI.paddingRight=\"1px\";iswmLI.paddingBottom=\"1px\";iswmLI.paddingLeft=\"1px\";iswmLI.borderTopColor=iswmQW(iswmTJ.iswmPS);iswmLI.borderRightColor=iswmQW(iswmTJ.iswmEC);iswmLI.borderBottomColor=iswmQW(iswmTJ.iswmEC);iswmLI.borderLeftColor=iswmQW(iswmTJ.iswmPS);iswmLI.backgroundColor=iswmQW(iswmTJ.iswmOZ);iswmLI.color=iswmQW(iswmTJ.iswmUU)}function iswmUS(iswmBT,iswmNE){var iswmTJ=iswmZU(iswmBT),iswmLI=iswmNE.style;iswmLI.borderWidth=\"1px\";if(iswmTJ.iswmNA){iswmLI.");
				writer.OxFCC("paddingTop=\"2px\";iswmLI.paddingRight=\"0px\";iswmLI.paddingBottom=\"0px\";iswmLI.paddingLeft=\"2px\"}else{iswmLI.paddingTop=\"1px\";iswmLI.paddingRight=\"1px\";iswmLI.paddingBottom=\"1px\";iswmLI.paddingLeft=\"1px\"}iswmLI.borderTopColor=iswmQW(iswmTJ.iswmXU);iswmLI.borderRightColor=iswmQW(iswmTJ.iswmYK);iswmLI.borderBottomColor=iswmQW(iswmTJ.iswmYK);iswmLI.borderLeftColor=iswmQW(iswmTJ.iswmXU);iswmLI.backgroundColor=iswmQW(iswmTJ.iswmQD);iswmLI.color=iswmQW(iswmTJ.iswmUT);if(iswmTJ.iswmEK==iswmJF){var iswmQS=iswmBE(iswmNE);if(iswmQS!=null)iswmQS.className=iswmGE(iswmBT,iswmKM)}}function iswmFU(iswmBT,iswmNE,iswmWE,iswmLL,iswmGL,");
				writer.OxFCC("iswmIZ){var iswmTJ=iswmZU(iswmBT);iswmLL==0&&iswmUS(iswmBT,iswmNE);if(iswmLL==0||iswmTJ.iswmXB.length>0)typeof iswmGL==\"string\"&&iswmJW(iswmBT,iswmGL);var iswmUL=iswmNE.id;if(iswmTJ.iswmJJ==iswmSS){var iswmGK=iswmTJ.iswmGK;if(iswmGK!=null&&iswmGK!=iswmUL){var iswmNZ=document.getElementById(iswmGK);iswmZH(iswmBT,iswmNZ)}iswmTJ.iswmGK=iswmUL}if(iswmLL==0)iswmTJ.iswmJJ!=iswmSS&&iswmZH(iswmBT,iswmNE);else{var iswmEM=\"below\";if(iswmTJ.iswmEK==iswmJF)iswmEM=\"right\";iswmBI(iswmBT,iswmWE,iswmUL,iswmEM,0,0,false,iswmIZ)}}function iswmPW(iswmBT,");
				writer.OxFCC("iswmNE,iswmWE,iswmLL){var iswmRW=iswmPM(iswmBT,iswmNE);if(iswmRW){var iswmTJ=iswmZU(iswmBT);iswmLL==0&&iswmZR(iswmBT,0,false,false);if(iswmTJ.iswmJJ==iswmSS){var iswmUL=iswmNE.id;iswmTJ.iswmGK!=iswmUL&&iswmCN(iswmBT,iswmNE)}else if(iswmLL>0&&(iswmTJ.iswmPK||iswmTJ.iswmXB.length>0))iswmFU(iswmBT,iswmNE,iswmWE,iswmLL,0,false);else iswmCN(iswmBT,iswmNE)}}function iswmUO(iswmBT,iswmNE){var iswmRW=iswmPM(iswmBT,iswmNE);iswmRW&&iswmUS(iswmBT,iswmNE)}function iswmBF(iswmBT,iswmNE,iswmWE,iswmLL,iswmGL){var iswmRW=iswmPM(iswmBT,iswmNE);iswmRW&&iswmFU(iswmBT,iswmNE,iswmWE,iswmLL,");
				writer.OxFCC("iswmGL,true)}function iswmFZ(iswmBT,iswmNE,iswmLL){var iswmRW=iswmPM(iswmBT,iswmNE);if(iswmRW){var iswmTJ=iswmZU(iswmBT);if(iswmTJ.iswmJJ==iswmSS){var iswmUL=iswmNE.id;iswmTJ.iswmGK!=iswmUL&&iswmZH(iswmBT,iswmNE)}else if(iswmLL>0&&(iswmTJ.iswmPK||iswmTJ.iswmXB.length>0))iswmGS(iswmBT);else iswmZH(iswmBT,iswmNE)}}function iswmUQ(iswmBT,iswmQO){var iswmPP=iswmGD(iswmBT,iswmSZ);if(iswmQO==iswmWR){var iswmKA=iswmCU();iswmPP.style.top=iswmSO(iswmKA)}else if(iswmQO==iswmZQ){var iswmYC=iswmQV(),iswmKF=iswmGD(iswmBT,iswmCM),iswmDS=iswmKF.offsetHeight,iswmRT=document.documentElement.clientHeight||document.");
				writer.OxFCC("body.clientHeight||0;iswmPP.style.top=iswmSO(iswmRT-iswmDS-iswmYC)}iswmPP.style.display=\"block\"}function iswmUE(iswmBT){var iswmPP=iswmGD(iswmBT,iswmSZ);iswmPP.style.display=\"none\"}function iswmTS(iswmBT,iswmQO){var iswmTJ=iswmZU(iswmBT);iswmTJ.iswmQO=iswmQO;iswmUE(iswmBT);var iswmXN=null,iswmKF=iswmGD(iswmBT,iswmCM);iswmKF.style.left=\"0px\";iswmKF.style.borderWidth=\"0px\";iswmKF.style.boxShadow=\"none\";iswmKF.style.width=\"100%\";var iswmDS=iswmKF.offsetHeight;if(iswmQO==iswmWR){iswmXN=\"top\";var iswmKA=iswmCU();iswmKF.style.top=iswmSO(iswmKA);if(iswmTJ.iswmKQ)document.body.style.paddingTop=iswmSO(iswmKA+iswmDS)}else if(iswmQO==iswmZQ){iswmXN=\"bottom\";var iswmYC=iswmQV(),iswmRT=document.");
				writer.OxFCC("documentElement.clientHeight||document.body.clientHeight||0;iswmKF.style.top=iswmSO(iswmRT-iswmDS-iswmYC);if(iswmTJ.iswmKQ)document.body.style.paddingBottom=iswmSO(iswmDS+iswmYC)}if(iswmXN!=null){iswmPC(iswmBT,iswmQO,iswmDS);iswmSE(iswmBT,iswmXN,iswmDS)}}function iswmMZ(iswmBT){var iswmTJ=iswmZU(iswmBT);iswmTJ.iswmQO=iswmVL;var iswmKF=iswmGD(iswmBT,iswmCM);iswmKF.style.borderWidth=\"1px\";iswmKF.style.boxShadow=\"\";iswmKF.style.width=\"auto\";iswmSV(iswmBT);if(iswmTJ.iswmKQ){var iswmKA=iswmCU();document.body.style.paddingTop=iswmSO(iswmKA);var iswmYC=iswmQV();document.body.style.paddingBottom=iswmSO(iswmYC)}iswmBG(iswmBT)}function iswmUC(iswmBT,iswmEH){var iswmTJ=iswmZU(iswmBT);");
				writer.OxFCC("if(iswmTJ.iswmNJ==null){var iswmNJ={};iswmNJ.iswmQO=iswmTJ.iswmQO;iswmNJ.iswmIX=iswmEH.clientX;iswmNJ.iswmOQ=iswmEH.clientY;iswmNJ.iswmER=document.body.style.cursor;document.body.style.cursor=\"move\";var iswmKF=iswmGD(iswmBT,iswmCM);iswmNJ.iswmZV=iswmKF.style.cursor;iswmKF.style.cursor=\"move\";iswmNJ.iswmEI=document.onmousemove;var iswmEH;document.onmousemove=function(event){iswmEH=event==null?window.event:event;iswmGP(iswmBT,iswmEH)};iswmNJ.iswmZS=document.onmouseup;document.onmouseup=function(event){iswmEH=event==null?window.event:event;iswmFO(iswmBT,iswmEH)};iswmKF.style.zIndex=iswmTJ.iswmJG+1;iswmTJ.iswmNJ=iswmNJ}}function iswmGP(iswmBT,iswmEH){var iswmTJ=iswmZU(iswmBT),iswmNJ=iswmTJ.iswmNJ;if(iswmNJ!=null){iswmTJ.iswmIG&&iswmTJ.");
				writer.OxFCC("iswmQO!=iswmVL&&iswmMZ(iswmBT);var iswmKF=iswmGD(iswmBT,iswmCM),iswmSQ=iswmKF.offsetLeft,iswmMI=iswmKF.offsetTop,iswmDS=iswmKF.offsetHeight,iswmFG=iswmKF.offsetWidth,iswmIC=document.documentElement.clientWidth||document.body.clientWidth||0,iswmRT=document.documentElement.clientHeight||document.body.clientHeight||0,iswmTO=iswmEH.clientX-iswmNJ.iswmIX;if(iswmSQ+iswmTO<0)iswmTO=-iswmSQ;if(iswmSQ+iswmFG+iswmTO>iswmIC)iswmTO=iswmIC-iswmSQ-iswmFG;if(iswmTO!=0){iswmSQ+=iswmTO;iswmKF.style.left=iswmSO(iswmSQ);iswmNJ.iswmIX+=iswmTO}var iswmQB=iswmEH.clientY-iswmNJ.iswmOQ;if(iswmMI+iswmQB<0)iswmQB=-iswmMI;if(iswmMI+iswmDS+iswmQB>iswmRT)iswmQB=iswmRT-iswmMI-iswmDS;");
				writer.OxFCC("if(iswmQB!=0){iswmMI+=iswmQB;iswmKF.style.top=iswmSO(iswmMI);iswmNJ.iswmOQ+=iswmQB}if(iswmTJ.iswmIG){var iswmKA=iswmCU(),iswmYC=iswmQV();if(iswmMI<iswmKA+iswmDS/2){iswmNJ.iswmQO=iswmWR;iswmUQ(iswmBT,iswmNJ.iswmQO)}else if(iswmMI+iswmDS>iswmRT-iswmYC-iswmDS/2){iswmNJ.iswmQO=iswmZQ;iswmUQ(iswmBT,iswmNJ.iswmQO)}else{iswmNJ.iswmQO=iswmVL;iswmUE(iswmBT)}}}}function iswmFO(iswmBT,iswmEH){var iswmTJ=iswmZU(iswmBT),iswmNJ=iswmTJ.iswmNJ;if(iswmNJ!=null){document.body.style.cursor=iswmNJ.iswmER;var iswmKF=iswmGD(iswmBT,iswmCM);iswmKF.style.cursor=iswmNJ.iswmZV;");
				writer.OxFCC("document.onmousemove=iswmNJ.iswmEI;document.onmouseup=iswmNJ.iswmZS;iswmKF.style.zIndex=iswmTJ.iswmJG;var iswmSQ=iswmKF.offsetLeft,iswmMI=iswmKF.offsetTop;iswmNB(iswmBT,iswmSQ,iswmMI);if(iswmTJ.iswmIG){if(iswmEH.clientY<0)iswmNJ.iswmQO=iswmWR;iswmNJ.iswmQO!=iswmVL&&iswmTS(iswmBT,iswmNJ.iswmQO)}iswmTJ.iswmNJ=null}}function iswmRX(iswmEH){if(iswmEH.preventDefault)iswmEH.preventDefault();else iswmEH.returnValue=false}function iswmYH(iswmBT,iswmEH){var iswmWF=false,iswmTJ=iswmZU(iswmBT);if(iswmEH.keyCode==iswmTJ.iswmXT)switch(iswmTJ.iswmXD){case iswmMC:iswmWF=!iswmEH.altKey&&!iswmEH.ctrlKey&&!iswmEH.shiftKey;break;case iswmKH:iswmWF=iswmEH.altKey&&!iswmEH.ctrlKey&&!iswmEH.");
				writer.OxFCC("shiftKey;break;case iswmJH:iswmWF=!iswmEH.altKey&&iswmEH.ctrlKey&&!iswmEH.shiftKey;break;case iswmIA:iswmWF=!iswmEH.altKey&&!iswmEH.ctrlKey&&iswmEH.shiftKey;break;case iswmGY:iswmWF=iswmEH.altKey&&iswmEH.ctrlKey&&!iswmEH.shiftKey;break;case iswmFS:iswmWF=iswmEH.altKey&&iswmEH.ctrlKey&&iswmEH.shiftKey;break;case iswmEV:iswmWF=iswmEH.altKey&&!iswmEH.ctrlKey&&iswmEH.shiftKey;break;case iswmDR:iswmWF=!iswmEH.altKey&&iswmEH.ctrlKey&&iswmEH.shiftKey}return iswmWF}function iswmQQ(iswmBT){var iswmNE=iswmUV(iswmBT,0);if(iswmNE!=null){var iswmTJ=iswmZU(iswmBT);iswmTJ.iswmCI=0;iswmNE.onmouseover()}}function iswmHL(iswmBT){var iswmTJ=iswmZU(iswmBT),iswmCI=iswmTJ.iswmCI;iswmZR(iswmBT,0,false,false);iswmTJ.iswmCI=iswmCI;");
				writer.OxFCC("var iswmNE=iswmUV(iswmBT,iswmCI);iswmNE.onmouseover()}function iswmNK(iswmBT){var iswmTJ=iswmZU(iswmBT),iswmCI=iswmTJ.iswmCI;iswmZR(iswmBT,0,false,false);iswmTJ.iswmCI=-1;var iswmNE=iswmUV(iswmBT,iswmCI);iswmNE.onmouseout()}function iswmGJ(iswmBT,iswmCC){var iswmTJ=iswmZU(iswmBT),iswmCI=iswmTJ.iswmCI,iswmNE=iswmUV(iswmBT,iswmCI),iswmFT=null;if(iswmCC){iswmFT=iswmUV(iswmBT,iswmCI+1);if(iswmFT!=null)iswmTJ.iswmCI++}else if(iswmCI>0){iswmFT=iswmUV(iswmBT,iswmCI-1);iswmTJ.iswmCI--}if(iswmFT!=null){iswmNE.onmouseout();iswmFT.onmouseover()}}function iswmLA(iswmBT,iswmMJ,iswmRQ){var iswmWF=null,iswmAZ=0,");
				writer.OxFCC("iswmHT=iswmMJ;while(iswmHT!=null){var iswmKP=iswmBC(iswmBT,iswmHT);if(iswmKP){if(iswmRQ==iswmAZ){iswmWF=iswmHT;break}if(iswmRQ<0)iswmAZ--;else iswmAZ++}if(iswmRQ<0)iswmHT=iswmHT.previousSibling;else iswmHT=iswmHT.nextSibling}return iswmWF}function iswmEY(iswmBT){var iswmTJ=iswmZU(iswmBT),iswmVT=iswmTJ.iswmPZ.length,iswmWE=iswmTJ.iswmXB[iswmVT],iswmRB=iswmKW(iswmBT,iswmFM,iswmWE),iswmMJ=iswmVY(iswmBT,iswmRB);if(iswmMJ!=null){iswmUK=iswmLA(iswmBT,iswmMJ,0);iswmUK!=null&&iswmUK.onmouseover()}}function iswmIF(iswmBT,iswmCC){var iswmWF=false,iswmTJ=iswmZU(iswmBT),iswmPZ=iswmTJ.iswmPZ,iswmVT=iswmPZ.length,iswmDF=iswmPZ[iswmVT-1],iswmUK=iswmKW(iswmBT,");
				writer.OxFCC("iswmXM,iswmDF),iswmRQ=iswmCC?1:-1,iswmEQ=iswmLA(iswmBT,iswmUK,iswmRQ);if(iswmEQ!=null){iswmUK.onmouseout();iswmZR(iswmBT,iswmVT,false,false);iswmTJ.iswmUR=true;iswmEQ.onmouseover();iswmTJ.iswmUR=false;iswmWF=true}return iswmWF}function iswmJO(iswmBT){var iswmTJ=iswmZU(iswmBT),iswmNF=iswmTJ.iswmPZ.length;iswmXV(iswmBT,iswmNF);iswmZR(iswmBT,iswmNF,false,false)}function iswmFE(iswmBT){var iswmTJ=iswmZU(iswmBT),iswmPZ=iswmTJ.iswmPZ,iswmVT=iswmPZ.length,iswmDF=iswmPZ[iswmVT-1];iswmUK=iswmKW(iswmBT,iswmXM,iswmDF);if(iswmUK.click)iswmUK.click();else iswmUK.onclick&&iswmUK.onclick()}function iswmQX(iswmBT,iswmEH){var iswmTJ=iswmZU(iswmBT),");
				writer.OxFCC("iswmQG=iswmYH(iswmBT,iswmEH),iswmGM=iswmTJ.iswmXB.length,iswmNF=iswmTJ.iswmPZ.length,iswmCI=iswmTJ.iswmCI,iswmRA=true;if(iswmCI==-1){if(iswmTJ.iswmEK!=iswmAF)if(iswmQG){iswmQQ(iswmBT);iswmRA=false}}else{if(iswmTJ.iswmEK!=iswmAF)if(iswmQG){iswmNK(iswmBT);iswmRA=false}else if(iswmEH.keyCode==13){if(iswmGM==0){var iswmNE=iswmUV(iswmBT,iswmCI);iswmNE.onmousedown();iswmRA=false}else if(iswmNF>0){iswmFE(iswmBT);iswmRA=false}}else if(iswmEH.keyCode==37){if(iswmNF>1){iswmJO(iswmBT);iswmRA=false}}else if(iswmEH.keyCode==39)if(iswmNF<iswmGM){iswmEY(iswmBT);");
				writer.OxFCC("iswmRA=false}if(iswmTJ.iswmEK==iswmEJ){if(iswmEH.keyCode==37){if(iswmGM==0){iswmGJ(iswmBT,false);iswmRA=false}}else if(iswmEH.keyCode==38){if(iswmNF>0){var iswmFP=iswmIF(iswmBT,false);if(iswmNF==1&&!iswmFP){iswmHL(iswmBT);iswmRA=false}}}else if(iswmEH.keyCode==39){if(iswmGM==0){iswmGJ(iswmBT,true);iswmRA=false}}else if(iswmEH.keyCode==40)if(iswmGM>0)if(iswmNF==0){iswmEY(iswmBT);iswmRA=false}else{iswmIF(iswmBT,true);iswmRA=false}}else if(iswmTJ.iswmEK==iswmJF){if(iswmEH.keyCode==37){if(iswmNF==1){iswmHL(iswmBT);iswmRA=false}}else if(iswmEH.keyCode==38)if(iswmGM==0){iswmGJ(iswmBT,false);iswmRA=false}else if(iswmNF>0){iswmIF(iswmBT,");
				writer.OxFCC("false);iswmRA=false}if(iswmEH.keyCode==39){if(iswmGM==1&&iswmNF==0){iswmEY(iswmBT);iswmRA=false}}else if(iswmEH.keyCode==40)if(iswmGM==0){iswmGJ(iswmBT,true);iswmRA=false}else if(iswmNF>0){iswmIF(iswmBT,true);iswmRA=false}}}!iswmRA&&iswmRX(iswmEH)}function iswmKG(iswmBT){var iswmTJ=iswmZU(iswmBT);iswmTJ.iswmXB.length>0&&iswmJV(iswmBT)}function iswmBI(iswmBT,iswmWE,iswmVE,iswmEM,iswmOI,iswmEO,iswmTW,iswmIZ){iswmKC(iswmBT);iswmXV(iswmBT,1);var iswmML=iswmHM;if(typeof iswmEM==\"string\")switch(iswmEM){case\"above\":iswmML=iswmOX;break;case\"right\":iswmML=iswmFK;break;case\"left\":iswmML=iswmAS}var iswmGB=0;if(typeof iswmOI==\"number\")iswmGB=iswmOI;");
				writer.OxFCC("var iswmPN=0;if(typeof iswmEO==\"number\")iswmPN=iswmEO;var iswmSA=false;if(typeof iswmTW==\"boolean\")iswmSA=iswmTW;iswmAM(iswmBT,iswmWE);var iswmTJ=iswmZU(iswmBT);if(iswmIZ||iswmTJ.iswmFF==iswmCO)iswmTJ.iswmUR=true;iswmTT(iswmBT,0,iswmWE,iswmVE,null,iswmML,iswmGB,iswmPN,iswmSA);iswmTJ.iswmUR=false}function iswmAV(iswmBT,iswmWE,iswmVE,iswmEM,iswmOI,iswmEO,iswmTW){iswmBI(iswmBT,iswmWE,iswmVE,iswmEM,iswmOI,iswmEO,iswmTW,false);iswmAT(iswmBT,iswmWE)}function iswmID(iswmBT,iswmWE,iswmTP,iswmKE){var iswmOJ=window.pageXOffset||document.documentElement.scrollLeft||document.body.scrollLeft,iswmIM=window.pageYOffset||document.documentElement.");
				writer.OxFCC("scrollTop||document.body.scrollTop,iswmOI=iswmOJ+iswmTP,iswmEO=iswmIM+iswmKE;iswmAV(iswmBT,iswmWE,null,\"below\",iswmOI,iswmEO,true)}function iswmGS(iswmBT){iswmYO(iswmBT);iswmLW(iswmBT,0)}function iswmJV(iswmBT){iswmZR(iswmBT,0,true,false)}function iswmTM(iswmBT){iswmXP();var iswmTJ=iswmZU(iswmBT);iswmTJ.iswmEK==iswmJF&&iswmTV(iswmBT)}function iswmAC(iswmBT,iswmYY){var iswmTJ=iswmZU(iswmBT);if(!iswmTJ.iswmEW){if(iswmTJ.iswmEK!=iswmAF){var iswmLX=null;if(iswmYY!=null&&iswmYY.length==1)iswmLX=iswmYY[0];var iswmKF=iswmGD(iswmBT,iswmCM);if(iswmTJ.iswmEK==iswmEJ){if(iswmTJ.iswmDI||iswmTJ.iswmIG){if(iswmTJ.iswmIG){var iswmKY=iswmKF.");
				writer.OxFCC("offsetHeight,iswmPP=iswmGD(iswmBT,iswmSZ);iswmPP.style.height=iswmSO(iswmKY)}var iswmQO=iswmTJ.iswmAE;if(iswmLX!=null&&typeof iswmLX.DockLocation==\"string\")switch(iswmLX.DockLocation){case\"undocked\":iswmQO=iswmVL;break;case\"top\":iswmQO=iswmWR;break;case\"bottom\":iswmQO=iswmZQ}if(!iswmTJ.iswmDI&&iswmQO==iswmVL)iswmQO=iswmWR;if(iswmQO!=iswmVL)iswmTS(iswmBT,iswmQO);else{var iswmEG=iswmTJ.iswmEG;if(iswmLX!=null&&typeof iswmLX.MenuBarLeft==\"number\")iswmEG=iswmLX.MenuBarLeft;iswmKF.style.left=iswmSO(iswmEG);var iswmJN=iswmTJ.iswmJN;if(iswmLX!=null&&typeof iswmLX.MenuBarTop==\"number\")iswmJN=iswmLX.MenuBarTop;iswmKF.");
				writer.OxFCC("style.top=iswmSO(iswmJN)}}}else iswmTJ.iswmEK==iswmJF&&iswmTV(iswmBT);if(iswmTJ.iswmJJ==iswmSS){var iswmGT=iswmTJ.iswmGT;if(iswmLX!=null&&typeof iswmLX.GroupSelected==\"string\")iswmGT=iswmLX.GroupSelected;if(iswmGT!=null&&iswmGT!=\"\"){var iswmNE=iswmKW(iswmBT,iswmKI,iswmGT);iswmNE.onmousedown();if(iswmNE.click)iswmNE.click();else iswmNE.onclick&&iswmNE.onclick()}}iswmKF.style.visibility=\"visible\"}iswmTJ.iswmEW=true}}function iswmFI(iswmBT,iswmWE,iswmQI){var iswmNE=iswmKW(iswmBT,iswmKI,iswmWE);if(iswmNE!=null){var iswmZB;if(iswmQI)iswmZB=iswmGE(iswmBT,iswmDK);else iswmZB=iswmGE(iswmBT,iswmTD);var iswmKZ=null,iswmKX=iswmZT(iswmBT,iswmNE);");
				writer.OxFCC("if(iswmKX!=null)if(iswmQI)iswmKZ=iswmKX.getAttribute(\"data-iswmme\");else iswmKZ=iswmKX.getAttribute(\"data-iswmtx\");iswmNE.firstChild.className=iswmZB;if(iswmKZ!=null)iswmKX.style.backgroundImage=iswmEN(iswmBT,iswmKZ)}}function iswmZN(iswmBT,iswmDF,iswmQI){var iswmUK=iswmKW(iswmBT,iswmXM,iswmDF);if(iswmUK!=null){var iswmZB;if(iswmQI)iswmZB=iswmGE(iswmBT,iswmOM);else iswmZB=iswmGE(iswmBT,iswmBD);var iswmKZ=null,iswmJM=iswmXW(iswmBT,iswmUK);if(iswmJM!=null)if(iswmQI)iswmKZ=iswmJM.getAttribute(\"data-iswmme\");else iswmKZ=iswmJM.getAttribute(\"data-iswmtx\");iswmUK.firstChild.className=iswmZB;if(iswmKZ!=null)iswmJM.style.backgroundImage=iswmEN(iswmBT,iswmKZ)}}function iswmCW(){if(iswmKS==null){iswmKS={};iswmKS.");
				writer.OxFCC("iswmWQ=[];iswmKS.iswmKA=0;iswmKS.iswmFH=[];iswmKS.iswmYC=0}}function iswmCU(){iswmCW();return iswmKS.iswmKA}function iswmQV(){iswmCW();return iswmKS.iswmYC}function iswmPC(iswmBT,iswmQO,iswmOU){iswmCW();if(iswmQO==iswmWR){iswmKS.iswmWQ.push(iswmBT);iswmKS.iswmKA+=iswmOU}else if(iswmQO==iswmZQ){iswmKS.iswmFH.push(iswmBT);iswmKS.iswmYC+=iswmOU}}function iswmSV(iswmBT){iswmCW();for(var iswmVW=null,iswmAZ=0,iswmZZ=iswmKS.iswmWQ.length,iswmAZ=0;iswmAZ<iswmZZ;iswmAZ++)if(iswmKS.iswmWQ[iswmAZ]==iswmBT){iswmVW=iswmKS.iswmWQ;iswmKS.iswmWQ=[];iswmKS.iswmKA=0;break}if(iswmVW!=null)for(iswmAZ=0;iswmAZ<iswmZZ;");
				writer.OxFCC("iswmAZ++)iswmVW[iswmAZ]!=iswmBT&&iswmTS(iswmVW[iswmAZ],iswmWR);iswmVW=null;iswmZZ=iswmKS.iswmFH.length;for(iswmAZ=0;iswmAZ<iswmZZ;iswmAZ++)if(iswmKS.iswmFH[iswmAZ]==iswmBT){iswmVW=iswmKS.iswmFH;iswmKS.iswmFH=[];iswmKS.iswmYC=0;break}if(iswmVW!=null)for(iswmAZ=0;iswmAZ<iswmZZ;iswmAZ++)iswmVW[iswmAZ]!=iswmBT&&iswmTS(iswmVW[iswmAZ],iswmZQ)}function iswmXP(){iswmCW();var iswmVW=iswmKS.iswmFH;if(iswmVW!=null){iswmKS.iswmFH=[];iswmKS.iswmYC=0;for(var iswmZZ=iswmVW.length,iswmAZ=0;iswmAZ<iswmZZ;iswmAZ++)iswmTS(iswmVW[iswmAZ],iswmZQ)}}function iswmFJ(){for(var iswmZZ=iswmXK.length,iswmAZ=0;iswmAZ<iswmZZ;iswmAZ++){var iswmBT=iswmXK[iswmAZ],");
				writer.OxFCC("iswmTJ=iswmZU(iswmBT);iswmTJ.iswmPR&&iswmAC(iswmBT,null)}}function iswmOL(){for(var iswmZZ=iswmXK.length,iswmAZ=0;iswmAZ<iswmZZ;iswmAZ++){var iswmBT=iswmXK[iswmAZ],iswmTJ=iswmZU(iswmBT);iswmTJ.iswmPR&&iswmTM(iswmBT)}}function iswmBP(){for(var iswmZZ=iswmXK.length,iswmAZ=0;iswmAZ<iswmZZ;iswmAZ++){var iswmBT=iswmXK[iswmAZ],iswmTJ=iswmZU(iswmBT);(iswmTJ.iswmDI||iswmTJ.iswmIG)&&iswmKG(iswmBT)}}function iswmGV(iswmEH){for(var iswmZZ=iswmXK.length,iswmAZ=0;iswmAZ<iswmZZ;iswmAZ++){var iswmBT=iswmXK[iswmAZ],iswmTJ=iswmZU(iswmBT);iswmTJ.iswmXT>0&&iswmQX(iswmBT,iswmEH)}}if(window.addEventListener){if(iswmUN){window.addEventListener(\"load\",iswmFJ,false);window.addEventListener(\"resize\",");
				writer.OxFCC("iswmOL,false)}window.addEventListener(\"scroll\",iswmBP,false)}else if(window.attachEvent){if(iswmUN){window.attachEvent(\"onload\",iswmFJ);window.attachEvent(\"onresize\",iswmOL)}window.attachEvent(\"onscroll\",iswmBP)}if(document.addEventListener)document.addEventListener(\"keydown\",iswmGV,false);else document.attachEvent&&document.attachEvent(\"onkeydown\",iswmGV)");
				writer.OxFCC("\r\n");
				if (!menu.Ox77A() && !menu.Ox2BF()) {
					writer.OxFCC("// End WebMenu\r\n");
				}
			}
		}
		
		/// <summary>
		/// Writes one group's popup markup and then, depth first, every nested group. groupNumber
		/// and level are shared by reference across the whole recursion.
		/// </summary>
		private static void WritePopup(WebMenu menu, Group group, GenerateConstants generate, OxA29 writer, ref int groupNumber, ref int level) {
			// Basic output has no popups at all. Only the table fallback in WriteHtml is shown.
			if (generate == GenerateConstants.Basic) {
				return;
			}
			string groupKey = group.OxF5A();
			// A group without a key writes no popup and skips its whole sub-tree.
			if (groupKey == null) {
				return;
			}
			string localImagePath = menu.LocalImagePath;
			int maxTextLength = menu.MaxTextLength;
			PopupModeConstants popupMode = menu.PopupMode;
			bool scrollEnabled = menu.ScrollEnabled;
			string selectedHighlightColor = menu.SelectedHighlightColor;
			string selectedShadowColor = menu.SelectedShadowColor;
			string serverImagePath = menu.ServerImagePath;
			string imagePath = null;
			if (menu.OxE2B() && !menu.Ox2BF()) {
				if (!Ox2C5.Ox949(localImagePath)) {
					imagePath = localImagePath;
				}
			}
			else if (!Ox2C5.Ox949(serverImagePath)) {
				imagePath = serverImagePath;
			}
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
			if (Ox2C5.Ox949(groupBackgroundColor) || groupBackgroundColor.ToLower() != "inherited") {
				hasBackgroundColor = true;
			}
			bool hasBackgroundImage = false;
			if (Ox2C5.Ox949(groupBackgroundImage) || groupBackgroundImage.ToLower() != "inherited") {
				hasBackgroundImage = true;
			}
			bool hasOuterHighlight = false;
			if (Ox2C5.Ox949(groupOuterHighlightColor) || groupOuterHighlightColor.ToLower() != "inherited") {
				hasOuterHighlight = true;
			}
			bool hasOuterShadow = false;
			if (Ox2C5.Ox949(groupOuterShadowColor) || groupOuterShadowColor.ToLower() != "inherited") {
				hasOuterShadow = true;
			}
			bool hasInnerHighlight = false;
			if (Ox2C5.Ox949(groupInnerHighlightColor) || groupInnerHighlightColor.ToLower() != "inherited") {
				hasInnerHighlight = true;
			}
			bool hasInnerShadow = false;
			if (Ox2C5.Ox949(groupInnerShadowColor) || groupInnerShadowColor.ToLower() != "inherited") {
				hasInnerShadow = true;
			}
			bool hasSelectedColor = false;
			if (Ox2C5.Ox949(groupSelectedColor) || groupSelectedColor.ToLower() != "inherited") {
				hasSelectedColor = true;
			}
			bool hasSelectedBackgroundImage = false;
			if (Ox2C5.Ox949(groupSelectedBackgroundImage) || groupSelectedBackgroundImage.ToLower() != "inherited") {
				hasSelectedBackgroundImage = true;
			}
			bool hasSelectedHighlight = false;
			if (Ox2C5.Ox949(groupSelectedHighlightColor) || groupSelectedHighlightColor.ToLower() != "inherited") {
				hasSelectedHighlight = true;
			}
			bool hasSelectedShadow = false;
			if (Ox2C5.Ox949(groupSelectedShadowColor) || groupSelectedShadowColor.ToLower() != "inherited") {
				hasSelectedShadow = true;
			}
			Items items = group.Items;
			int itemCount = items.Count;
			if (generate == GenerateConstants.ModernDHTML) {
				writer.OxFCC("<div class=\"");
				writer.OxD61("Popup\" id=\"");
				// Popup ids are "NR"+key and item ids "YT"+item ID. The script finds elements by
				// joining the prefix, one of these tags and the key, so the tags here must match
				// the constants in the script.
				writer.OxD61("NR");
				writer.OxFCC(groupKey);
				writer.OxFCC("\"><div class=\"");
				writer.OxD61("OuterBorder");
				if (hasOuterHighlight || hasOuterShadow) {
					writer.OxFCC("\" style=\"");
					if (hasOuterHighlight) {
						writer.OxFCC("border-top-color:");
						writer.OxD6C(groupOuterHighlightColor);
						writer.OxFCC(";");
					}
					if (hasOuterShadow) {
						writer.OxFCC("border-right-color:");
						writer.OxD6C(groupOuterShadowColor);
						writer.OxFCC(";border-bottom-color:");
						writer.OxD6C(groupOuterShadowColor);
						writer.OxFCC(";");
					}
					if (hasOuterHighlight) {
						writer.OxFCC("border-left-color:");
						writer.OxD6C(groupOuterHighlightColor);
						writer.OxFCC(";");
					}
				}
				writer.OxFCC("\"><div class=\"");
				writer.OxD61("InnerBorder");
				if (hasInnerHighlight || hasInnerShadow) {
					writer.OxFCC("\" style=\"");
					if (hasInnerHighlight) {
						writer.OxFCC("border-top-color:");
						writer.OxD6C(groupInnerHighlightColor);
						writer.OxFCC(";");
					}
					if (hasInnerShadow) {
						writer.OxFCC("border-right-color:");
						writer.OxD6C(groupInnerShadowColor);
						writer.OxFCC(";border-bottom-color:");
						writer.OxD6C(groupInnerShadowColor);
						writer.OxFCC(";");
					}
					if (hasInnerHighlight) {
						writer.OxFCC("border-left-color:");
						writer.OxD6C(groupInnerHighlightColor);
						writer.OxFCC(";");
					}
				}
				writer.OxFCC("\">");
				if (!Ox2C5.Ox949(htmlAboveItems)) {
					writer.OxFCC("<div class=\"");
					writer.OxD61("HtmlAbove\" onmouseover=\"iswmFX(");
					writer.OxD61("NX,");
					writer.Ox1DC(level);
					writer.OxFCC(");\" onmouseout=\"iswmIW(");
					writer.OxD61("NX);\">");
					writer.OxFCC(htmlAboveItems);
					writer.OxFCC("</div>");
				}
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
					if (!menu.OxE2B()) {
						url = item.URL;
					}
					else {
						url = "#";
					}
					string clientClick = null;
					if (!menu.OxE2B()) {
						clientClick = item.Ox41F();
					}
					else {
						clientClick = "";
					}
					string onMouseOut = null;
					string onMouseOver = null;
					if (menu.OxE2B() && !menu.Ox2BF()) {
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
					if (Ox2C5.Ox949(itemBackgroundColor) || itemBackgroundColor.ToLower() != "inherited") {
						itemHasBackgroundColor = true;
					}
					bool itemHasBackgroundImage = false;
					if (Ox2C5.Ox949(itemBackgroundImage) || itemBackgroundImage.ToLower() != "inherited") {
						itemHasBackgroundImage = true;
					}
					bool itemHasSelectedColor = false;
					if (Ox2C5.Ox949(itemSelectedColor) || itemSelectedColor.ToLower() != "inherited") {
						itemHasSelectedColor = true;
					}
					bool itemHasSelectedBackgroundImage = false;
					if (Ox2C5.Ox949(itemSelectedBackgroundImage) || itemSelectedBackgroundImage.ToLower() != "inherited") {
						itemHasSelectedBackgroundImage = true;
					}
					bool itemHasSelectedHighlight = false;
					if (Ox2C5.Ox949(itemSelectedHighlightColor) || itemSelectedHighlightColor.ToLower() != "inherited") {
						itemHasSelectedHighlight = true;
					}
					bool itemHasSelectedShadow = false;
					if (Ox2C5.Ox949(itemSelectedShadowColor) || itemSelectedShadowColor.ToLower() != "inherited") {
						itemHasSelectedShadow = true;
					}
					string icon = null;
					if (!enabled && !Ox2C5.Ox949(disabledIconImage)) {
						icon = disabledIconImage;
					}
					else {
						icon = iconImage;
					}
					if (itemStyle == StyleConstants.Normal) {
						Group subGroup = item.Group;
						if (subGroup != null) {
							// Before the item is written, the child group gets its key from the
							// running groupNumber. The same number goes into the iswmFA call
							// below, so the client-side lookup "NR"+number finds the popup that
							// the recursion writes later.
							subGroup.Ox47F(groupNumber.ToString());
						}
						writer.OxFCC("<div class=\"");
						writer.OxD61("ItemBorder\" id=\"");
						writer.OxD61("YT");
						// An item without its own ID is identified by group key, underscore and
						// index, for example "3_0". The same id must be written again in the
						// onclick call below.
						if (!Ox2C5.Ox949(itemId)) {
							writer.OxFCC(itemId);
						}
						else {
							writer.OxFCC(groupKey);
							writer.OxFCC("_");
							writer.Ox1DC(itemIndex);
						}
						writer.OxFCC("\" onmouseover=\"iswmFA(");
						writer.OxD61("NX,this,");
						writer.Ox1DC(level);
						writer.OxFCC(",");
						if (subGroup != null) {
							// 0 here tells the script that the item has no popup. Otherwise the
							// number matches the key given to the child group above.
							writer.Ox1DC(groupNumber);
						}
						else {
							writer.OxFCC("0");
						}
						if (hasSelectedColor || itemHasSelectedColor) {
							writer.OxFCC(",'");
							if (itemHasSelectedColor) {
								writer.OxFCC(itemSelectedColor);
							}
							else {
								writer.OxFCC(groupSelectedColor);
							}
							writer.OxFCC("'");
						}
						else {
							// Optional arguments are passed as 0 when unused. The script tests
							// them with typeof == "string", so a number means "use the menu
							// default".
							writer.OxFCC(",0");
						}
						if (hasSelectedBackgroundImage || itemHasSelectedBackgroundImage) {
							writer.OxFCC(",'");
							if (itemHasSelectedBackgroundImage) {
								writer.OxFCC(imagePath);
								writer.OxFCC(itemSelectedBackgroundImage);
							}
							else {
								writer.OxFCC(imagePath);
								writer.OxFCC(groupSelectedBackgroundImage);
							}
							writer.OxFCC("'");
						}
						else {
							writer.OxFCC(",0");
						}
						// A selected icon is passed only when the item also shows a normal or
						// disabled icon, because the script swaps the background of the existing
						// ItemIcon element.
						if (!Ox2C5.Ox949(icon) && !Ox2C5.Ox949(selectedIconImage)) {
							writer.OxFCC(",'");
							writer.OxFCC(imagePath);
							writer.OxFCC(selectedIconImage);
							writer.OxFCC("'");
						}
						else {
							writer.OxFCC(",0");
						}
						writer.OxFCC(")");
						if (!Ox2C5.Ox949(onMouseOver)) {
							writer.OxFCC(";");
							writer.OxFCC(onMouseOver);
						}
						writer.OxFCC(";\" onmouseout=\"iswmWN(");
						writer.OxD61("NX)");
						if (!Ox2C5.Ox949(onMouseOut)) {
							writer.OxFCC(";");
							writer.OxFCC(onMouseOut);
						}
						writer.OxFCC(";\"");
						if (!Ox2C5.Ox949(clientClick)) {
							writer.OxFCC(" onclick=\"iswmTL(");
							writer.OxD61("NX,'");
							if (!Ox2C5.Ox949(itemId)) {
								writer.OxFCC(itemId);
							}
							else {
								writer.OxFCC(groupKey);
								writer.OxFCC("_");
								writer.Ox1DC(itemIndex);
							}
							writer.OxFCC("','");
							writer.Ox162(clientClick);
							writer.OxFCC("');\"");
						}
						else if (!Ox2C5.Ox949(url)) {
							writer.OxFCC(" onclick=\"iswmGX(");
							writer.OxD61("NX,'");
							if (!Ox2C5.Ox949(itemId)) {
								writer.OxFCC(itemId);
							}
							else {
								writer.OxFCC(groupKey);
								writer.OxFCC("_");
								writer.Ox1DC(itemIndex);
							}
							writer.OxFCC("','");
							writer.OxFCC(url);
							writer.OxFCC("');\"");
						}
						if (hasBackgroundColor || itemHasBackgroundColor || hasBackgroundImage || itemHasBackgroundImage || hasSelectedHighlight || itemHasSelectedHighlight) {
							writer.OxFCC(" style=\"");
							if (hasBackgroundColor || itemHasBackgroundColor) {
								writer.OxFCC("background-color:");
								if (itemHasBackgroundColor) {
									writer.OxD6C(itemBackgroundColor);
								}
								else {
									writer.OxD6C(groupBackgroundColor);
								}
								writer.OxFCC(";");
							}
							if (hasBackgroundImage || itemHasBackgroundImage) {
								writer.OxFCC("background-image:");
								if (itemHasBackgroundImage) {
									writer.Ox709(imagePath, itemBackgroundImage);
								}
								else {
									writer.Ox709(imagePath, groupBackgroundImage);
								}
								writer.OxFCC(";");
							}
							if (hasSelectedHighlight || itemHasSelectedHighlight) {
								writer.OxFCC("border-color:");
								if (itemHasSelectedHighlight) {
									writer.OxD6C(itemSelectedHighlightColor);
								}
								else if (hasSelectedHighlight) {
									writer.OxD6C(groupSelectedHighlightColor);
								}
								else {
									writer.OxD6C(selectedHighlightColor);
								}
								writer.OxFCC(" ");
								if (itemHasSelectedShadow) {
									writer.OxD6C(itemSelectedShadowColor);
									writer.OxFCC(" ");
									writer.OxD6C(itemSelectedShadowColor);
									writer.OxFCC(" ");
								}
								else if (hasSelectedShadow) {
									writer.OxD6C(groupSelectedShadowColor);
									writer.OxFCC(" ");
									writer.OxD6C(groupSelectedShadowColor);
									writer.OxFCC(" ");
								}
								else {
									writer.OxD6C(selectedShadowColor);
									writer.OxFCC(" ");
									writer.OxD6C(selectedShadowColor);
									writer.OxFCC(" ");
								}
								if (itemHasSelectedHighlight) {
									writer.OxD6C(itemSelectedHighlightColor);
								}
								else if (hasSelectedHighlight) {
									writer.OxD6C(groupSelectedHighlightColor);
								}
								else {
									writer.OxD6C(selectedHighlightColor);
								}
								writer.OxFCC(";");
							}
							writer.OxFCC("\"");
						}
						writer.OxFCC("><div class=\"");
						if (enabled) {
							writer.OxD61("EnabledItem");
						}
						else {
							writer.OxD61("DisabledItem");
						}
						writer.OxFCC("\">");
						if (!Ox2C5.Ox949(icon)) {
							writer.OxFCC("<div class=\"");
							writer.OxD61("ItemIcon\"");
							// Both icon URLs are stored only when enabled and disabled images both
							// exist. The script's enable toggle reads these attributes and changes
							// nothing when they are missing.
							if (!Ox2C5.Ox949(iconImage) && !Ox2C5.Ox949(disabledIconImage)) {
								writer.OxFCC(" data-iswmme=\"");
								writer.OxFCC(imagePath);
								writer.OxFCC(iconImage);
								writer.OxFCC("\" data-iswmtx=\"");
								writer.OxFCC(imagePath);
								writer.OxFCC(disabledIconImage);
								writer.OxFCC("\"");
							}
							writer.OxFCC(" style=\"background-image:");
							writer.Ox709(imagePath, icon);
							writer.OxFCC(";");
							if (iconHeight > 0) {
								writer.OxFCC("height:");
								writer.Ox1DC(iconHeight);
								writer.OxFCC("px;");
							}
							if (iconPaddingRight > 0) {
								writer.OxFCC("margin-right:");
								writer.Ox1DC(iconPaddingRight);
								writer.OxFCC("px;");
							}
							if (iconWidth > 0) {
								writer.OxFCC("width:");
								writer.Ox1DC(iconWidth);
								writer.OxFCC("px;");
							}
							writer.OxFCC("\"></div>");
						}
						if (!Ox2C5.Ox949(cssClass)) {
							writer.OxFCC("<span class=\"");
							writer.OxFCC(cssClass);
							writer.OxFCC("\">");
						}
						// A MaxTextLength of 0 disables truncation. For example, a limit of 10 and
						// a 14-character caption give the first 10 characters followed by "...".
						if (caption != null && maxTextLength != 0 && caption.Length > maxTextLength) {
							writer.OxFCC(caption.Substring(0, maxTextLength));
							writer.OxFCC("...");
						}
						else {
							writer.OxFCC(caption);
						}
						if (!Ox2C5.Ox949(cssClass)) {
							writer.OxFCC("</span>");
						}
						writer.OxFCC("</div>");
						if (subGroup != null) {
							writer.OxFCC("<div class=\"");
							writer.OxD61("PopupIcon\"></div>");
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
						writer.OxFCC("<div class=\"");
						writer.OxD61("Divider\" onmouseover=\"iswmQN(");
						writer.OxD61("NX,");
						writer.Ox1DC(level);
						writer.OxFCC(");");
						writer.OxFCC("\" onmouseout=\"iswmZL(");
						writer.OxD61("NX);\" style=\"");
						if (!Ox2C5.Ox949(dividerBackgroundImage)) {
							writer.OxFCC("background-image:");
							writer.Ox709(imagePath, dividerBackgroundImage);
							writer.OxFCC(";");
						}
						else {
							writer.OxFCC("background-color:");
							writer.OxD6C(dividerColor);
							writer.OxFCC(";");
						}
						// Without a divider image, DividerHeight sets the divider's thickness: its
						// width in a horizontal popup and its height in a vertical one. With an
						// image, the image decides the size.
						if (Ox2C5.Ox949(dividerImage)) {
							if (popupMode == PopupModeConstants.Horizontal) {
								writer.OxFCC("width:");
							}
							else {
								writer.OxFCC("height:");
							}
							writer.Ox1DC(dividerHeight);
							writer.OxFCC("px;");
						}
						if (!Ox2C5.Ox949(dividerImageAlignment)) {
							writer.OxFCC("text-align:");
							dividerImageAlignment = dividerImageAlignment.ToLower();
							writer.OxFCC(dividerImageAlignment);
							writer.OxFCC(";");
						}
						writer.OxFCC("\">");
						if (!Ox2C5.Ox949(dividerImage)) {
							writer.OxFCC("<img alt=\"\" src=\"");
							writer.OxFCC(imagePath);
							writer.OxFCC(dividerImage);
							writer.OxFCC("\" />");
						}
					}
					writer.OxFCC("</div>");
				}
				if (!Ox2C5.Ox949(htmlBelowItems)) {
					writer.OxFCC("<div class=\"");
					writer.OxD61("HtmlBelow\" onmouseover=\"iswmFX(");
					writer.OxD61("NX,");
					writer.Ox1DC(level);
					writer.OxFCC(");\" onmouseout=\"iswmIW(");
					writer.OxD61("NX);\">");
					writer.OxFCC(htmlBelowItems);
					writer.OxFCC("</div>");
				}
				writer.OxFCC("</div></div></div>");
				// The two scroller strips use ids "DB"+key and "KT"+key. The script looks them up
				// through the same prefixes, so those strings and its constants must stay in step.
				if (scrollEnabled) {
					writer.OxFCC("<div class=\"");
					writer.OxD61("Scroller\" id=\"");
					writer.OxD61("DB");
					writer.OxFCC(groupKey);
					writer.OxFCC("\" onmouseover=\"iswmOC(");
					writer.OxD61("NX,");
					writer.Ox1DC(level);
					writer.OxFCC(",'");
					writer.OxFCC(groupKey);
					writer.OxFCC("');\" onmouseout=\"iswmBK(");
					writer.OxD61("NX,'");
					writer.OxFCC(groupKey);
					writer.OxFCC("');\"><div class=\"");
					writer.OxD61("ScrollUpEnabledImage\"></div></div>");
					writer.OxFCC("<div class=\"");
					writer.OxD61("Scroller\" id=\"");
					writer.OxD61("KT");
					writer.OxFCC(groupKey);
					writer.OxFCC("\" onmouseover=\"iswmWA(");
					writer.OxD61("NX,");
					writer.Ox1DC(level);
					writer.OxFCC(",'");
					writer.OxFCC(groupKey);
					writer.OxFCC("');\" onmouseout=\"iswmBK(");
					writer.OxD61("NX,'");
					writer.OxFCC(groupKey);
					writer.OxFCC("');\"><div class=\"");
					writer.OxD61("ScrollDownEnabledImage\"></div></div>");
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
		internal static void WriteHtml(WebMenu menu, GenerateConstants generate, OxA29 writer) {
			string prefix = menu.GeneratedPrefix;
			bool licensed = menu.Ox098();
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
			string imagePath = null;
			if (menu.OxE2B() && !menu.Ox2BF()) {
				if (!Ox2C5.Ox949(localImagePath)) {
					imagePath = localImagePath;
				}
			}
			else if (!Ox2C5.Ox949(serverImagePath)) {
				imagePath = serverImagePath;
			}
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
			writer.OxFCC("\r\n");
			if (!menu.Ox77A()) {
				if (menu.Ox2BF()) {
					writer.OxFCC("<!-- Norsarex WebMenu Studio - Build ");
					writer.Ox1DC(120);
					writer.OxFCC(" - HTML Structure -->\r\n");
				}
				else {
					writer.OxFCC("<!-- Norsarex WebMenu for ");
					writer.OxFCC("ASP.NET");
					writer.OxFCC(" - Build ");
					writer.Ox1DC(120);
					writer.OxFCC(" - HTML Structure -->\r\n");
				}
				if (!licensed) {
					writer.OxFCC("<!-- NOT LICENSED FOR PRODUCTION USE -->\r\n");
				}
			}
			writer.OxFCC("<div class=\"");
			writer.OxD61("Reset\">");
			Groups groups = menu.Groups;
			int groupCount = groups.Count;
			for (int groupIndex = 0; groupIndex < groupCount; groupIndex++) {
				Group group = groups[groupIndex];
				string groupId = group.ID;
				if (groupId == null) {
					// A group with no ID ends the output here, before any bar or script is
					// written.
					return;
				}
				group.Ox47F(groupId);
			}
			if (generate == GenerateConstants.Basic) {
				if (displayMode == DisplayModeConstants.Horizontal) {
					// With a single border layer only the inner cells are drawn, so they take the
					// outer colors.
					if (barBorderSize == 1) {
						barInnerShadowColor = barOuterShadowColor;
						barInnerHighlightColor = barOuterHighlightColor;
					}
					writer.OxFCC("<table width=\"100%\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">");
					if (barBorderSize > 0) {
						writer.OxFCC("<tr>");
						if (barBorderSize == 2) {
							writer.OxFCC("<td bgcolor=\"");
							writer.OxD6C(barOuterHighlightColor);
							writer.OxFCC("\" width=\"1\"></td><td bgcolor=\"");
							writer.OxD6C(barOuterHighlightColor);
							writer.OxFCC("\" colspan=\"3\" width=\"100%\"></td><td bgcolor=\"");
							writer.OxD6C(barOuterShadowColor);
							writer.OxFCC("\" width=\"1\"></td></tr><tr><td bgcolor=\"");
							writer.OxD6C(barOuterHighlightColor);
							writer.OxFCC("\" width=\"1\"></td>");
						}
						if (barBorderSize >= 1) {
							writer.OxFCC("<td bgcolor=\"");
							writer.OxD6C(barInnerHighlightColor);
							writer.OxFCC("\" width=\"1\"></td><td bgcolor=\"");
							writer.OxD6C(barInnerHighlightColor);
							writer.OxFCC("\" width=\"100%\"></td><td bgcolor=\"");
							writer.OxD6C(barInnerShadowColor);
							writer.OxFCC("\" width=\"1\"></td>");
						}
						if (barBorderSize == 2) {
							writer.OxFCC("<td bgcolor=\"");
							writer.OxD6C(barOuterShadowColor);
							writer.OxFCC("\" width=\"1\"></td>");
						}
						writer.OxFCC("</tr>");
					}
					writer.OxFCC("<tr>");
					if (barBorderSize == 2) {
						writer.OxFCC("<td bgcolor=\"");
						writer.OxD6C(barOuterHighlightColor);
						writer.OxFCC("\" width=\"1\"></td>");
					}
					if (barBorderSize >= 1) {
						writer.OxFCC("<td bgcolor=\"");
						writer.OxD6C(barInnerHighlightColor);
						writer.OxFCC("\" width=\"1\"></td>");
					}
					writer.OxFCC("<td bgcolor=\"");
					writer.OxD6C(barBackgroundColor);
					writer.OxFCC("\" width=\"100%\"><table cellpadding=\"0\" cellspacing=\"0\" border=\"0\"><tr>");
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
						string groupKey = group.OxF5A();
						if (groupKey == null) {
							return;
						}
						string icon = null;
						if (!enabled && !Ox2C5.Ox949(disabledIconImage)) {
							icon = disabledIconImage;
						}
						else {
							icon = iconImage;
						}
						if (showMenuBarItem) {
							writer.OxFCC("<td>&nbsp;&nbsp;<a href=\"");
							// A disabled group links to "#" and uses the disabled text color
							// instead of its down-level URL.
							if (enabled) {
								writer.OxFCC(downLevelUrl);
							}
							else {
								writer.OxFCC("#");
							}
							writer.OxFCC("\"><font color=\"");
							if (enabled) {
								writer.OxD6C(buttonColor);
							}
							else {
								writer.OxD6C(disabledTextColor);
							}
							writer.OxFCC("\" face=\"");
							writer.OxFCC(buttonFamily);
							writer.OxFCC("\">");
							if (!Ox2C5.Ox949(icon)) {
								writer.OxFCC("<span");
								if (iconPaddingRight > 0) {
									writer.OxFCC(" style=\"margin-right:");
									writer.Ox1DC(iconPaddingRight);
									writer.OxFCC("px\"");
								}
								writer.OxFCC("><img src=\"");
								writer.OxFCC(imagePath);
								writer.OxFCC(icon);
								writer.OxFCC("\" alt=\"\" border=\"0\"");
								if (iconHeight > 0) {
									writer.OxFCC(" height=\"");
									writer.Ox1DC(iconHeight);
									writer.OxFCC("\"");
								}
								if (iconWidth > 0) {
									writer.OxFCC(" width=\"");
									writer.Ox1DC(iconWidth);
									writer.OxFCC("\"");
								}
								writer.OxFCC("></span>");
							}
							// An empty caption shows "X". A caption starting with '[' shows no
							// text, and in the modern bar the button also gets line-height 0.
							if (Ox2C5.Ox949(caption)) {
								writer.OxFCC("X");
							}
							else if (caption[0] != '[') {
								writer.OxFCC(caption);
							}
							writer.OxFCC("</font></a>&nbsp;&nbsp;</td>");
						}
					}
					writer.OxFCC("</tr></table>");
					writer.OxFCC("</td>");
					if (barBorderSize >= 1) {
						writer.OxFCC("<td bgcolor=\"");
						writer.OxD6C(barInnerShadowColor);
						writer.OxFCC("\" width=\"1\"></td>");
					}
					if (barBorderSize == 2) {
						writer.OxFCC("<td bgcolor=\"");
						writer.OxD6C(barOuterShadowColor);
						writer.OxFCC("\" width=\"1\"></td>");
					}
					writer.OxFCC("</tr>");
					if (barBorderSize > 0) {
						writer.OxFCC("<tr>");
						if (barBorderSize == 2) {
							writer.OxFCC("<td bgcolor=\"");
							writer.OxD6C(barOuterHighlightColor);
							writer.OxFCC("\" width=\"1\"></td>");
						}
						if (barBorderSize >= 1) {
							writer.OxFCC("<td bgcolor=\"");
							writer.OxD6C(barInnerShadowColor);
							writer.OxFCC("\" width=\"1\"></td><td bgcolor=\"");
							writer.OxD6C(barInnerShadowColor);
							writer.OxFCC("\" width=\"100%\"></td><td bgcolor=\"");
							writer.OxD6C(barInnerShadowColor);
							writer.OxFCC("\" width=\"1\"></td>");
						}
						if (barBorderSize == 2) {
							writer.OxFCC("<td bgcolor=\"");
							writer.OxD6C(barOuterShadowColor);
							writer.OxFCC("\" width=\"1\"></td></tr><tr><td bgcolor=\"");
							writer.OxD6C(barOuterShadowColor);
							writer.OxFCC("\" width=\"100%\" colspan=\"5\"></td>");
						}
						writer.OxFCC("</tr>");
					}
					writer.OxFCC("</table>");
				}
				if (displayMode == DisplayModeConstants.Vertical) {
					if (barBorderSize == 1) {
						barInnerShadowColor = barOuterShadowColor;
						barInnerHighlightColor = barOuterHighlightColor;
					}
					writer.OxFCC("<table width=\"100%\" border=\"0\" cellpadding=\"0\" cellspacing=\"0\">");
					if (barBorderSize > 0) {
						writer.OxFCC("<tr>");
						if (barBorderSize == 2) {
							writer.OxFCC("<td bgcolor=\"");
							writer.OxD6C(barOuterHighlightColor);
							writer.OxFCC("\" width=\"1\"></td><td bgcolor=\"");
							writer.OxD6C(barOuterHighlightColor);
							writer.OxFCC("\" colspan=\"3\" width=\"100%\"></td><td bgcolor=\"");
							writer.OxD6C(barOuterShadowColor);
							writer.OxFCC("\" width=\"1\"></td></tr><tr><td bgcolor=\"");
							writer.OxD6C(barOuterHighlightColor);
							writer.OxFCC("\" width=\"1\"></td>");
						}
						if (barBorderSize >= 1) {
							writer.OxFCC("<td bgcolor=\"");
							writer.OxD6C(barInnerHighlightColor);
							writer.OxFCC("\" width=\"1\"></td><td bgcolor=\"");
							writer.OxD6C(barInnerHighlightColor);
							writer.OxFCC("\" width=\"100%\"></td><td bgcolor=\"");
							writer.OxD6C(barInnerShadowColor);
							writer.OxFCC("\" width=\"1\"></td>");
						}
						if (barBorderSize == 2) {
							writer.OxFCC("<td bgcolor=\"");
							writer.OxD6C(barOuterShadowColor);
							writer.OxFCC("\" width=\"1\"></td>");
						}
						writer.OxFCC("</tr>");
					}
					writer.OxFCC("<tr>");
					if (barBorderSize == 2) {
						writer.OxFCC("<td bgcolor=\"");
						writer.OxD6C(barOuterHighlightColor);
						writer.OxFCC("\" width=\"1\"></td>");
					}
					if (barBorderSize >= 1) {
						writer.OxFCC("<td bgcolor=\"");
						writer.OxD6C(barInnerHighlightColor);
						writer.OxFCC("\" width=\"1\"></td>");
					}
					writer.OxFCC("<td bgcolor=\"");
					writer.OxD6C(barBackgroundColor);
					writer.OxFCC("\" width=\"100%\"><table width=\"100%\" cellpadding=\"0\" cellspacing=\"0\" border=\"0\">");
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
						string groupKey = group.OxF5A();
						if (groupKey == null) {
							return;
						}
						string icon = null;
						if (!enabled && !Ox2C5.Ox949(disabledIconImage)) {
							icon = disabledIconImage;
						}
						else {
							icon = iconImage;
						}
						if (showMenuBarItem) {
							writer.OxFCC("<tr><td width=\"100%\">&nbsp;&nbsp;<a href=\"");
							if (enabled) {
								writer.OxFCC(downLevelUrl);
							}
							else {
								writer.OxFCC("#");
							}
							writer.OxFCC("\"><font color=\"");
							if (enabled) {
								writer.OxD6C(buttonColor);
							}
							else {
								writer.OxD6C(disabledTextColor);
							}
							writer.OxFCC("\" face=\"");
							writer.OxFCC(buttonFamily);
							writer.OxFCC("\">");
							if (!Ox2C5.Ox949(icon)) {
								writer.OxFCC("<span");
								if (iconPaddingRight > 0) {
									writer.OxFCC(" style=\"margin-right:");
									writer.Ox1DC(iconPaddingRight);
									writer.OxFCC("px\"");
								}
								writer.OxFCC("><img src=\"");
								writer.OxFCC(imagePath);
								writer.OxFCC(icon);
								writer.OxFCC("\" alt=\"\" border=\"0\"");
								if (iconHeight > 0) {
									writer.OxFCC(" height=\"");
									writer.Ox1DC(iconHeight);
									writer.OxFCC("\"");
								}
								if (iconWidth > 0) {
									writer.OxFCC(" width=\"");
									writer.Ox1DC(iconWidth);
									writer.OxFCC("\"");
								}
								writer.OxFCC("></span>");
							}
							if (Ox2C5.Ox949(caption)) {
								writer.OxFCC("X");
							}
							else if (caption[0] != '[') {
								writer.OxFCC(caption);
							}
							writer.OxFCC("</font></a>&nbsp;&nbsp;</td></tr>");
						}
					}
					writer.OxFCC("</table></td>");
					if (barBorderSize >= 1) {
						writer.OxFCC("<td bgcolor=\"");
						writer.OxD6C(barInnerShadowColor);
						writer.OxFCC("\" width=\"1\"></td>");
					}
					if (barBorderSize == 2) {
						writer.OxFCC("<td bgcolor=\"");
						writer.OxD6C(barOuterShadowColor);
						writer.OxFCC("\" width=\"1\"></td>");
					}
					writer.OxFCC("</tr>");
					if (barBorderSize > 0) {
						writer.OxFCC("<tr>");
						if (barBorderSize == 2) {
							writer.OxFCC("<td bgcolor=\"");
							writer.OxD6C(barOuterHighlightColor);
							writer.OxFCC("\" width=\"1\"></td>");
						}
						if (barBorderSize >= 1) {
							writer.OxFCC("<td bgcolor=\"");
							writer.OxD6C(barInnerShadowColor);
							writer.OxFCC("\" width=\"1\"></td><td bgcolor=\"");
							writer.OxD6C(barInnerShadowColor);
							writer.OxFCC("\" width=\"100%\"></td><td bgcolor=\"");
							writer.OxD6C(barInnerShadowColor);
							writer.OxFCC("\" width=\"1\"></td>");
						}
						if (barBorderSize == 2) {
							writer.OxFCC("<td bgcolor=\"");
							writer.OxD6C(barOuterShadowColor);
							writer.OxFCC("\" width=\"1\"></td></tr><tr><td bgcolor=\"");
							writer.OxD6C(barOuterShadowColor);
							writer.OxFCC("\" width=\"100%\" colspan=\"5\"></td>");
						}
						writer.OxFCC("</tr>");
					}
					writer.OxFCC("</table>");
				}
			}
			if (generate == GenerateConstants.ModernDHTML) {
				// The dock strip exists only for a horizontal bar with docking on. The script
				// looks it up by id "JI" when showing drop targets.
				if (displayMode == DisplayModeConstants.Horizontal) {
					if (absoluteDockEnabled) {
						writer.OxFCC("<div class=\"");
						writer.OxD61("DockSpace\" id=\"");
						writer.OxD61("JI\"></div>");
					}
				}
				if (displayMode == DisplayModeConstants.Horizontal || displayMode == DisplayModeConstants.Vertical) {
					writer.OxFCC("<div class=\"");
					writer.OxD61("MenuBar\" id=\"");
					writer.OxD61("SI\"><div class=\"");
					writer.OxD61("MenuBarBorder\">");
				}
				if (displayMode == DisplayModeConstants.Horizontal) {
					if (absoluteDragEnabled) {
						writer.OxFCC("<div class=\"");
						writer.OxD61("Handle\" onmousedown=\"iswmUC(");
						writer.OxD61("NX,event);\"><div class=\"");
						writer.OxD61("HandleBorder\">&nbsp;</div></div>");
					}
				}
				if (displayMode == DisplayModeConstants.Horizontal || displayMode == DisplayModeConstants.Vertical) {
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
						string onMenuBarClick = null;
						if (!menu.OxE2B()) {
							onMenuBarClick = group.OnMenuBarClick;
						}
						else {
							onMenuBarClick = "";
						}
						bool showMenuBarItem = group.ShowMenuBarItem;
						string groupKey = group.OxF5A();
						if (groupKey == null) {
							return;
						}
						string icon = null;
						if (!enabled && !Ox2C5.Ox949(disabledIconImage)) {
							icon = disabledIconImage;
						}
						else {
							icon = iconImage;
						}
						if (showMenuBarItem) {
							Items groupItems = group.Items;
							int groupItemCount = groupItems.Count;
							writer.OxFCC("<div class=\"");
							writer.OxD61("ButtonBorder\" id=\"");
							writer.OxD61("XC");
							writer.OxFCC(groupKey);
							writer.OxFCC("\" onmouseover=\"iswmPW(");
							writer.OxD61("NX,this,'");
							writer.OxFCC(groupKey);
							writer.OxFCC("'");
							// The 0 or 1 tells the script whether the group has items. With 0 the
							// button acts as a plain button and opens no popup.
							if (groupItemCount == 0) {
								writer.OxFCC(",0");
							}
							else {
								writer.OxFCC(",1");
							}
							writer.OxFCC(");\" onmouseout=\"iswmFZ(");
							writer.OxD61("NX,this");
							if (groupItemCount == 0) {
								writer.OxFCC(",0");
							}
							else {
								writer.OxFCC(",1");
							}
							writer.OxFCC(");\"");
							// Only the event name changes. The output is either
							// onmousedown="iswmBF(...)", or onmousedown="iswmUO(...)" followed by
							// onclick="iswmBF(...)". The shared remainder begins on the next
							// written line.
							if (clickOnMouseDown) {
								writer.OxFCC(" onmousedown");
							}
							else {
								writer.OxFCC(" onmousedown=\"iswmUO(");
								writer.OxD61("NX,this);\" onclick");
							}
							writer.OxFCC("=\"iswmBF(");
							writer.OxD61("NX,this,'");
							writer.OxFCC(groupKey);
							writer.OxFCC("'");
							if (groupItemCount == 0) {
								writer.OxFCC(",0");
							}
							else {
								writer.OxFCC(",1");
							}
							if (!Ox2C5.Ox949(onMenuBarClick)) {
								writer.OxFCC(",'");
								writer.Ox162(onMenuBarClick);
								writer.OxFCC("'");
							}
							else {
								writer.OxFCC(",0");
							}
							writer.OxFCC(");");
							if (!Ox2C5.Ox949(caption) && caption[0] == '[') {
								writer.OxFCC("\" style=\"line-height:0px;");
							}
							writer.OxFCC("\"><div class=\"");
							if (enabled) {
								writer.OxD61("EnabledButton");
							}
							else {
								writer.OxD61("DisabledButton");
							}
							writer.OxFCC("\">");
							if (!Ox2C5.Ox949(icon)) {
								writer.OxFCC("<div class=\"");
								writer.OxD61("ButtonIcon\"");
								if (!Ox2C5.Ox949(iconImage) && !Ox2C5.Ox949(disabledIconImage)) {
									writer.OxFCC(" data-iswmme=\"");
									writer.OxFCC(imagePath);
									writer.OxFCC(iconImage);
									writer.OxFCC("\" data-iswmtx=\"");
									writer.OxFCC(imagePath);
									writer.OxFCC(disabledIconImage);
									writer.OxFCC("\"");
								}
								writer.OxFCC(" style=\"background-image:");
								writer.Ox709(imagePath, icon);
								writer.OxFCC(";");
								if (iconHeight > 0) {
									writer.OxFCC("height:");
									writer.Ox1DC(iconHeight);
									writer.OxFCC("px;");
								}
								if (iconPaddingRight > 0) {
									writer.OxFCC("margin-right:");
									writer.Ox1DC(iconPaddingRight);
									writer.OxFCC("px;");
								}
								if (iconWidth > 0) {
									writer.OxFCC("width:");
									writer.Ox1DC(iconWidth);
									writer.OxFCC("px;");
								}
								// The tooltip closes the style attribute and opens a title
								// attribute; the closing quote written after it ends whichever is
								// open.
								if (!Ox2C5.Ox949(iconToolTip)) {
									writer.OxFCC("\" title=\"");
									writer.OxFCC(iconToolTip);
								}
								writer.OxFCC("\"></div>");
							}
							if (Ox2C5.Ox949(caption)) {
								writer.OxFCC("X</div>");
							}
							else if (caption[0] != '[') {
								writer.OxFCC(caption);
								writer.OxFCC("</div>");
								// The popup arrow on a bar button is drawn only in a vertical bar
								// and only for groups with items.
								if (displayMode == DisplayModeConstants.Vertical && groupItemCount > 0) {
									writer.OxFCC("<div class=\"");
									writer.OxD61("PopupIcon\"></div>");
								}
							}
							else {
								writer.OxFCC("</div>");
							}
							writer.OxFCC("</div>");
						}
					}
				}
				if (displayMode == DisplayModeConstants.Horizontal || displayMode == DisplayModeConstants.Vertical) {
					writer.OxFCC("</div></div>");
				}
			}
			// Both counters start at 1. The script reads a value of 0 in the group slot of iswmFA
			// as meaning no sub-group, so numbering must never use 0.
			int groupNumber = 1;
			int level = 1;
			for (int groupIndex = 0; groupIndex < groupCount; groupIndex++) {
				Group group = groups[groupIndex];
				WritePopup(menu, group, generate,
					writer, ref groupNumber, ref level);
			}
			writer.OxFCC("</div>");
			if (generate == GenerateConstants.ModernDHTML) {
				// Under the same condition that blanks item handlers, the script is told to skip
				// running user handler strings.
				bool suppressHandlers;
				if (menu.OxE2B() && !menu.Ox2BF()) {
					suppressHandlers = true;
				}
				else {
					suppressHandlers = false;
				}
				writer.OxFCC("<div id=\"");
				// Settings are written as JSON with entity-encoded quotes inside a hidden div. The
				// script decodes &gt;, &lt;, &quot; and &amp; before JSON.parse. Keys are written
				// only when they differ from the fallbacks that the script fills in for missing
				// keys (350, 999, "#d4d0c8" and the others). Any default changed here must also
				// change in the script, or the two will disagree.
				writer.OxD61("BH\" style=\"display:none;\">{&quot;iswmDT&quot;:");
				writer.Ox1DC((int) docType);
				if (accessorKeyCode != 0) {
					writer.OxFCC(",&quot;iswmXT&quot;:");
					writer.Ox1DC(accessorKeyCode);
				}
				if (accessorModifier != AccessorModifierConstants.None) {
					writer.OxFCC(",&quot;iswmXD&quot;:");
					writer.Ox1DC((int) accessorModifier);
				}
				// An empty color still counts as different from the default and is written out.
				// Only an exact match with the default, ignoring case, is left out.
				if (Ox2C5.Ox949(backgroundColor) || backgroundColor.ToLower() != "#d4d0c8") {
					writer.OxFCC(",&quot;iswmEA&quot;:&quot;");
					writer.Ox8C5(backgroundColor);
					writer.OxFCC("&quot;");
				}
				if (borderSize != 2) {
					writer.OxFCC(",&quot;iswmSW&quot;:");
					writer.Ox1DC(borderSize);
				}
				if (Ox2C5.Ox949(buttonColor) || buttonColor.ToLower() != "#000000") {
					writer.OxFCC(",&quot;iswmQL&quot;:&quot;");
					writer.Ox8C5(buttonColor);
					writer.OxFCC("&quot;");
				}
				// The value compared here is the already reduced padding, and the script falls
				// back to 6 when the key is absent. Change this 6 together with the fallback in
				// the script.
				if (buttonPaddingLeft != 6) {
					writer.OxFCC(",&quot;iswmII&quot;:");
					writer.Ox1DC(buttonPaddingLeft);
				}
				if (buttonPaddingRight != 6) {
					writer.OxFCC(",&quot;iswmAU&quot;:");
					writer.Ox1DC(buttonPaddingRight);
				}
				if (effect != EffectConstants.None) {
					writer.OxFCC(",&quot;iswmFF&quot;:");
					writer.Ox1DC((int) effect);
				}
				if (!Ox2C5.Ox949(groupSelected)) {
					writer.OxFCC(",&quot;iswmGT&quot;:&quot;");
					writer.Ox8C5(groupSelected);
					writer.OxFCC("&quot;");
				}
				if (!hideOnMouseOut) {
					writer.OxFCC(",&quot;iswmSY&quot;:");
					writer.Ox0B1(hideOnMouseOut);
				}
				if (hideTimer != 350) {
					writer.OxFCC(",&quot;iswmZX&quot;:");
					writer.Ox1DC(hideTimer);
				}
				if (insertHandlers) {
					writer.OxFCC(",&quot;iswmPR&quot;:");
					writer.Ox0B1(insertHandlers);
				}
				if (Ox2C5.Ox949(itemColor) || itemColor.ToLower() != "#000000") {
					writer.OxFCC(",&quot;iswmPJ&quot;:&quot;");
					writer.Ox8C5(itemColor);
					writer.OxFCC("&quot;");
				}
				if (!Ox2C5.Ox949(localImagePath)) {
					writer.OxFCC(",&quot;iswmUH&quot;:&quot;");
					writer.Ox8C5(localImagePath);
					writer.OxFCC("&quot;");
				}
				if (!absoluteDragEnabled) {
					writer.OxFCC(",&quot;iswmDI&quot;:");
					writer.Ox0B1(absoluteDragEnabled);
				}
				if (!absoluteDockEnabled) {
					writer.OxFCC(",&quot;iswmIG&quot;:");
					writer.Ox0B1(absoluteDockEnabled);
				}
				if (!absoluteDockPaddingAdjust) {
					writer.OxFCC(",&quot;iswmKQ&quot;:");
					writer.Ox0B1(absoluteDockPaddingAdjust);
				}
				if (absoluteDockState != AbsoluteDockStateConstants.UnDocked) {
					writer.OxFCC(",&quot;iswmAE&quot;:");
					writer.Ox1DC((int) absoluteDockState);
				}
				if (absoluteLeft != 10) {
					writer.OxFCC(",&quot;iswmEG&quot;:");
					writer.Ox1DC(absoluteLeft);
				}
				if (absoluteTop != 10) {
					writer.OxFCC(",&quot;iswmJN&quot;:");
					writer.Ox1DC(absoluteTop);
				}
				if (Ox2C5.Ox949(barBackgroundColor) || barBackgroundColor.ToLower() != "#d4d0c8") {
					writer.OxFCC(",&quot;iswmIY&quot;:&quot;");
					writer.Ox8C5(barBackgroundColor);
					writer.OxFCC("&quot;");
				}
				if (displayMode != DisplayModeConstants.Horizontal) {
					writer.OxFCC(",&quot;iswmEK&quot;:");
					writer.Ox1DC((int) displayMode);
				}
				if (displayStyle != DisplayStyleConstants.Normal) {
					writer.OxFCC(",&quot;iswmJJ&quot;:");
					writer.Ox1DC((int) displayStyle);
				}
				if (Ox2C5.Ox949(hoverColor) || hoverColor.ToLower() != "#d4d0c8") {
					writer.OxFCC(",&quot;iswmOZ&quot;:&quot;");
					writer.Ox8C5(hoverColor);
					writer.OxFCC("&quot;");
				}
				if (Ox2C5.Ox949(hoverHighlightColor) || hoverHighlightColor.ToLower() != "#ffffff") {
					writer.OxFCC(",&quot;iswmPS&quot;:&quot;");
					writer.Ox8C5(hoverHighlightColor);
					writer.OxFCC("&quot;");
				}
				if (Ox2C5.Ox949(hoverShadowColor) || hoverShadowColor.ToLower() != "#808080") {
					writer.OxFCC(",&quot;iswmEC&quot;:&quot;");
					writer.Ox8C5(hoverShadowColor);
					writer.OxFCC("&quot;");
				}
				if (Ox2C5.Ox949(hoverTextColor) || hoverTextColor.ToLower() != "#000000") {
					writer.OxFCC(",&quot;iswmUU&quot;:&quot;");
					writer.Ox8C5(hoverTextColor);
					writer.OxFCC("&quot;");
				}
				if (!Ox2C5.Ox949(onDragEnd)) {
					writer.OxFCC(",&quot;iswmRC&quot;:&quot;");
					writer.Ox8C5(onDragEnd);
					writer.OxFCC("&quot;");
				}
				if (!Ox2C5.Ox949(onDock)) {
					writer.OxFCC(",&quot;iswmTH&quot;:&quot;");
					writer.Ox8C5(onDock);
					writer.OxFCC("&quot;");
				}
				if (!Ox2C5.Ox949(onUnDock)) {
					writer.OxFCC(",&quot;iswmYV&quot;:&quot;");
					writer.Ox8C5(onUnDock);
					writer.OxFCC("&quot;");
				}
				if (Ox2C5.Ox949(barSelectedColor) || barSelectedColor.ToLower() != "#d4d0c8") {
					writer.OxFCC(",&quot;iswmQD&quot;:&quot;");
					writer.Ox8C5(barSelectedColor);
					writer.OxFCC("&quot;");
				}
				if (Ox2C5.Ox949(barSelectedHighlightColor) || barSelectedHighlightColor.ToLower() != "#808080") {
					writer.OxFCC(",&quot;iswmXU&quot;:&quot;");
					writer.Ox8C5(barSelectedHighlightColor);
					writer.OxFCC("&quot;");
				}
				if (Ox2C5.Ox949(barSelectedShadowColor) || barSelectedShadowColor.ToLower() != "#ffffff") {
					writer.OxFCC(",&quot;iswmYK&quot;:&quot;");
					writer.Ox8C5(barSelectedShadowColor);
					writer.OxFCC("&quot;");
				}
				if (Ox2C5.Ox949(barSelectedTextColor) || barSelectedTextColor.ToLower() != "#000000") {
					writer.OxFCC(",&quot;iswmUT&quot;:&quot;");
					writer.Ox8C5(barSelectedTextColor);
					writer.OxFCC("&quot;");
				}
				if (!shiftWhenSelected) {
					writer.OxFCC(",&quot;iswmNA&quot;:");
					writer.Ox0B1(shiftWhenSelected);
				}
				if (showOnMouseOver) {
					writer.OxFCC(",&quot;iswmPK&quot;:");
					writer.Ox0B1(showOnMouseOver);
				}
				if (!Ox2C5.Ox949(onHide)) {
					writer.OxFCC(",&quot;iswmWU&quot;:&quot;");
					writer.Ox8C5(onHide);
					writer.OxFCC("&quot;");
				}
				if (!Ox2C5.Ox949(onShow)) {
					writer.OxFCC(",&quot;iswmUG&quot;:&quot;");
					writer.Ox8C5(onShow);
					writer.OxFCC("&quot;");
				}
				if (popupMode != PopupModeConstants.Vertical) {
					writer.OxFCC(",&quot;iswmVG&quot;:");
					writer.Ox1DC((int) popupMode);
				}
				if (Ox2C5.Ox949(selectedColor) || selectedColor.ToLower() != "#0a246a") {
					writer.OxFCC(",&quot;iswmIR&quot;:&quot;");
					writer.Ox8C5(selectedColor);
					writer.OxFCC("&quot;");
				}
				if (!Ox2C5.Ox949(selectedBackgroundImage)) {
					writer.OxFCC(",&quot;iswmLC&quot;:&quot;");
					writer.Ox8C5(selectedBackgroundImage);
					writer.OxFCC("&quot;");
				}
				if (!Ox2C5.Ox949(selectedHighlightColor)) {
					writer.OxFCC(",&quot;iswmGI&quot;:&quot;");
					writer.Ox8C5(selectedHighlightColor);
					writer.OxFCC("&quot;");
				}
				if (!Ox2C5.Ox949(selectedShadowColor)) {
					writer.OxFCC(",&quot;iswmBV&quot;:&quot;");
					writer.Ox8C5(selectedShadowColor);
					writer.OxFCC("&quot;");
				}
				if (Ox2C5.Ox949(selectedTextColor) || selectedTextColor.ToLower() != "#ffffff") {
					writer.OxFCC(",&quot;iswmNM&quot;:&quot;");
					writer.Ox8C5(selectedTextColor);
					writer.OxFCC("&quot;");
				}
				if (!Ox2C5.Ox949(serverImagePath)) {
					writer.OxFCC(",&quot;iswmZF&quot;:&quot;");
					writer.Ox8C5(serverImagePath);
					writer.OxFCC("&quot;");
				}
				if (scrollEnabled) {
					writer.OxFCC(",&quot;iswmVU&quot;:");
					writer.Ox0B1(scrollEnabled);
				}
				if (suppressHandlers) {
					writer.OxFCC(",&quot;iswmLS&quot;:");
					writer.Ox0B1(suppressHandlers);
				}
				if (showTimer != 350) {
					writer.OxFCC(",&quot;iswmFL&quot;:");
					writer.Ox1DC(showTimer);
				}
				if (zIndex != 999) {
					writer.OxFCC(",&quot;iswmJG&quot;:");
					writer.Ox1DC(zIndex);
				}
				writer.OxFCC("}</div>");
			}
			writer.OxFCC("<script type=\"text/javascript\">");
			// Basic output still defines every public function as an empty stub, so page code that
			// calls them does not fail.
			if (generate == GenerateConstants.Basic) {
				writer.OxFCC("var ");
				writer.OxD61("DetectedBrowser=\"BasicHTML\";function ");
				writer.OxD61("Show(id,srcid, relpos,offsetX,offsetY,absolutepos){}function ");
				writer.OxD61("ShowInFrame(MenuID,x,y){}function ");
				writer.OxD61("Hide(){}function ");
				writer.OxD61("HideNow(){}function ");
				writer.OxD61("Refresh(){}function ");
				writer.OxD61("MenuBarInit(){}function ");
				writer.OxD61("ButtonEnable(id,state){}function ");
				writer.OxD61("ItemEnable(id,state){}");
			}
			if (generate == GenerateConstants.ModernDHTML) {
				writer.OxFCC("var ");
				writer.OxD61("DetectedBrowser=\"ModernDHTML\";var ");
				writer.OxD61("NX=\"");
				writer.OxFCC(prefix);
				// The menu registers itself only if the shared script has been loaded. Setting
				// iswmUN to false stops the shared load and resize listeners from being attached.
				writer.OxFCC("\";if(typeof iswmXK!=\"undefined\"){iswmXK.push(");
				writer.OxD61("NX);");
				if (menu.Ox2BF()) {
					writer.OxFCC("iswmUN=false;");
				}
				writer.OxFCC("}function ");
				writer.OxD61("Show(id,srcid, relpos,offsetX,offsetY,absolutepos){iswmAV(");
				writer.OxD61("NX,id,srcid, relpos,offsetX,offsetY,absolutepos);}function ");
				writer.OxD61("ShowInFrame(MenuID,x,y){iswmID(");
				writer.OxD61("NX,MenuID,x,y);}function ");
				writer.OxD61("Hide(){iswmGS(");
				writer.OxD61("NX);}function ");
				writer.OxD61("HideNow(){iswmJV(");
				writer.OxD61("NX);}function ");
				writer.OxD61("Refresh(){iswmTM(");
				writer.OxD61("NX);}function ");
				writer.OxD61("MenuBarInit(){iswmAC(");
				writer.OxD61("NX,arguments);}function ");
				writer.OxD61("ButtonEnable(id,state){iswmFI(");
				writer.OxD61("NX,id,state);}function ");
				writer.OxD61("ItemEnable(id,state){iswmZN(");
				writer.OxD61("NX,id,state);}");
			}
			writer.OxFCC("</script>\r\n");
			if (!menu.Ox77A()) {
				writer.OxFCC("<!-- End WebMenu -->\r\n");
			}
		}
		
		/// <summary>
		/// Builds a call such as "WM1MenuBarInit()" from a prefix of "WM1". It needs the wrapper
		/// functions written by WriteHtml.
		/// </summary>
		internal static string GetMenuBarInitCall(WebMenu menu) {
			string call = "";
			string prefix = menu.GeneratedPrefix;
			call = call + prefix + "MenuBarInit()";
			return call;
		}
		
		/// <summary>
		/// Same pattern for Refresh, for example "WM1Refresh()".
		/// </summary>
		internal static string GetRefreshCall(WebMenu menu) {
			string call = "";
			string prefix = menu.GeneratedPrefix;
			call = call + prefix + "Refresh()";
			return call;
		}
	}
}
