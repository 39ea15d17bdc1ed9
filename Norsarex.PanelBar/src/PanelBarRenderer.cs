/*
 * Turns a PanelBar control's settings into a style sheet, a shared client script and per-instance
 * markup that ends in a small inline script. All three must agree on names. CSS classes and
 * element ids are written through WritePrefixed, and the script rebuilds the same names by joining
 * the instance prefix, held in the FF variable, with the bare suffix, so renaming a class or an id
 * means changing all three. Server values reach the script through a hidden JSON block, which the
 * script parses on first use and fills with defaults, so each skipped property must equal its
 * script default. The shared script must run before an instance's inline script, or that instance
 * never joins the window handlers. GetShowSectionScript and GetRefreshScript return call strings
 * for the functions that GenerateHtml declares.
 */
using System;
using System.Drawing;
using System.Web;
using System.Web.UI;
using Norsarex;

namespace Norsarex.PanelBar
{
	/// <summary>
	/// Provides methods to generate Cascading Style Sheets and HTML for the server control.
	/// </summary>
	internal class PanelBarRenderer
	{
		/// <summary>
		/// Generates all cascading style sheet classes for the server controls on a page,
		/// and writes these style sheets to the provided, initialized text writer.
		/// </summary>
		internal static void GenerateStyleSheet (PanelBar control, ScriptWriter writer)
		{
			//precalculate values
			string GeneratedPrefix = control.GeneratedPrefix;
			// Every control property is read once into a local. AutoSizeToFrame decides, through
			// the whole sheet, whether fixed pixel widths are written or the layout is left to
			// fill its container.
			bool AutoSizeToFrame = control.AutoSizeToFrame;
			string BackgroundImage = control.BackgroundImage;
			int BorderSize = control.BorderSize;
			string BackgroundColor = control.BackgroundColor;
			string ButtonBackgroundImage = control.ButtonBackgroundImage;
			int ButtonBorderSize = control.ButtonBorderSize;
			string ButtonColor = control.ButtonColor;
			ExpandModeConstants ExpandMode = control.ExpandMode;
			int ButtonHeight = control.ButtonHeight;
			string ButtonInnerHighlightColor = control.ButtonInnerHighlightColor;
			string ButtonInnerShadowColor = control.ButtonInnerShadowColor;
			string ButtonOuterHighlightColor = control.ButtonOuterHighlightColor;
			string ButtonOuterShadowColor = control.ButtonOuterShadowColor;
			int GroupSpacing = control.GroupSpacing;
			string GroupSpacingColor = control.GroupSpacingColor;
			int IconHeight = control.IconHeight;
			IconPositionConstants IconPosition = control.IconPosition;
			int IconWidth = control.IconWidth;
			string InnerHighlightColor = control.InnerHighlightColor;
			string InnerShadowColor = control.InnerShadowColor;
			int ItemSpacing = control.ItemSpacing;
			int Left = control.Left;
			string LocalImagePath = control.LocalImagePath;
			string OuterHighlightColor = control.OuterHighlightColor;
			string OuterShadowColor = control.OuterShadowColor;
			string Position = control.Position;
			string ScrollDownActiveImage = control.ScrollDownActiveImage;
			string ScrollDownDisabledImage = control.ScrollDownDisabledImage;
			string ScrollDownEnabledImage = control.ScrollDownEnabledImage;
			ScrollModeConstants ScrollMode = control.ScrollMode;
			string ScrollUpActiveImage = control.ScrollUpActiveImage;
			string ScrollUpDisabledImage = control.ScrollUpDisabledImage;
			string ScrollUpEnabledImage = control.ScrollUpEnabledImage;
			string SelectedButtonBackgroundImage = control.SelectedButtonBackgroundImage;
			string ServerImagePath = control.ServerImagePath;
			int Top = control.Top;
			// Only the number of the Width unit is read, so the rest of the sheet treats it as
			// whole pixels whatever unit was set.
			int Width = (int) control.Width.Value;
			int ZIndex = control.ZIndex;
			
			string ImagePath = null;
			// Inside the designer, apart from Studio, images come from LocalImagePath; in every
			// other case they come from ServerImagePath. ImagePath stays null when the chosen path
			// is empty, and image names are then written with no path in front.
			if ((control.IsDesignMode () == true) && (control.IsReservedFlag1 () == false))
			{
				if (Ox2C5.IsNullOrEmpty (LocalImagePath) == false)
				{
					ImagePath = LocalImagePath;
				}
			}
			else
			{
				if (Ox2C5.IsNullOrEmpty (ServerImagePath) == false)
				{
					ImagePath = ServerImagePath;
				}
			}
			
			// The hover fonts are read without alignment or padding. Their rules leave those out,
			// so a hovered button or item keeps the alignment and padding of its base rule through
			// the cascade.
			Font ButtonFont = control.ButtonFont;
			string ButtonFontAlignment = ButtonFont.Alignment;
			string ButtonFontColor = ButtonFont.Color;
			string ButtonFontFamily = ButtonFont.Family;
			int ButtonFontPaddingLeft = ButtonFont.PaddingLeft;
			int ButtonFontPaddingRight = ButtonFont.PaddingRight;
			string ButtonFontSize = ButtonFont.Size;
			string ButtonFontStyle = ButtonFont.Style;
			string ButtonFontTextDecoration = ButtonFont.TextDecoration;
			string ButtonFontWeight = ButtonFont.Weight;
			
			Font ButtonHoverFont = control.ButtonHoverFont;
			string ButtonHoverFontColor = ButtonHoverFont.Color;
			string ButtonHoverFontFamily = ButtonHoverFont.Family;
			string ButtonHoverFontSize = ButtonHoverFont.Size;
			string ButtonHoverFontStyle = ButtonHoverFont.Style;
			string ButtonHoverFontTextDecoration = ButtonHoverFont.TextDecoration;
			string ButtonHoverFontWeight = ButtonHoverFont.Weight;
			
			Font ItemFont = control.ItemFont;
			string ItemFontAlignment = ItemFont.Alignment;
			string ItemFontColor = ItemFont.Color;
			string ItemFontFamily = ItemFont.Family;
			int ItemFontPaddingLeft = ItemFont.PaddingLeft;
			int ItemFontPaddingRight = ItemFont.PaddingRight;
			string ItemFontSize = ItemFont.Size;
			string ItemFontStyle = ItemFont.Style;
			string ItemFontTextDecoration = ItemFont.TextDecoration;
			string ItemFontWeight = ItemFont.Weight;
			
			Font ItemHoverFont = control.ItemHoverFont;
			string ItemHoverFontColor = ItemHoverFont.Color;
			string ItemHoverFontFamily = ItemHoverFont.Family;
			string ItemHoverFontSize = ItemHoverFont.Size;
			string ItemHoverFontStyle = ItemHoverFont.Style;
			string ItemHoverFontTextDecoration = ItemHoverFont.TextDecoration;
			string ItemHoverFontWeight = ItemHoverFont.Weight;
			//end precalculate values
			
			int ButtonWidth = Width - 10;
			// ButtonWidth is the content width of the loading box. Its 2px border and 3px padding
			// add 10px across, so Width 200 gives 190 + 10 = 200 overall. Widths under 10 are
			// clamped to 0.
			if (ButtonWidth < 0)
			{
				ButtonWidth = 0;
			}
			
			// The button table sits inside two border layers of the control and two of the button,
			// each 1px wide. With Width 200, BorderSize 2 and ButtonBorderSize 2 this gives 200 -
			// 2 * (2 + 2) = 192. A negative result is clamped to 0.
			int ControlButtonWidth = Width - 2 * (BorderSize + ButtonBorderSize);
			if (ControlButtonWidth < 0)
			{
				ControlButtonWidth = 0;
			}
			
			// A group sits only inside the control's own two border layers. With Width 200 and
			// BorderSize 2 it is 200 - 4 = 196px wide.
			int ControlGroupWidth = Width - 2 * BorderSize;
			if (ControlGroupWidth < 0)
			{
				ControlGroupWidth = 0;
			}
			
			
			//Generate CSS header comment
			writer.Write ("\r\n");
			// Branding only adds or removes comments around the rules, and the rules are the same
			// either way. Studio and the normal product differ only in the header text.
			if (control.IsBrandingHidden () == false)
			{
				if (control.IsReservedFlag1 () == true)
				{
					writer.Write ("/* Norsarex PanelBar Studio - Build ");
					writer.WriteInt (120);
					writer.Write (" - CSS Definitions */\r\n");
				}
				else
				{
					writer.Write ("/* Norsarex PanelBar for ");
					writer.Write ("ASP.NET");
					writer.Write (" - Build ");
					writer.WriteInt (120);
					writer.Write (" - CSS Definitions */\r\n");
				}
			}
			
			// Each rule ends by writing the "." that opens the next selector, so the rules must
			// stay in this order and every rule but the last must end with a trailing ".".
			writer.Write (".");
			//Generate CSS (PanelBar)
			writer.WritePrefixed ("Reset,.");
			// Three selectors share the Reset rule: the wrapper itself, every element inside it,
			// and inputs. The wrapper div carries Reset next to PanelBar.
			writer.WritePrefixed ("Reset *,.");
			// The Reset rule zeroes margin and padding and forces content-box sizing on the
			// control and everything inside it. The fixed pixel widths below count on that,
			// whatever the page's own styles say.
			writer.WritePrefixed ("Reset input{box-sizing:content-box;line-height:normal;margin:0px;max-width:none;padding:0px;}.");
			// font-size:0px gives text placed straight in the wrapper no size. That is why every
			// rule for a visible text part (Loading, Button, Item) sets its own font-size.
			writer.WritePrefixed ("PanelBar{");
			// Without auto-size the wrapper is inline-block and shrinks to its fixed-width
			// content. With auto-size it keeps block layout, and the inner widths below become
			// 100% or are left out.
			if (AutoSizeToFrame == false)
			{
				writer.Write ("display:inline-block;");
			}
			writer.Write ("font-size:0px;left:");
			writer.WriteInt (Left);
			// Position is written as given, so Left and Top take effect only for positioned
			// values. Top is also sent to the script when it is not 0, and follow-scroll uses it
			// as the gap to keep below the page's scroll position.
			writer.Write ("px;-moz-user-select:none;-ms-user-select:none;-webkit-user-select:none;position:");
			writer.Write (Position);
			writer.Write (";top:");
			writer.WriteInt (Top);
			writer.Write ("px;z-index:");
			writer.WriteInt (ZIndex);
			writer.Write (";}");
			
			//Generate CSS (PanelBarLoading)
			writer.Write (".");
			// The loading box borrows the button's colour, outer shadow colour and font, so before
			// the script runs it looks like a single button.
			writer.WritePrefixed ("Loading{background-color:");
			writer.WriteColor (ButtonColor);
			writer.Write (";border-color:");
			writer.WriteColor (ButtonOuterShadowColor);
			writer.Write (";border-style:solid;border-width:2px;color:");
			writer.WriteColor (ButtonFontColor);
			writer.Write (";font-family:");
			writer.Write (ButtonFontFamily);
			writer.Write (";font-size:");
			writer.Write (ButtonFontSize);
			writer.Write (";font-style:");
			writer.Write (ButtonFontStyle);
			writer.Write (";font-weight:");
			writer.Write (ButtonFontWeight);
			writer.Write (";padding:3px;text-align:");
			writer.Write (ButtonFontAlignment);
			writer.Write (";text-decoration:");
			writer.Write (ButtonFontTextDecoration);
			writer.Write (";");
			if (AutoSizeToFrame == false)
			{
				writer.Write ("width:");
				writer.WriteInt (ButtonWidth);
				writer.Write ("px;");
			}
			writer.Write ("}");
			
			//Generate CSS (PanelBarOuterBorder)
			writer.Write (".");
			// The outer layer puts the shadow colour on top and left and the highlight on right
			// and bottom. The button borders below put their highlight and shadow on the opposite
			// sides.
			writer.WritePrefixed ("OuterBorder{border-top-color:");
			writer.WriteColor (OuterShadowColor);
			writer.Write (";border-right-color:");
			writer.WriteColor (OuterHighlightColor);
			writer.Write (";border-bottom-color:");
			writer.WriteColor (OuterHighlightColor);
			writer.Write (";border-left-color:");
			writer.WriteColor (OuterShadowColor);
			writer.Write (";border-style:solid;border-width:");
			// The outer layer shows 1px only when BorderSize is at least 1, and the inner layer
			// only when it is at least 2. Larger sizes still give 1px per layer, which matches the
			// width sums above.
			if (BorderSize < 1)
			{
				writer.Write ("0");
			}
			else
			{
				writer.Write ("1");
			}
			// The outer border starts hidden. The script shows it and hides the loading box once
			// it first expands a section.
			writer.Write ("px;display:none;}");
			
			//Generate CSS (PanelBarInnerBorder)
			writer.Write (".");
			// The inner layer has its own colour pair but splits the sides the same way as the
			// outer layer.
			writer.WritePrefixed ("InnerBorder{border-top-color:");
			writer.WriteColor (InnerShadowColor);
			writer.Write (";border-right-color:");
			writer.WriteColor (InnerHighlightColor);
			writer.Write (";border-bottom-color:");
			writer.WriteColor (InnerHighlightColor);
			writer.Write (";border-left-color:");
			writer.WriteColor (InnerShadowColor);
			writer.Write (";border-style:solid;border-width:");
			// With BorderSize 1 only the outer layer shows, which matches the width sum 200 - 2 *
			// 1 = 198 for Width 200.
			if (BorderSize < 2)
			{
				writer.Write ("0");
			}
			else
			{
				writer.Write ("1");
			}
			writer.Write ("px;}");
			
			//Generate CSS (PanelBarButtonOuterBorder)
			writer.Write (".");
			writer.WritePrefixed ("ButtonOuterBorder{border-top-color:");
			writer.WriteColor (ButtonOuterHighlightColor);
			writer.Write (";border-right-color:");
			writer.WriteColor (ButtonOuterShadowColor);
			writer.Write (";border-bottom-color:");
			writer.WriteColor (ButtonOuterShadowColor);
			writer.Write (";border-left-color:");
			writer.WriteColor (ButtonOuterHighlightColor);
			writer.Write (";border-style:solid;border-width:");
			// Button borders follow the same rule: the outer layer needs ButtonBorderSize of at
			// least 1, the inner layer at least 2.
			if (ButtonBorderSize < 1)
			{
				writer.Write ("0");
			}
			else
			{
				writer.Write ("1");
			}
			writer.Write ("px;}");
			
			//Generate CSS (PanelBarButtonInnerBorder)
			writer.Write (".");
			writer.WritePrefixed ("ButtonInnerBorder{border-top-color:");
			writer.WriteColor (ButtonInnerHighlightColor);
			writer.Write (";border-right-color:");
			writer.WriteColor (ButtonInnerShadowColor);
			writer.Write (";border-bottom-color:");
			writer.WriteColor (ButtonInnerShadowColor);
			writer.Write (";border-left-color:");
			writer.WriteColor (ButtonInnerHighlightColor);
			writer.Write (";border-style:solid;border-width:");
			if (ButtonBorderSize < 2)
			{
				writer.Write ("0");
			}
			else
			{
				writer.Write ("1");
			}
			writer.Write ("px;}");
			
			//Generate CSS (PanelBarButtonContainer)
			writer.Write (".");
			// Each button sits in a one-cell table, and border-spacing:0px removes the gap around
			// that cell. In fixed mode, with Width 200 and both border sizes at 2, the table is
			// 192px and the button's own two 1px layers add 4px, giving the group width of 196.
			writer.WritePrefixed ("ButtonContainer{background-color:");
			writer.WriteColor (ButtonColor);
			writer.Write (";border:0px;border-spacing:0px;cursor:pointer;width:");
			if (AutoSizeToFrame == true)
			{
				writer.Write ("100%");
			}
			else
			{
				writer.WriteInt (ControlButtonWidth);
				writer.Write ("px");
			}
			writer.Write (";}");
			
			//Generate CSS (PanelBarButton)
			writer.Write (".");
			// The normal button takes its image from ImagePath and its font from ButtonFont.
			// Horizontal padding comes from the font's padding values, and vertical padding stays
			// 0 from the Reset rule.
			writer.WritePrefixed ("Button{background-image:");
			writer.WriteUrl (ImagePath, ButtonBackgroundImage);
			writer.Write (";color:");
			writer.WriteColor (ButtonFontColor);
			writer.Write (";font-family:");
			writer.Write (ButtonFontFamily);
			writer.Write (";font-size:");
			writer.Write (ButtonFontSize);
			writer.Write (";font-style:");
			writer.Write (ButtonFontStyle);
			writer.Write (";font-weight:");
			writer.Write (ButtonFontWeight);
			writer.Write (";");
			// A ButtonHeight of 0 or less writes no height, so the cell grows with its caption or
			// image.
			if (ButtonHeight > 0)
			{
				writer.Write ("height:");
				writer.WriteInt (ButtonHeight);
				writer.Write ("px;");
			}
			writer.Write ("padding-right:");
			writer.WriteInt (ButtonFontPaddingRight);
			writer.Write ("px;padding-left:");
			writer.WriteInt (ButtonFontPaddingLeft);
			writer.Write ("px;text-align:");
			writer.Write (ButtonFontAlignment);
			writer.Write (";text-decoration:");
			writer.Write (ButtonFontTextDecoration);
			writer.Write (";width:100%;}");
			
			//Generate CSS (PanelBarButtonHover)
			writer.Write (".");
			// Hover keeps the same background image and changes only font values. The height is
			// repeated in this rule and in both selected rules, so a change to the height must be
			// made in all four.
			writer.WritePrefixed ("Button:hover{background-image:");
			writer.WriteUrl (ImagePath, ButtonBackgroundImage);
			writer.Write (";color:");
			writer.WriteColor (ButtonHoverFontColor);
			writer.Write (";font-family:");
			writer.Write (ButtonHoverFontFamily);
			writer.Write (";font-size:");
			writer.Write (ButtonHoverFontSize);
			writer.Write (";font-style:");
			writer.Write (ButtonHoverFontStyle);
			writer.Write (";font-weight:");
			writer.Write (ButtonHoverFontWeight);
			writer.Write (";");
			if (ButtonHeight > 0)
			{
				writer.Write ("height:");
				writer.WriteInt (ButtonHeight);
				writer.Write ("px;");
			}
			writer.Write ("text-decoration:");
			writer.Write (ButtonHoverFontTextDecoration);
			writer.Write (";width:100%;}");
			
			//Generate CSS (PanelBarSelectedButton)
			writer.Write (".");
			// The script marks the open section by switching its button cell from Button to
			// SelectedButton. Without a separate image this rule falls back to the normal image,
			// and because it also uses ButtonFont, a selected button then looks like any other.
			writer.WritePrefixed ("SelectedButton{background-image:");
			if (Ox2C5.IsNullOrEmpty (SelectedButtonBackgroundImage) == false)
			{
				writer.WriteUrl (ImagePath, SelectedButtonBackgroundImage);
			}
			else
			{
				writer.WriteUrl (ImagePath, ButtonBackgroundImage);
			}
			writer.Write (";color:");
			writer.WriteColor (ButtonFontColor);
			writer.Write (";font-family:");
			writer.Write (ButtonFontFamily);
			writer.Write (";font-size:");
			writer.Write (ButtonFontSize);
			writer.Write (";font-style:");
			writer.Write (ButtonFontStyle);
			writer.Write (";font-weight:");
			writer.Write (ButtonFontWeight);
			writer.Write (";");
			if (ButtonHeight > 0)
			{
				writer.Write ("height:");
				writer.WriteInt (ButtonHeight);
				writer.Write ("px;");
			}
			writer.Write ("padding-right:");
			writer.WriteInt (ButtonFontPaddingRight);
			writer.Write ("px;padding-left:");
			writer.WriteInt (ButtonFontPaddingLeft);
			writer.Write ("px;text-align:");
			writer.Write (ButtonFontAlignment);
			writer.Write (";text-decoration:");
			writer.Write (ButtonFontTextDecoration);
			writer.Write (";width:100%;}");
			
			//Generate CSS (PanelBarSelectedButtonHover)
			writer.Write (".");
			// Hovering a selected button uses the hover font, the same as an ordinary button.
			writer.WritePrefixed ("SelectedButton:hover{background-image:");
			if (Ox2C5.IsNullOrEmpty (SelectedButtonBackgroundImage) == false)
			{
				writer.WriteUrl (ImagePath, SelectedButtonBackgroundImage);
			}
			else
			{
				writer.WriteUrl (ImagePath, ButtonBackgroundImage);
			}
			writer.Write (";color:");
			writer.WriteColor (ButtonHoverFontColor);
			writer.Write (";font-family:");
			writer.Write (ButtonHoverFontFamily);
			writer.Write (";font-size:");
			writer.Write (ButtonHoverFontSize);
			writer.Write (";font-style:");
			writer.Write (ButtonHoverFontStyle);
			writer.Write (";font-weight:");
			writer.Write (ButtonHoverFontWeight);
			writer.Write (";");
			if (ButtonHeight > 0)
			{
				writer.Write ("height:");
				writer.WriteInt (ButtonHeight);
				writer.Write ("px;");
			}
			writer.Write ("text-decoration:");
			writer.Write (ButtonHoverFontTextDecoration);
			writer.Write (";width:100%;}");
			
			//Generate CSS (PanelBarGroup)
			writer.Write(".");
			// Groups start hidden, and the script shows one by setting display on its container.
			// overflow:hidden keeps the items inside while the script animates the container's
			// height.
			writer.WritePrefixed("Group{background-color:");
			writer.WriteColor(BackgroundColor);
			writer.Write(";background-image:");
			writer.WriteUrl(ImagePath, BackgroundImage);
			writer.Write(";display:none;overflow:hidden;");
			if (AutoSizeToFrame == false)
			{
				writer.Write ("width:");
				writer.WriteInt (ControlGroupWidth);
				writer.Write ("px;");
			}
			writer.Write ("}");
			
			//Generate CSS (PanelBarGroupSpacing)
			writer.Write (".");
			// A GroupSpacing of 0 or less hides the spacer divs that the markup writes between
			// groups. Any larger value turns each spacer into a solid bar of GroupSpacingColor at
			// that height.
			writer.WritePrefixed ("GroupSpacing{ ");
			if (GroupSpacing > 0)
			{
				writer.Write ("background-color:");
				writer.WriteColor (GroupSpacingColor);
				writer.Write (";font-size:0px;height:");
				writer.WriteInt (GroupSpacing);
				writer.Write ("px;");
			}
			else
			{
				writer.Write ("display:none;");
			}
			writer.Write ("}");
			
			//Generate CSS (PanelBarItems)
			writer.Write(".");
			writer.WritePrefixed("Items{");
			// Only the calculated-height mode lays out items absolutely inside a fixed-height
			// area. BrowserScrollBar lets the browser scroll there; the other modes clip, and the
			// script scrolls by moving the element and changing its clip rectangle.
			if (ExpandMode == ExpandModeConstants.SingleGroupCalculatedHeight)
			{
				writer.Write ("display:none;overflow:");
				if (ScrollMode == ScrollModeConstants.BrowserScrollBar)
				{
					writer.Write ("auto");
				}
				else
				{
					writer.Write ("hidden");
				}
				writer.Write (";position:absolute;");
			}
			// In the other modes the Items rule is empty, and items flow normally inside their
			// group.
			writer.Write ("}");
			
			//Generate CSS (PanelBarItem)
			writer.Write(".");
			// Item holds font and layout only. Text colour and decoration sit on ItemText, which
			// the markup puts on the caption's link.
			writer.WritePrefixed("Item{font-family:");
			writer.Write(ItemFontFamily);
			writer.Write(";font-size:");
			writer.Write(ItemFontSize);
			writer.Write(";font-style:");
			writer.Write(ItemFontStyle);
			writer.Write(";font-weight:");
			writer.Write(ItemFontWeight);
			writer.Write(";padding-right:");
			writer.WriteInt(ItemFontPaddingRight);
			writer.Write("px;padding-left:");
			writer.WriteInt(ItemFontPaddingLeft);
			writer.Write("px;text-align:");
			writer.Write(ItemFontAlignment);
			writer.Write(";}");
			
			//Generate CSS (PanelBarItemSpacing)
			writer.Write (".");
			writer.WritePrefixed ("ItemSpacing{");
			// Spacing works as it does for groups: 0 or less hides the spacer divs around items
			// instead of giving them zero height.
			if (ItemSpacing > 0)
			{
				writer.Write ("font-size:0px;height:");
				writer.WriteInt (ItemSpacing);
				writer.Write ("px;");
			}
			else
			{
				writer.Write ("display:none;");
			}
			writer.Write ("}");
			
			//Generate CSS (PanelBarItemText)
			writer.Write (".");
			writer.WritePrefixed ("ItemText{color:");
			writer.WriteColor (ItemFontColor);
			writer.Write (";text-decoration:");
			writer.Write (ItemFontTextDecoration);
			writer.Write (";}");
			
			//Generate CSS (PanelBarItemTextHover)
			writer.Write (".");
			// Hover also changes the font family, size, style and weight. A hover font of a
			// different size can therefore change the item's height while the pointer is over it.
			writer.WritePrefixed ("ItemText:hover{color:");
			writer.WriteColor (ItemHoverFontColor);
			writer.Write (";font-family:");
			writer.Write (ItemHoverFontFamily);
			writer.Write (";font-size:");
			writer.Write (ItemHoverFontSize);
			writer.Write (";font-style:");
			writer.Write (ItemHoverFontStyle);
			writer.Write (";font-weight:");
			writer.Write (ItemHoverFontWeight);
			writer.Write (";text-decoration:");
			writer.Write (ItemHoverFontTextDecoration);
			writer.Write (";}");
			
			//Generate CSS (PanelBarItemIcon)
			writer.Write (".");
			writer.WritePrefixed ("ItemIcon{border:0px;height:");
			writer.WriteInt (IconHeight);
			writer.Write ("px;");
			// Above and Below match neither branch, so stacked icons get no side margin and keep
			// the default vertical alignment.
			if (IconPosition == IconPositionConstants.Right)
			{
				writer.Write ("margin-left:5px;vertical-align:middle;");
			}
			else if (IconPosition == IconPositionConstants.Left)
			{
				writer.Write ("margin-right:5px;vertical-align:middle;");
			}
			writer.Write ("width:");
			writer.WriteInt (IconWidth);
			writer.Write ("px;}");
			
			//Generate CSS (PanelBarCollapse)
			writer.Write (".");
			// Collapse wraps images in their own block. A line-height of 0 keeps that block as
			// tall as the image, with no extra line space.
			writer.WritePrefixed ("Collapse{line-height:0px;}");
			
			//Generate CSS (PanelBarScrollDownActiveImage)
			writer.Write(".");
			writer.WritePrefixed("ScrollDownActiveImage{background-image:");
			// With the browser's scroll bar no arrow images are drawn. The arrows stay at 16x16,
			// because the script places them 16px in from the right and bottom edges of the item
			// area.
			if (ScrollMode == ScrollModeConstants.BrowserScrollBar)
			{
				writer.Write ("none");
			}
			else
			{
				if (Ox2C5.IsNullOrEmpty(ScrollDownActiveImage) == false)
				{
					writer.WriteUrl(ImagePath, ScrollDownActiveImage);
				}
				else
				{
					// When no image is set, a built-in inline image is used. The path argument
					// holds the data URL scheme, so the string is written as an inline URL and not
					// as a file under ImagePath.
					writer.WriteUrl("data:image/gif;base64,", "R0lGODlhEAAQALMAAAAAAICAgNTQyAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAACwAAAAAEAAQAAAEKjDISasUOGt9t8fdt4ViRpbCWZJA6wJmsL1w7LmjfHuq2H8/ng4FshgnEQA7");
				}
			}
			// Every arrow rule starts hidden. The script shows the pair only when the open
			// section's items are taller than the room available, and hides them again on every
			// section switch.
			writer.Write (";display:none;height:16px;position:absolute;width:16px;}");
			
			//Generate CSS (PanelBarScrollDownDisabledImage)
			writer.Write (".");
			// Each arrow has three looks: active, disabled and enabled. The script swaps class
			// names among these on the same two elements and does not show different elements.
			writer.WritePrefixed ("ScrollDownDisabledImage{background-image:");
			if (ScrollMode == ScrollModeConstants.BrowserScrollBar)
			{
				writer.Write ("none");
			}
			else
			{
				if (Ox2C5.IsNullOrEmpty (ScrollDownDisabledImage) == false)
				{
					writer.WriteUrl (ImagePath, ScrollDownDisabledImage);
				}
				else
				{
					writer.WriteUrl("data:image/gif;base64,", "R0lGODlhEAAQALMAAEBAQICAgNTQyP///wAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAACwAAAAAEAAQAAAEN1DISSsQI+utwx1VKHiYWJGgOaHq+klBLAduCc8Z/K5xrtsr3y9FIQ5bRyRLeZk5nYCodEqNRgAAOw==");
				}
			}
			writer.Write (";display:none;height:16px;position:absolute;width:16px;}");
			
			//Generate CSS (PanelBarScrollDownEnabledImage)
			writer.Write (".");
			writer.WritePrefixed ("ScrollDownEnabledImage{background-image:");
			if (ScrollMode == ScrollModeConstants.BrowserScrollBar)
			{
				writer.Write ("none");
			}
			else
			{
				if (Ox2C5.IsNullOrEmpty (ScrollDownEnabledImage) == false)
				{
					writer.WriteUrl(ImagePath, ScrollDownEnabledImage);
				}
				else
				{
					writer.WriteUrl("data:image/gif;base64,", "R0lGODlhEAAQALMAAAAAAEBAQICAgNTQyP///wAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAACwAAAAAEAAQAAAENnDISWsYJOutxSVVOHiYWJGgOaHq+klALANuCc8UO8nnS9E9W0s39BWFKpJgyWw2A9CodAqNAAA7");
				}
			}
			writer.Write (";display:none;height:16px;position:absolute;width:16px;}");
			
			//Generate CSS (PanelBarScrollUpActiveImage)
			writer.Write(".");
			writer.WritePrefixed("ScrollUpActiveImage{background-image:");
			if (ScrollMode == ScrollModeConstants.BrowserScrollBar)
			{
				writer.Write ("none");
			}
			else
			{
				if (Ox2C5.IsNullOrEmpty (ScrollUpActiveImage) == false)
				{
					writer.WriteUrl(ImagePath, ScrollUpActiveImage);
				}
				else
				{
					writer.WriteUrl("data:image/gif;base64,", "R0lGODlhEAAQALMAAAAAAICAgNTQyAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAACwAAAAAEAAQAAAEKzDISasUOGt9t8fdt4ViRpbCWaoC4KlAPAZbbHN0Zu9mjoK+H+szfFmOkwgAOw==");
				}
			}
			writer.Write (";display:none;height:16px;position:absolute;width:16px;}");
			
			//Generate CSS (PanelBarScrollUpDisabledImage)
			writer.Write (".");
			writer.WritePrefixed ("ScrollUpDisabledImage{background-image:");
			if (ScrollMode == ScrollModeConstants.BrowserScrollBar)
			{
				writer.Write ("none");
			}
			else
			{
				if (Ox2C5.IsNullOrEmpty (ScrollUpDisabledImage) == false)
				{
					writer.WriteUrl(ImagePath, ScrollUpDisabledImage);
				}
				else
				{
					writer.WriteUrl("data:image/gif;base64,", "R0lGODlhEAAQALMAAEBAQICAgNTQyP///wAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAACwAAAAAEAAQAAAENVDISSsQI+utwx1VKHiYWJGgOaHq+p0huwbB+Up0Tsl575YSTgZ3a8mMRRWpx2QCntCo9BkBADs=");
				}
			}
			writer.Write (";display:none;height:16px;position:absolute;width:16px;}");
			
			//Generate CSS (PanelBarScrollUpEnabledImage)
			writer.Write (".");
			writer.WritePrefixed ("ScrollUpEnabledImage{background-image:");
			if (ScrollMode == ScrollModeConstants.BrowserScrollBar)
			{
				writer.Write ("none");
			}
			else
			{
				if (Ox2C5.IsNullOrEmpty (ScrollUpEnabledImage) == false)
				{
					writer.WriteUrl(ImagePath, ScrollUpEnabledImage);
				}
				else
				{
					writer.WriteUrl("data:image/gif;base64,", "R0lGODlhEAAQALMAAAAAAEBAQICAgNTQyP///wAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAACwAAAAAEAAQAAAENnDISWsYJOutxSVVOHiYWJGgOaHq+lVAyE5Afb5SrVOz7rul1gjXmhWJKpJgyWw2A9CodAqNAAA7");
				}
			}
			// This is the last rule, so it ends the sheet with a line break and opens no further
			// selector.
			writer.Write (";display:none;height:16px;position:absolute;width:16px;}\r\n");
			
			//Generate CSS footer comment
			if (control.IsBrandingHidden () == false)
			{
				// The closing comment follows the same branding check as the header.
				writer.Write ("/* End PanelBar */\r\n");
			}
		}
		
		
		/// <summary>
		/// Generates all JavaScript scripts for the server controls on a page,
		/// and writes these scripts to the provided, initialized text writer.
		/// </summary>
		internal static void GenerateScript (PanelBar control, GenerateConstants generateMode, ScriptWriter writer)
		{
			//DHTML
			
			//precalculate values
			string GeneratedPrefix = control.GeneratedPrefix;
			//end precalculate values
			
			
			writer.Write ("\r\n");
			// Only the modern mode gets script. Basic browsers get no shared script, only the stub
			// functions written with the markup.
			switch (generateMode) {
				
				// Any other mode matches no case and leaves only the line break written above. The
				// script written here depends only on the branding flags, so it is the same for
				// every instance; per-instance data arrives only through the properties block and
				// the FF variable.
				case GenerateConstants.ModernDHTML : 
					//generate Modern DHTML script header comment
					if ((control.IsBrandingHidden () == false) && (control.IsReservedFlag1 () == false))
					{
						writer.Write ("// Norsarex PanelBar for ");
						writer.Write ("ASP.NET");
						writer.Write (" - Modern DHTML Script\r\n");
						writer.Write ("// Build ");
						writer.WriteInt (120);
						writer.Write (" - Copyright (c) 2000-2020 Norsarex, Inc.\r\n");
					}
					
					//write JavaScript variable declarations and named function call
					writer.Write("var ispbAS=0,ispbCM=1,ispbGB=2,ispbKB=0,ispbNS=1,ispbRO=0,ispbVB=1,ispbYV=2,ispbDD=\"MY\",ispbZZ=\"PT\",ispbWE=\"PB\",ispbCT=\"VV\",ispbFY=\"RH\",ispbVU=\"Button\",ispbEJ=\"SelectedButton\",ispbDG=\"MC\",ispbZG=\"BF\",ispbKV=\"BY\",ispbOO=\"FT\",ispbEG=\"ScrollDownActiveImage\",ispbGD=\"ScrollDownDisabledImage\",ispbHX=\"ScrollDownEnabledImage\",ispbKA=\"ScrollUpActiveImage\",ispbMB=\"ScrollUpDisabledImage\",ispbOD=\"ScrollUpEnabledImage\",ispbSO=3,ispbAA=25,ispbPE=0,ispbRI=1,ispbJB=2,ispbPX=8,ispbDM=50,ispbWL=15,");
					// ispbYR, ispbGQ and ispbUB drive follow-scroll: a 200ms wait after scrolling,
					// then a 10ms interval that moves one eighth of the gap. ispbAX lists the
					// prefixes of registered instances, ispbDR allows the load and resize
					// handlers, and ispbPA caches each instance's parsed properties. ispbAL undoes
					// the HTML escaping and turns &amp; back last, so an escaped &amp;lt; ends as
					// the text &lt; and not as <. ispbMW returns the cached object, or on first
					// use reads the PT block's innerHTML.
					writer.Write("ispbYR=200,ispbGQ=10,ispbUB=8,ispbAX=[],ispbDR=true,ispbPA={};function ispbRT(ispbTL){var ispbIT=String(ispbTL);ispbIT+=\"px\";return ispbIT}function ispbAL(ispbDU){var ispbIT=ispbDU;if(ispbIT!=null){ispbIT=ispbIT.replace(/&gt;/g,\">\");ispbIT=ispbIT.replace(/&lt;/g,\"<\");ispbIT=ispbIT.replace(/&quot;/g,'\"');ispbIT=ispbIT.replace(/&amp;/g,\"&\")}return ispbIT}function ispbWH(ispbZX,ispbCI){return ispbZX+ispbCI}function ispbQX(ispbZX,ispbCI){var ispbWY=ispbWH(ispbZX,ispbCI),ispbIT=document.getElementById(ispbWY);return ispbIT}function ispbBJ(ispbZX,ispbCI,ispbPQ){var ispbWY=ispbZX+ispbCI+ispbPQ,ispbIT=document.getElementById(ispbWY);return ispbIT}function ispbDK(ispbZX,ispbJF){return ispbZX+ispbJF}function ispbMW(ispbZX){var ispbIT=ispbPA[ispbZX];if(typeof ispbIT==\"undefined\"){var ispbCW=ispbQX(ispbZX,");
					// These fallbacks are the defaults for every property the server leaves out:
					// height 300, section height 32, top 0, the first expand mode, and so on. The
					// server skips a property only when its value equals the default here, so both
					// sides must change together.
					writer.Write("ispbZZ),ispbNW=ispbAL(ispbCW.innerHTML);ispbIT=JSON.parse(ispbNW);if(ispbIT.ispbBX==null)ispbIT.ispbBX=false;if(ispbIT.ispbES==null)ispbIT.ispbES=[];if(ispbIT.ispbZY==null)ispbIT.ispbZY=ispbNS;if(ispbIT.ispbZT==null)ispbIT.ispbZT=[];if(ispbIT.ispbYY==null)ispbIT.ispbYY=ispbAS;if(ispbIT.ispbHP==null)ispbIT.ispbHP=false;if(ispbIT.ispbIY==null)ispbIT.ispbIY=0;if(ispbIT.ispbVK==null)ispbIT.ispbVK=300;if(ispbIT.ispbNM==null)ispbIT.ispbNM=false;if(ispbIT.ispbVQ==null)ispbIT.ispbVQ=32;if(ispbIT.ispbWC==null)ispbIT.ispbWC=0;if(ispbIT.ispbAB==null)ispbIT.ispbAB=ispbRO;ispbIT.ispbLI=-1;ispbIT.ispbNV=0;ispbIT.ispbAF=-1;");
					// After the defaults, ispbMW adds runtime state. ispbLI is the frame height
					// (-1 until known), ispbNV the height left for an open section, ispbAF the
					// shown section (-1 for none), ispbRP true while an animation runs, ispbCB one
					// queued request, ispbXM the scroll offset, ispbAN a stop flag for arrow
					// scrolling, ispbYS the current scroll delay, and ispbJT and ispbZK timer ids.
					// ispbFP adds offsetLeft and offsetTop up the offsetParent chain until it
					// reaches the MY wrapper, which gives a position relative to the wrapper.
					writer.Write("ispbIT.ispbRP=false;ispbIT.ispbFU=false;ispbIT.ispbXM=0;ispbIT.ispbAN=false;ispbIT.ispbYS=ispbDM;ispbIT.ispbJT=0;ispbIT.ispbZK=0;ispbIT.ispbCB=null;ispbPA[ispbZX]=ispbIT}return ispbIT}function ispbFP(ispbZX,ispbNR){var ispbIT={},ispbWY=ispbWH(ispbZX,ispbDD),ispbXY=0,ispbWC=0;while(ispbNR.id!=ispbWY){ispbXY+=ispbNR.offsetLeft;ispbWC+=ispbNR.offsetTop;ispbNR=ispbNR.offsetParent}ispbIT.ispbXY=ispbXY;ispbIT.ispbWC=ispbWC;return ispbIT}function ispbJX(ispbZX,ispbWY){var ispbIT=0,ispbLU,ispbOV=ispbMW(ispbZX),ispbJJ=typeof ispbWY;if(ispbJJ==\"string\"){var ispbKZ=ispbWY.toLowerCase(),ispbES=ispbOV.ispbES;ispbLU=ispbES.length;for(var ispbPQ=0;ispbPQ<ispbLU;ispbPQ++){var ispbSI=ispbES[ispbPQ].");
					// ispbJX turns a caption or a number into a section index. A caption is
					// matched ignoring case and gives 0 when nothing matches, and the result is
					// clamped to the valid range, so 7 with three sections gives 2. ispbIW swaps
					// Button and SelectedButton on the old and new button cells and skips -1.
					// ispbKT ends an animation: it clears ispbRP and, if a request was queued
					// meanwhile, replays it at once without animation.
					writer.Write("toLowerCase();if(ispbSI==ispbKZ){ispbIT=ispbPQ;break}}}else if(ispbJJ==\"number\")ispbIT=ispbWY;ispbIT=Math.max(ispbIT,0);ispbLU=ispbOV.ispbES.length;ispbIT=Math.min(ispbIT,ispbLU-1);return ispbIT}function ispbIW(ispbZX,ispbYK,ispbRD){if(ispbYK!=-1){var ispbLY=ispbBJ(ispbZX,ispbFY,ispbYK);ispbLY.className=ispbDK(ispbZX,ispbVU)}if(ispbRD!=-1){var ispbEZ=ispbBJ(ispbZX,ispbFY,ispbRD);ispbEZ.className=ispbDK(ispbZX,ispbEJ)}}function ispbKT(ispbZX){var ispbOV=ispbMW(ispbZX);ispbOV.ispbRP=false;var ispbCB=ispbOV.ispbCB;if(ispbCB!=null){ispbOV.ispbCB=null;ispbAV(ispbCB.ispbZX,ispbCB.ispbIX)}}function ispbWX(ispbZX){var ispbOV=ispbMW(ispbZX),");
					// ispbWX computes ispbNV. In auto-size mode the frame is the wrapper's parent;
					// when that parent is the body, the viewport height is used and twice the
					// wrapper's offsetTop is subtracted. Otherwise the frame is the Height
					// property unless SetHeight stored one. The height of VV is subtracted, and
					// callers hide the groups first so only the buttons count. The result is at
					// least SectionHeight and at least 32, so height 300 with 90px of buttons
					// gives 210.
					writer.Write("ispbIN=ispbQX(ispbZX,ispbCT),ispbNL=ispbIN.offsetHeight,ispbPM=0;if(ispbOV.ispbBX){var ispbKN=ispbQX(ispbZX,ispbDD),ispbPG=ispbKN.parentElement,ispbQI=ispbPG.tagName.toLowerCase();if(ispbQI==\"body\"){ispbPM=2*ispbKN.offsetTop;ispbOV.ispbLI=document.documentElement.clientHeight}else ispbOV.ispbLI=ispbPG.clientHeight}else if(ispbOV.ispbLI==-1)ispbOV.ispbLI=ispbOV.ispbVK;var ispbNV=ispbOV.ispbLI-ispbNL-ispbPM;ispbNV=Math.max(ispbNV,ispbOV.ispbVQ);ispbNV=Math.max(ispbNV,32);ispbOV.ispbNV=ispbNV}function ispbYF(ispbZX,ispbEE,ispbWO){if(ispbWO.offsetParent==ispbEE){ispbWO.style.left=\"0px\";ispbWO.style.top=\"0px\"}else{var ispbUO=ispbFP(ispbZX,");
					// ispbSX clips the items element to the container's width and the given
					// height; with its last argument true it also sets that height. ispbUN removes
					// the clip. Both do nothing when ispbAB equals ispbYV, the mode in which the
					// items element gets a fixed height and overflow:auto instead. ispbJM places
					// the up arrow at the top of the items element, 16px in from its right edge,
					// and the down arrow ispbNV minus 16px lower, so both fall inside the visible
					// window.
					writer.Write("ispbEE);ispbWO.style.left=ispbRT(ispbUO.ispbXY);ispbWO.style.top=ispbRT(ispbUO.ispbWC)}ispbWO.style.width=ispbRT(ispbEE.offsetWidth)}function ispbSX(ispbZX,ispbEE,ispbJQ,ispbWO,ispbFW){var ispbOV=ispbMW(ispbZX);if(ispbFW)ispbWO.style.height=ispbRT(ispbJQ);if(ispbOV.ispbAB!=ispbYV)ispbWO.style.clip=\"rect(0px \"+ispbEE.offsetWidth+\"px \"+ispbJQ+\"px 0px)\"}function ispbUN(ispbZX,ispbWO){var ispbOV=ispbMW(ispbZX);if(ispbOV.ispbAB!=ispbYV)ispbWO.style.clip=\"rect(auto auto auto auto)\"}function ispbJM(ispbZX,ispbWO){var ispbOV=ispbMW(ispbZX);if(ispbOV.ispbAB!=ispbYV){var ispbMK=ispbQX(ispbZX,ispbKV),ispbVR=ispbWO.offsetLeft+ispbWO.offsetWidth-16,ispbDL=ispbWO.offsetTop;");
					// ispbZH sets the arrow classes, and does nothing in the ispbYV mode. State
					// ispbRI makes the up arrow active and ispbJB the down arrow. Otherwise the up
					// arrow is enabled only when ispbXM is above 0, and the down arrow only while
					// ispbXM plus ispbNV is below the content height: with 210px visible, 500px of
					// content and ispbXM at 0, up shows disabled and down enabled.
					writer.Write("ispbMK.style.left=ispbRT(ispbVR);ispbMK.style.top=ispbRT(ispbDL);ispbMK.style.display=\"block\";var ispbOI=ispbQX(ispbZX,ispbOO);ispbDL+=ispbOV.ispbNV-16;ispbOI.style.left=ispbRT(ispbVR);ispbOI.style.top=ispbRT(ispbDL);ispbOI.style.display=\"block\"}}function ispbZH(ispbZX,ispbWO,ispbDX){var ispbOV=ispbMW(ispbZX);if(ispbOV.ispbAB!=ispbYV){var ispbMK=ispbQX(ispbZX,ispbKV),ispbOI=ispbQX(ispbZX,ispbOO);if(ispbDX==ispbRI)ispbMK.className=ispbDK(ispbZX,ispbKA);else if(ispbDX==ispbJB)ispbOI.className=ispbDK(ispbZX,ispbEG);else{var ispbXM=ispbOV.ispbXM;if(ispbXM>0)ispbMK.className=ispbDK(ispbZX,ispbOD);else ispbMK.");
					// ispbHV finishes a single-group switch. It hides the old items element and
					// shows the new one at ispbNV height in the ispbYV mode or at auto height
					// otherwise. It then aligns the element and resets the scroll offset. Content
					// taller than ispbNV is clipped and gets arrows; shorter content is unclipped.
					writer.Write("className=ispbDK(ispbZX,ispbMB);var ispbBB=ispbXM+ispbOV.ispbNV;if(ispbBB<ispbWO.offsetHeight)ispbOI.className=ispbDK(ispbZX,ispbHX);else ispbOI.className=ispbDK(ispbZX,ispbGD)}}}function ispbHV(ispbZX,ispbYK,ispbRD,ispbEE){var ispbOV=ispbMW(ispbZX);if(ispbYK!=-1){var ispbYO=ispbBJ(ispbZX,ispbZG,ispbYK);ispbYO.style.display=\"none\"}var ispbWO=ispbBJ(ispbZX,ispbZG,ispbRD);if(ispbOV.ispbAB==ispbYV)ispbWO.style.height=ispbRT(ispbOV.ispbNV);else ispbWO.style.height=\"auto\";ispbWO.style.display=\"block\";ispbYF(ispbZX,ispbEE,ispbWO);ispbOV.ispbXM=0;var ispbNV=ispbOV.ispbNV;if(ispbWO.offsetHeight>ispbNV){ispbSX(ispbZX,");
					// ispbYJ is one frame of the single-group slide. Each frame the old container
					// shrinks by floor(h/3)+1 and the new one grows by floor(gap/3)+1, capped at
					// its target, while the items elements are clipped to match. Frames repeat
					// every 25ms until both heights stop changing. From 210px the shrink goes 210,
					// 139, 92, 61, 40, 26, 17, 11, 7, 4, 2, 1, 0.
					writer.Write("ispbEE,ispbNV,ispbWO,false);ispbJM(ispbZX,ispbWO);ispbZH(ispbZX,ispbWO,ispbPE)}else ispbUN(ispbZX,ispbWO)}function ispbYJ(ispbZX,ispbYK,ispbNO,ispbXH,ispbRD,ispbST,ispbJQ){var ispbOV=ispbMW(ispbZX),ispbPY=ispbBJ(ispbZX,ispbDG,ispbYK),ispbEE=ispbBJ(ispbZX,ispbDG,ispbRD),ispbUY=0;if(ispbXH!=0){ispbUY=Math.floor(ispbXH/ispbSO)+1;ispbXH-=ispbUY;ispbXH=Math.max(ispbXH,0);ispbPY.style.height=ispbRT(ispbXH)}var ispbIG=0;if(ispbJQ!=ispbST){ispbIG=Math.floor((ispbST-ispbJQ)/ispbSO)+1;ispbJQ+=ispbIG;ispbJQ=Math.min(ispbJQ,ispbST);");
					// When both steps are 0, the old container gets back its full height for the
					// next time it opens, and in the ispbYV mode both items elements get
					// overflow:auto again. ispbHV and ispbKT then finish the switch.
					writer.Write("ispbEE.style.height=ispbRT(ispbJQ)}var ispbYO=ispbBJ(ispbZX,ispbZG,ispbYK);if(ispbUY!=0){ispbSX(ispbZX,ispbPY,ispbXH,ispbYO,true);ispbYF(ispbZX,ispbPY,ispbYO);if(ispbXH==0)ispbPY.style.display=\"none\"}var ispbWO=ispbBJ(ispbZX,ispbZG,ispbOV.ispbAF);if(ispbIG!=0){ispbYF(ispbZX,ispbEE,ispbWO);ispbSX(ispbZX,ispbEE,ispbJQ,ispbWO,true)}if(ispbUY!=0||ispbIG!=0)setTimeout(function(){ispbYJ(ispbZX,ispbYK,ispbNO,ispbXH,ispbRD,ispbST,ispbJQ)},ispbAA);else{ispbPY.style.height=ispbRT(ispbNO);if(ispbOV.ispbAB==ispbYV){ispbYO.style.overflow=\"auto\";ispbWO.style.overflow=\"auto\"}ispbHV(ispbZX,ispbYK,");
					// ispbSU switches the single-group mode with computed heights, and picking the
					// section already shown does nothing. It hides both arrows first. When ispbKS
					// is false and ispbZY equals ispbNS, it marks itself busy, starts the new
					// container at 0px and lets ispbYJ move ispbNV pixels from the old container
					// to the new one. Otherwise it hides both containers, recomputes ispbNV with
					// ispbWX and shows the new container at that height.
					writer.Write("ispbRD,ispbEE);ispbKT(ispbZX)}}function ispbSU(ispbZX,ispbWY,ispbKS){var ispbOV=ispbMW(ispbZX),ispbRD=ispbJX(ispbZX,ispbWY),ispbYK=ispbOV.ispbAF;if(ispbRD!=ispbYK){ispbOV.ispbAF=ispbRD;ispbIW(ispbZX,ispbYK,ispbRD);var ispbPY=null;if(ispbYK!=-1)ispbPY=ispbBJ(ispbZX,ispbDG,ispbYK);var ispbEE=ispbBJ(ispbZX,ispbDG,ispbRD),ispbMK=ispbQX(ispbZX,ispbKV);ispbMK.style.display=\"none\";var ispbOI=ispbQX(ispbZX,ispbOO);ispbOI.style.display=\"none\";if(!ispbKS&&ispbOV.ispbZY==ispbNS){ispbOV.ispbRP=true;var ispbNV=ispbOV.ispbNV,ispbNO=ispbNV,ispbST=ispbNV;ispbEE.");
					// In the ispbYV mode both items elements get overflow:hidden while the slide
					// runs, so no scroll bar shows as the containers change height.
					writer.Write("style.height=\"0px\";ispbEE.style.display=\"block\";var ispbYO=ispbBJ(ispbZX,ispbZG,ispbYK),ispbWO=ispbBJ(ispbZX,ispbZG,ispbRD);if(ispbOV.ispbAB==ispbYV){ispbYO.style.overflow=\"hidden\";ispbWO.style.overflow=\"hidden\"}ispbWO.style.display=\"block\";ispbYJ(ispbZX,ispbYK,ispbNO,ispbNO,ispbRD,ispbST,0)}else{if(ispbPY!=null)ispbPY.style.display=\"none\";ispbEE.style.display=\"none\";ispbWX(ispbZX);ispbEE.style.height=ispbRT(ispbOV.ispbNV);ispbEE.style.display=\"block\";ispbHV(ispbZX,ispbYK,ispbRD,ispbEE)}}}function ispbTS(ispbZX,ispbYK,ispbNO,ispbXH,ispbRD,ispbST,ispbJQ){var ispbPY=ispbBJ(ispbZX,ispbDG,ispbYK),ispbEE=ispbBJ(ispbZX,");
					// ispbTS is the frame loop behind ispbWZ, which serves the mode matched by
					// ispbCM. It uses the same shrink and grow steps as ispbYJ but no clipping or
					// arrows, and it hides the old container as soon as that container reaches 0.
					writer.Write("ispbDG,ispbRD),ispbUY=0;if(ispbXH!=0){ispbUY=Math.floor(ispbXH/ispbSO)+1;ispbXH-=ispbUY;ispbXH=Math.max(ispbXH,0);ispbPY.style.height=ispbRT(ispbXH);if(ispbXH==0)ispbPY.style.display=\"none\"}var ispbIG=0;if(ispbJQ!=ispbST){ispbIG=Math.floor((ispbST-ispbJQ)/ispbSO)+1;ispbJQ+=ispbIG;ispbJQ=Math.min(ispbJQ,ispbST);ispbEE.style.height=ispbRT(ispbJQ)}if(ispbUY!=0||ispbIG!=0)setTimeout(function(){ispbTS(ispbZX,ispbYK,ispbNO,ispbXH,ispbRD,ispbST,ispbJQ)},ispbAA);else{ispbPY.style.height=ispbRT(ispbNO);ispbKT(ispbZX)}}function ispbWZ(ispbZX,ispbWY,ispbKS){var ispbOV=ispbMW(ispbZX),");
					// ispbWZ measures both heights before it animates: the old container's current
					// height, and the new one's natural height, read after display:block and
					// before the height is set to 0. Both are raised to at least ispbNV, so with
					// ispbNV at 210 a 120px section still opens to 210.
					writer.Write("ispbRD=ispbJX(ispbZX,ispbWY),ispbYK=ispbOV.ispbAF;if(ispbRD!=ispbYK){ispbOV.ispbAF=ispbRD;ispbIW(ispbZX,ispbYK,ispbRD);var ispbPY=null;if(ispbYK!=-1)ispbPY=ispbBJ(ispbZX,ispbDG,ispbYK);var ispbEE=ispbBJ(ispbZX,ispbDG,ispbRD),ispbNV;if(!ispbKS&&ispbOV.ispbZY==ispbNS){ispbOV.ispbRP=true;var ispbNO=ispbPY.offsetHeight;ispbNV=ispbOV.ispbNV;if(ispbNO<ispbNV)ispbNO=ispbNV;ispbEE.style.display=\"block\";var ispbST=ispbEE.offsetHeight;ispbEE.style.height=\"0px\";if(ispbST<ispbNV)ispbST=ispbNV;ispbTS(ispbZX,ispbYK,ispbNO,ispbNO,");
					// Without animation the new container shows at its natural height, raised to
					// ispbNV if shorter. ispbZN is the grow-only frame loop that the multi-group
					// mode uses to open a section from 0 to its measured height.
					writer.Write("ispbRD,ispbST,0)}else{if(ispbPY!=null)ispbPY.style.display=\"none\";ispbEE.style.display=\"block\";var ispbJQ=ispbEE.offsetHeight;ispbNV=ispbOV.ispbNV;if(ispbJQ<ispbNV)ispbEE.style.height=ispbRT(ispbNV)}}}function ispbZN(ispbZX,ispbRD,ispbST,ispbJQ){var ispbEE=ispbBJ(ispbZX,ispbDG,ispbRD),ispbIG=0;if(ispbJQ!=ispbST){ispbIG=Math.floor((ispbST-ispbJQ)/ispbSO)+1;ispbJQ+=ispbIG;ispbJQ=Math.min(ispbJQ,ispbST);ispbEE.style.height=ispbRT(ispbJQ)}if(ispbIG!=0)setTimeout(function(){ispbZN(ispbZX,ispbRD,ispbST,ispbJQ)},ispbAA);else ispbKT(ispbZX)}function ispbVG(ispbZX,ispbYK,ispbNO,");
					// ispbVG shrinks a container to 0 and hides it, then restores the height the
					// container had before shrinking. ispbON serves the multi-group mode: it
					// toggles each listed section in turn, and ispbAF ends on the last one.
					writer.Write("ispbXH){var ispbPY=ispbBJ(ispbZX,ispbDG,ispbYK),ispbUY=0;if(ispbXH!=0){ispbUY=Math.floor(ispbXH/ispbSO)+1;ispbXH-=ispbUY;ispbXH=Math.max(ispbXH,0);ispbPY.style.height=ispbRT(ispbXH);if(ispbXH==0)ispbPY.style.display=\"none\"}if(ispbUY!=0)setTimeout(function(){ispbVG(ispbZX,ispbYK,ispbNO,ispbXH)},ispbAA);else{ispbPY.style.height=ispbRT(ispbNO);ispbKT(ispbZX)}}function ispbON(ispbZX,ispbTR,ispbKS){var ispbOV=ispbMW(ispbZX);if(ispbTR.length==1&&typeof ispbTR[0]==\"object\")ispbTR=ispbTR[0];for(var ispbLU=ispbTR.length,ispbPQ=0;ispbPQ<ispbLU;ispbPQ++){var ispbWY=ispbTR[ispbPQ],ispbRD=ispbJX(ispbZX,ispbWY),");
					// A section whose container is not display:block opens, and any other closes.
					// Opening measures the natural height and grows the container with ispbZN;
					// closing shrinks it with ispbVG. Only the toggled button's class changes, so
					// several buttons can show as selected at once.
					writer.Write("ispbEE=ispbBJ(ispbZX,ispbDG,ispbRD);ispbOV.ispbAF=ispbRD;if(ispbEE.style.display!=\"block\"){ispbIW(ispbZX,-1,ispbRD);if(!ispbKS&&ispbOV.ispbZY==ispbNS){ispbOV.ispbRP=true;ispbEE.style.display=\"block\";var ispbST=ispbEE.offsetHeight;ispbEE.style.height=\"0px\";ispbZN(ispbZX,ispbRD,ispbST,0)}else ispbEE.style.display=\"block\"}else{var ispbYK=ispbRD,ispbPY=ispbEE;ispbIW(ispbZX,ispbYK,-1);if(!ispbKS&&ispbOV.ispbZY==ispbNS){ispbOV.ispbRP=true;var ispbNO=ispbPY.offsetHeight;ispbVG(ispbZX,ispbYK,ispbNO,ispbNO)}else ispbPY.style.display=\"none\"}}}function ispbED(ispbZX,ispbIX,ispbKS){var ispbOV=ispbMW(ispbZX);if(!ispbOV.ispbRP){if(ispbOV.");
					// ispbED is the entry point for every request. While an animation runs, the
					// request is stored in ispbCB, and a newer request replaces it, so only the
					// last one waits. The first request also swaps the loading box for VV, as a
					// block in auto-size mode and as inline-block otherwise. Dispatch follows
					// ispbYY: ispbAS goes to ispbSU, ispbCM to ispbWZ and ispbGB to ispbON. ispbFU
					// is true only while ispbSU runs, so a Refresh fired during that call is
					// ignored.
					writer.Write("ispbAF==-1){var ispbQL=ispbQX(ispbZX,ispbWE);ispbQL.style.display=\"none\";var ispbIN=ispbQX(ispbZX,ispbCT);if(ispbOV.ispbBX)ispbIN.style.display=\"block\";else ispbIN.style.display=\"inline-block\"}var ispbYY=ispbOV.ispbYY;if(ispbYY==ispbAS){ispbOV.ispbFU=true;ispbSU(ispbZX,ispbIX,ispbKS);ispbOV.ispbFU=false}else if(ispbYY==ispbCM)ispbWZ(ispbZX,ispbIX,ispbKS);else ispbYY==ispbGB&&ispbON(ispbZX,ispbIX,ispbKS)}else{var ispbCB={};ispbCB.ispbZX=ispbZX;ispbCB.ispbIX=ispbIX;ispbOV.ispbCB=ispbCB}}function ispbVI(ispbZX,ispbWY){var ispbOV=ispbMW(ispbZX),");
					// ispbVI is the click handler for the buttons; in the multi-group mode it
					// wraps the index in an array so ispbON gets a list. ispbII and ispbXC switch
					// the scroll delay between 15ms and 50ms. ispbXZ stops arrow scrolling by
					// setting ispbAN and resets the arrows to their idle classes.
					writer.Write("ispbYY=ispbOV.ispbYY;if(ispbYY!=ispbGB)ispbED(ispbZX,ispbWY,false);else{var ispbIX=[];ispbIX.push(ispbWY);ispbED(ispbZX,ispbIX,false)}}function ispbII(ispbZX){var ispbOV=ispbMW(ispbZX);ispbOV.ispbYS=ispbWL}function ispbXC(ispbZX){var ispbOV=ispbMW(ispbZX);ispbOV.ispbYS=ispbDM}function ispbXZ(ispbZX){var ispbOV=ispbMW(ispbZX);ispbOV.ispbAN=true;var ispbWO=ispbBJ(ispbZX,ispbZG,ispbOV.ispbAF);ispbZH(ispbZX,ispbWO,ispbPE)}function ispbNK(ispbZX){var ispbOV=ispbMW(ispbZX);if(!ispbOV.ispbAN){var ispbXM=ispbOV.ispbXM;if(ispbXM>0){var ispbZD=Math.min(ispbXM,ispbPX);ispbXM-=ispbZD;");
					// ispbNK scrolls up one step per tick, by min(ispbXM, 8) pixels. It moves the
					// items element down by that much and moves its clip window up by the same
					// amount, so the visible area stays in place while the content slides. From
					// ispbXM 20 the steps are 8, 8 and 4, and then ispbXZ stops it. ispbDO clears
					// the stop flag and starts at the slow 50ms rate.
					writer.Write("ispbOV.ispbXM=ispbXM;var ispbBB=ispbXM+ispbOV.ispbNV,ispbWO=ispbBJ(ispbZX,ispbZG,ispbOV.ispbAF);ispbWO.style.top=ispbRT(ispbWO.offsetTop+ispbZD);ispbWO.style.clip=\"rect(\"+ispbXM+\"px \"+ispbWO.offsetWidth+\"px \"+ispbBB+\"px 0px)\";ispbZH(ispbZX,ispbWO,ispbRI);setTimeout(function(){ispbNK(ispbZX)},ispbOV.ispbYS)}else ispbXZ(ispbZX)}}function ispbDO(ispbZX){var ispbOV=ispbMW(ispbZX);ispbOV.ispbAN=false;ispbOV.ispbYS=ispbDM;ispbNK(ispbZX)}function ispbRE(ispbZX){var ispbOV=ispbMW(ispbZX);if(!ispbOV.ispbAN){var ispbXM=ispbOV.ispbXM,ispbBB=ispbXM+ispbOV.ispbNV,ispbWO=ispbBJ(ispbZX,ispbZG,ispbOV.ispbAF),");
					// ispbRE scrolls down by the smaller of 8px and the content still below the
					// window, with the opposite move and clip, and ispbLX starts it the same way
					// ispbDO starts scrolling up. ispbPU restarts a 200ms timer on every scroll
					// event, so follow-scroll begins only once scrolling pauses.
					writer.Write("ispbPM=ispbWO.offsetHeight;if(ispbBB<ispbPM){var ispbZD=Math.min(ispbPM-ispbBB,ispbPX);ispbXM+=ispbZD;ispbOV.ispbXM=ispbXM;ispbBB+=ispbZD;ispbWO.style.top=ispbRT(ispbWO.offsetTop-ispbZD);ispbWO.style.clip=\"rect(\"+ispbXM+\"px \"+ispbWO.offsetWidth+\"px \"+ispbBB+\"px 0px)\";ispbZH(ispbZX,ispbWO,ispbJB);setTimeout(function(){ispbRE(ispbZX)},ispbOV.ispbYS)}else ispbXZ(ispbZX)}}function ispbLX(ispbZX){var ispbOV=ispbMW(ispbZX);ispbOV.ispbAN=false;ispbOV.ispbYS=ispbDM;ispbRE(ispbZX)}function ispbPU(ispbZX){var ispbOV=ispbMW(ispbZX),ispbJT=ispbOV.ispbJT;ispbJT!=0&&clearTimeout(ispbJT);ispbOV.ispbJT=setTimeout(function(){ispbQT(ispbZX)},");
					// Follow-scroll moves the control toward its target top by one eighth of the
					// remaining distance each tick, and by at least 1px. With a gap of 80px the
					// first step is 10px. The timer stops once the two positions are equal.
					writer.Write("ispbYR)}function ispbQT(ispbZX){var ispbOV=ispbMW(ispbZX);ispbOV.ispbJT=0;if(ispbOV.ispbZK==0)ispbOV.ispbZK=setInterval(function(){ispbPN(ispbZX)},ispbGQ)}function ispbPN(ispbZX){var ispbOV=ispbMW(ispbZX),ispbZC=window.pageYOffset||document.documentElement.scrollTop||0;ispbZC+=ispbOV.ispbWC;var ispbKN=ispbQX(ispbZX,ispbDD),ispbUA=ispbOV.ispbWC;if(ispbKN.style.top!==\"\")ispbUA=parseInt(ispbKN.style.top,10);var ispbAZ=0;if(ispbUA>ispbZC){ispbAZ=-Math.floor((ispbUA-ispbZC)/ispbUB);ispbAZ=Math.min(ispbAZ,-1)}else if(ispbUA<ispbZC){ispbAZ=Math.floor((ispbZC-ispbUA)/ispbUB);ispbAZ=Math.max(ispbAZ,1)}if(ispbAZ!=0){ispbUA+=ispbAZ;ispbKN.style.top=ispbRT(ispbUA)}if(ispbUA==ispbZC){clearInterval(ispbOV.");
					// ispbAV is the immediate path: it ignores null and calls ispbED with ispbKS
					// true, so no animation runs. ShowSection, queued requests and the load
					// handler all go through it. ispbEQ, behind SetHeight, acts only on a number
					// and only when ispbYY equals ispbAS. It stores the frame height and, unless
					// an animation runs, re-shows the current section so that ispbNV is
					// recomputed, then grows the wrapper if it is shorter. ispbWP, behind Refresh,
					// calls ispbEQ with -1 only in auto-size mode, so ispbWX measures the frame
					// again.
					writer.Write("ispbZK);ispbOV.ispbZK=0}}function ispbAV(ispbZX,ispbIX){ispbIX!=null&&ispbED(ispbZX,ispbIX,true)}function ispbEQ(ispbZX,ispbVK){if(typeof ispbVK==\"number\"){var ispbOV=ispbMW(ispbZX);if(ispbOV.ispbYY==ispbAS){ispbOV.ispbLI=ispbVK;if(!ispbOV.ispbRP){var ispbYK=ispbOV.ispbAF;if(ispbYK!=-1){ispbOV.ispbAF=-1;ispbAV(ispbZX,ispbYK)}var ispbKN=ispbQX(ispbZX,ispbDD);if(ispbKN.offsetHeight<ispbVK)ispbKN.style.height=ispbRT(ispbVK)}}}}function ispbWP(ispbZX){var ispbOV=ispbMW(ispbZX);ispbOV.ispbBX&&!ispbOV.ispbFU&&ispbEQ(ispbZX,-1)}function ispbOM(){for(var ispbLU=ispbAX.length,ispbPQ=0;ispbPQ<ispbLU;ispbPQ++){var ispbZX=ispbAX[ispbPQ],");
					// Load and resize handlers are registered only while ispbDR is true; the
					// scroll handler is registered always. addEventListener is tried first and
					// attachEvent is the fallback.
					writer.Write("ispbOV=ispbMW(ispbZX);if(ispbOV.ispbNM)if(ispbOV.ispbYY!=ispbGB)ispbAV(ispbZX,ispbOV.ispbIY);else ispbAV(ispbZX,ispbOV.ispbZT)}}function ispbFI(){for(var ispbLU=ispbAX.length,ispbPQ=0;ispbPQ<ispbLU;ispbPQ++){var ispbZX=ispbAX[ispbPQ],ispbOV=ispbMW(ispbZX);ispbOV.ispbNM&&ispbWP(ispbZX)}}function ispbWA(){for(var ispbLU=ispbAX.length,ispbPQ=0;ispbPQ<ispbLU;ispbPQ++){var ispbZX=ispbAX[ispbPQ],ispbOV=ispbMW(ispbZX);ispbOV.ispbHP&&ispbPU(ispbZX)}}if(window.addEventListener){if(ispbDR){window.addEventListener(\"load\",ispbOM,false);window.addEventListener(\"resize\",ispbFI,false)}window.addEventListener(\"scroll\",ispbWA,false)}else if(window.attachEvent){if(ispbDR){window.attachEvent(\"onload\",ispbOM);window.attachEvent(\"onresize\",");
					// The load handler shows the initial section, or the ispbZT list in the
					// multi-group mode, only for instances whose ispbNM is set; other instances
					// wait for an explicit ShowSection call. The resize handler refreshes those
					// same instances, and the scroll handler serves instances with ispbHP set.
					// Each handler loops over ispbAX when its event fires.
					writer.Write("ispbFI)}window.attachEvent(\"onscroll\",ispbWA)}");
					writer.Write("\r\n");
					
					
					//write Modern DHTML footer comment
					if ((control.IsBrandingHidden () == false) && (control.IsReservedFlag1 () == false))
					{
						writer.Write ("// End PanelBar\r\n");
					}
					break;
				
			} //end switch
		}
		
		
		/// <summary>
		/// Generates HTML for the server control and writes it to the provided, open HTML text writer.
		/// </summary>
		internal static void GenerateHtml (PanelBar control, GenerateConstants generateMode, ScriptWriter writer)
		{
			//precalculate values
			string GeneratedPrefix = control.GeneratedPrefix;
			// Licensed only decides whether the notice comment is written; the markup is the same
			// either way.
			bool Licensed = control.IsLicensed ();
			// The same index also feeds the ShowSection call built by GetShowSectionScript.
			int InitialSectionIndex = control.GetSelectedGroupIndex ();
			bool AutoSizeToFrame = control.AutoSizeToFrame;
			string BackgroundColor = control.BackgroundColor;
			string ButtonBackgroundImage = control.ButtonBackgroundImage;
			int ButtonBorderSize = control.ButtonBorderSize;
			string ButtonColor = control.ButtonColor;
			int ButtonHeight = control.ButtonHeight;
			DocTypeConstants DocType = control.DocType;
			EffectConstants Effect = control.Effect;
			ExpandModeConstants ExpandMode = control.ExpandMode;
			bool FollowYScroll = control.FollowYScroll;
			// The height and width units are cast to whole pixels, so fractional values are
			// truncated.
			int Height = (int) control.Height.Value;
			bool InsertHandlers = control.InsertHandlers;
			IconPositionConstants IconPosition = control.IconPosition;
			string LocalImagePath = control.LocalImagePath;
			int Left = control.Left;
			string LoadingText = control.LoadingText;
			string Position = control.Position;
			ScrollModeConstants ScrollMode = control.ScrollMode;
			int SectionHeight = control.SectionHeight;
			string ServerImagePath = control.ServerImagePath;
			int Top = control.Top;
			int Width = (int) control.Width.Value;
			int ZIndex = control.ZIndex;
			
			string ImagePath = null;
			// This picks the image path the same way as the style sheet does, so markup and CSS
			// point to the same files.
			if ((control.IsDesignMode () == true) && (control.IsReservedFlag1 () == false))
			{
				if (Ox2C5.IsNullOrEmpty (LocalImagePath) == false)
				{
					ImagePath = LocalImagePath;
				}
			}
			else
			{
				if (Ox2C5.IsNullOrEmpty (ServerImagePath) == false)
				{
					ImagePath = ServerImagePath;
				}
			}
			
			// GroupCount is used to leave out the caption and expanded lists when there are no
			// groups. The loops below read Groups.Count again.
			Groups Groups = control.Groups;
			int GroupCount = Groups.Count;
			
			// Only the font colours are needed here, for the font tags of the basic layout. The
			// modern layout takes its fonts from the style sheet.
			Font ButtonFont = control.ButtonFont;
			string ButtonFontAlignment = ButtonFont.Alignment;
			string ButtonFontColor = ButtonFont.Color;
			
			Font ItemFont = control.ItemFont;
			string ItemFontColor = ItemFont.Color;
			//end precalculate values
			
			
			//Generate HTML header comment
			writer.Write("\r\n");
			if (control.IsBrandingHidden () == false)
			{
				if (control.IsReservedFlag1 () == true)
				{
					writer.Write ("<!-- Norsarex PanelBar Studio - Build ");
					writer.WriteInt (120);
					writer.Write (" - HTML Structure -->\r\n");
				}
				else
				{
					writer.Write ("<!-- Norsarex PanelBar for ");
					writer.Write ("ASP.NET");
					writer.Write (" - Build ");
					writer.WriteInt (120);
					writer.Write (" - HTML Structure -->\r\n");
				}
				
				// The notice is nested inside the branding check, so hiding branding hides it as
				// well.
				if (Licensed == false)
				{
					writer.Write("<!-- NOT LICENSED FOR PRODUCTION USE -->\r\n");
				}
			}
			
			switch (generateMode) {
				
				// Basic browsers get a plain table: one full-width row per group button, then one
				// row per item with a 10px indent cell. Nothing collapses in this layout.
				case GenerateConstants.BasicHTML :
					//write classic DHTML
					writer.Write ("<table bgcolor=\"");
					// This layout styles itself with HTML attributes and font tags and uses none
					// of the style sheet's classes.
					writer.WriteColor (BackgroundColor);
					writer.Write ("\" width=\"");
					writer.WriteInt (Width);
					writer.Write ("\" border=\"0\" cellpadding=\"4\" cellspacing=\"0\">");
					
					for (int groupCount = Groups.Count, groupIndex = 0; groupIndex < groupCount; groupIndex++)
					{
						Group Group = Groups[groupIndex];
						string ButtonImage = Group.ButtonImage;
						string Caption = Group.Caption;
						string CaptionCssClass = Group.CaptionCssClass;
						string OnClientClick = Group.getInvocation ();
						
						// A group's button row spans both columns. A click script turns the label
						// into a link with href "#", and a button image, when set, replaces the
						// caption.
						writer.Write ("<tr><td colspan=\"2\" align=\"left\" bgcolor=\"");
						writer.WriteColor (ButtonColor);
						writer.Write ("\" width=\"");
						writer.WriteInt (Width);
						writer.Write ("\">");
						if (Ox2C5.IsNullOrEmpty (OnClientClick) == false)
						{
							writer.Write ("<a href=\"#\" onclick=\"");
							writer.WriteStatement (OnClientClick);
							writer.Write ("\">");
						}
						writer.Write ("<font color=\"");
						writer.WriteColor (ButtonFontColor);
						writer.Write ("\" face=\"sans-serif\" size=\"2\">");
						if (Ox2C5.IsNullOrEmpty (ButtonImage) == false)
						{
							writer.Write ("<img alt=\"\" border=\"0\" src=\"");
							writer.Write (ImagePath);
							writer.Write (ButtonImage);
							writer.Write ("\">");
						}
						else
						{
							writer.Write ("<b>");
							if (Ox2C5.IsNullOrEmpty (CaptionCssClass) == false)
							{
								writer.Write ("<span class=\"");
								writer.Write (CaptionCssClass);
								writer.Write ("\">");
							}
							writer.Write (Caption);
							if (Ox2C5.IsNullOrEmpty (CaptionCssClass) == false)
							{
								writer.Write ("</span>");
							}
							writer.Write ("</b>");
						}
						writer.Write ("</font>");
						if (Ox2C5.IsNullOrEmpty (OnClientClick) == false)
						{
							writer.Write ("</a>");
						}
						writer.Write ("</td></tr>");
						
						Items Items = Group.Items;
						for (int itemCount = Items.Count, itemIndex = 0; itemIndex < itemCount; itemIndex++)
						{
							Item Item = Items[itemIndex];
							string ItemCaption = Item.Caption;
							string ItemCaptionCssClass = Item.CaptionCssClass;
							string ItemOnClientClick = Item.getInvocation ();
							string ItemTarget = Item.Target;
							string ItemURL;
							// In the designer every link points to "#", and onclick and target are
							// left out, so clicking a link in the designer does not navigate.
							if (control.IsDesignMode () == false)
							{
								ItemURL = Item.URL;
							}
							else
							{
								ItemURL = "#";
							}
							
							writer.Write ("<tr><td width=\"10\" bgcolor=\"");
							writer.WriteColor (BackgroundColor);
							writer.Write ("\"></td><td align=\"left\" bgcolor=\"");
							writer.WriteColor (BackgroundColor);
							writer.Write ("\">");
							// The designer URL is never empty, so in the designer every item gets
							// a link, even one that has neither a URL nor a script outside the
							// designer.
							if ((Ox2C5.IsNullOrEmpty (ItemURL) == false) || (Ox2C5.IsNullOrEmpty (ItemOnClientClick) == false))
							{
								writer.Write ("<a href=\"");
								if (Ox2C5.IsNullOrEmpty (ItemURL) == false)
								{
									writer.Write (ItemURL);
								}
								else
								{
									writer.Write ("#");
								}
								writer.Write ("\"");
								
								if ((Ox2C5.IsNullOrEmpty (ItemOnClientClick) == false) && (control.IsDesignMode () == false))
								{
									writer.Write (" onclick=\"");
									writer.Write (ItemOnClientClick);
									writer.Write ("\"");
								}
								if ((Ox2C5.IsNullOrEmpty (ItemTarget) == false) && (control.IsDesignMode () == false))
								{
									writer.Write (" target=\"");
									writer.Write (ItemTarget);
									writer.Write ("\"");
								}
								writer.Write (">");
							}
							// An item with no caption still gets its row and indent cell, which
							// are then empty or hold only the link tags.
							if (Ox2C5.IsNullOrEmpty (ItemCaption) == false)
							{
								writer.Write ("<font color=\"");
								writer.WriteColor (ItemFontColor);
								writer.Write ("\" face=\"sans-serif\" size=\"2\">");
								if (Ox2C5.IsNullOrEmpty (ItemCaptionCssClass) == false)
								{
									writer.Write ("<span class=\"");
									writer.Write (ItemCaptionCssClass);
									writer.Write ("\">");
								}
								writer.Write (ItemCaption);
								if (Ox2C5.IsNullOrEmpty (ItemCaptionCssClass) == false)
								{
									writer.Write ("</span>");
								}
								writer.Write ("</font>");
							}
							if ((Ox2C5.IsNullOrEmpty (ItemURL) == false) || (Ox2C5.IsNullOrEmpty (ItemOnClientClick) == false))
							{
								writer.Write ("</a>");
							}
							writer.Write ("</td></tr>");
						}
					}
					writer.Write ("</table>");
					break;
				
				// The modern markup follows this order: wrapper (MY), loading box (PB), then the
				// outer and inner borders (VV), which hold the groups and the scroll arrows. The
				// hidden properties block (PT) comes after these.
				case GenerateConstants.ModernDHTML :
					//write Modern DHTML
					
					//write visible container tags
					writer.Write ("<div class=\"");
					// The wrapper gets two prefixed classes, Reset and PanelBar, in one attribute.
					// Its id MY is the element the script measures positions against and resizes.
					writer.WritePrefixed ("Reset ");
					writer.WritePrefixed ("PanelBar");
					writer.Write ("\" ");
					writer.Write ("id=\"");
					writer.WritePrefixed ("MY");
					writer.Write ("\">");
					
					writer.Write ("<div class=\"");
					writer.WritePrefixed ("Loading");
					writer.Write ("\" ");
					writer.Write ("id=\"");
					writer.WritePrefixed ("PB");
					writer.Write ("\"");
					writer.Write (">");
					// The loading text is shown until the script first expands a section. The
					// script then hides this box and shows the bordered content.
					writer.Write (LoadingText);
					writer.Write ("</div>");
					
					// VV holds everything the script reveals after the loading box. The script
					// measures its height to find the room left for a section.
					writer.Write ("<div class=\"");
					writer.WritePrefixed ("OuterBorder");
					writer.Write ("\" ");
					writer.Write ("id=\"");
					writer.WritePrefixed ("VV");
					writer.Write ("\"");
					writer.Write (">");
					writer.Write ("<div class=\"");
					writer.WritePrefixed ("InnerBorder");
					writer.Write ("\"");
					writer.Write (">");
					
					// Per group, the markup is an optional spacer, then the button, then the group
					// container MC that holds the items element BF. Group i gives the ids RHi, MCi
					// and BFi after the prefix, for example "pb1MC0".
					for (int groupCount = Groups.Count, groupIndex = 0; groupIndex < groupCount; groupIndex++)
					{
						Group Group = Groups[groupIndex];
						string ButtonImage = Group.ButtonImage;
						string Caption = Group.Caption;
						string CaptionCssClass = Group.CaptionCssClass;
						string HtmlAboveItems = Group.HtmlAboveItems;
						string HtmlBelowItems = Group.HtmlBelowItems;
						string OnClientClick = Group.getInvocation ();
						
						// A spacer goes only between groups, never before the first one. Two
						// groups give one spacer.
						if (groupIndex > 0)
						{
							// write HTML for space between groups
							writer.Write ("<div class=\"");
							writer.WritePrefixed ("GroupSpacing");
							writer.Write ("\"");
							writer.Write (">");
							
							writer.Write ("</div>");
						}
						
						// Each button is wrapped in two border divs around a one-row table, which
						// matches the widths worked out in the style sheet.
						writer.Write ("<div class=\"");
						writer.WritePrefixed ("ButtonOuterBorder");
						writer.Write ("\"");
						writer.Write (">");
						writer.Write ("<div class=\"");
						writer.WritePrefixed ("ButtonInnerBorder");
						writer.Write ("\"");
						writer.Write (">");
						
						writer.Write ("<table class=\"");
						writer.WritePrefixed ("ButtonContainer");
						writer.Write ("\"");
						// Only the quirks doctype also gets cellpadding and cellspacing as table
						// attributes, next to the border-spacing rule in the style sheet.
						if (DocType == DocTypeConstants.HTML401Quirks)
						{
							writer.Write (" ");
							writer.Write ("cellpadding=\"0\" cellspacing=\"0\"");
						}
						writer.Write (">");
						
						writer.Write ("<tr><td class=\"");
						writer.WritePrefixed ("Button");
						writer.Write ("\"");
						writer.Write (" ");
						writer.Write ("id=\"");
						writer.WritePrefixed ("RH");
						// The id ends in the group index. The script finds the button by prefix,
						// "RH" and index to switch it between the Button and SelectedButton
						// classes.
						writer.WriteInt (groupIndex);
						writer.Write ("\"");
						
						writer.Write (" ");
						writer.Write ("onclick=\"");
						// The group's own click script runs before the expand call. It is left out
						// in the designer, but the expand call is still written.
						if ((Ox2C5.IsNullOrEmpty (OnClientClick) == false) && (control.IsDesignMode () == false))
						{
							writer.WriteStatement (OnClientClick);
						}
						// ispbVI receives the instance prefix through the FF variable, which the
						// script block at the end of this method declares, and then the group
						// index.
						writer.Write ("ispbVI(");
						writer.WritePrefixed ("FF,");
						writer.WriteInt (groupIndex);
						writer.Write (");");
						writer.Write ("\"");
						
						writer.Write (">");
						// A button image replaces the caption entirely, but the caption is still
						// sent to the script for lookups by name.
						if (Ox2C5.IsNullOrEmpty (ButtonImage) == false)
						{
							writer.Write ("<div class=\"");
							writer.WritePrefixed ("Collapse");
							writer.Write ("\"");
							writer.Write (">");
							writer.Write ("<img alt=\"\" src=\"");
							writer.Write (ImagePath);
							writer.Write (ButtonImage);
							writer.Write ("\"");
							writer.Write (" /></div>");
						}
						else
						{
							if (Ox2C5.IsNullOrEmpty (CaptionCssClass) == false)
							{
								writer.Write ("<span class=\"");
								writer.Write (CaptionCssClass);
								writer.Write ("\"");
								writer.Write (">");
							}
							writer.Write (Caption);
							if (Ox2C5.IsNullOrEmpty(CaptionCssClass) == false)
							{
								writer.Write ("</span>");
							}
						}
						writer.Write ("</td></tr>");
						writer.Write ("</table>");
						
						writer.Write ("</div>");
						writer.Write ("</div>");
						
						writer.Write ("<div class=\"");
						writer.WritePrefixed ("Group");
						writer.Write ("\"");
						writer.Write (" ");
						writer.Write ("id=\"");
						// The "MC" container is the part the script animates in height. The "BF"
						// element inside it holds the items and is the part that gets clipped and
						// scrolled.
						writer.WritePrefixed ("MC");
						writer.WriteInt (groupIndex);
						writer.Write ("\"");
						writer.Write (">");
						
						writer.Write ("<div class=\"");
						writer.WritePrefixed ("Items");
						writer.Write ("\"");
						writer.Write (" ");
						writer.Write ("id=\"");
						writer.WritePrefixed ("BF");
						writer.WriteInt (groupIndex);
						writer.Write ("\"");
						writer.Write (">");
						
						// Extra HTML above and below the items goes inside the items element, so
						// it scrolls and is clipped along with them.
						if (Ox2C5.IsNullOrEmpty (HtmlAboveItems) == false)
						{
							writer.Write ("<div>");
							writer.Write (HtmlAboveItems);
							writer.Write ("</div>");
						}
						
						bool isFirstItem = true;
						Items Items = Group.Items;
						int ItemCount = Items.Count;
						for (int itemCount = ItemCount, itemIndex = 0; itemIndex < itemCount; itemIndex++)
						{
							Item Item = Items[itemIndex];
							string ItemCaption = Item.Caption;
							string ItemCaptionCssClass = Item.CaptionCssClass;
							string ItemIconALT = Item.IconALT;
							string ItemIconImage = Item.IconImage;
							string ItemOnClientClick = Item.getInvocation ();
							string ItemTarget = Item.Target;
							string ItemURL;
							if (control.IsDesignMode () == false)
							{
								ItemURL = Item.URL;
							}
							else
							{
								ItemURL = "#";
							}
							
							// One spacer goes before the first item and one after every item, so n
							// items give n + 1 spacers. A group with no items gets none.
							if (isFirstItem == true)
							{
								writer.Write ("<div class=\"");
								writer.WritePrefixed ("ItemSpacing");
								writer.Write ("\"");
								writer.Write (">");
								writer.Write ("</div>");
							}
							
							writer.Write ("<div class=\"");
							writer.WritePrefixed ("Item");
							writer.Write ("\"");
							writer.Write (">");
							
							// The icon position decides only the order and wrapping: Above and
							// Below put the icon in its own Collapse block, Left and Right keep it
							// inline. The CSS adds a 5px margin only on the side facing the
							// caption.
							switch (IconPosition) {
								
								// Icon and caption become two separate links when there is a URL
								// or a click script, and both links carry the same href, onclick
								// and target.
								case IconPositionConstants.Above :
									//write icon (above)
									if (Ox2C5.IsNullOrEmpty (ItemIconImage) == false)
									{
										writer.Write ("<div class=\"");
										writer.WritePrefixed ("Collapse");
										writer.Write ("\"");
										writer.Write (">");
										
										//begin write client scripting
										if ((Ox2C5.IsNullOrEmpty (ItemURL) == false) || (Ox2C5.IsNullOrEmpty (ItemOnClientClick) == false))
										{
											writer.Write ("<a class=\"");
											writer.WritePrefixed ("Collapse");
											writer.Write ("\"");
											
											writer.Write (" ");
											writer.Write ("href=\"");
											if (Ox2C5.IsNullOrEmpty(ItemURL) == false)
											{
												writer.Write (ItemURL);
											}
											else
											{
												writer.Write ("#");
											}
											// The href value is left open. Each optional attribute
											// first closes the quote before it, and the final
											// "\">" closes whichever attribute came last. The
											// onclick value gets a ";" after the item script. Keep
											// this pattern when adding attributes.
											if ((Ox2C5.IsNullOrEmpty (ItemOnClientClick) == false) && (control.IsDesignMode () == false))
											{
												writer.Write ("\"");
												
												writer.Write (" ");
												writer.Write ("onclick=\"");
												writer.Write (ItemOnClientClick);
												writer.Write (";");
											}
											if ((Ox2C5.IsNullOrEmpty (ItemTarget) == false) && (control.IsDesignMode () == false))
											{
												writer.Write ("\"");
												
												writer.Write (" ");
												writer.Write ("target=\"");
												writer.Write (ItemTarget);
											}
											
											writer.Write ("\">");
										}
										//end write client scripting
										
										writer.Write ("<img class=\"");
										writer.WritePrefixed ("ItemIcon");
										writer.Write ("\"");
										writer.Write (" ");
										writer.Write ("src=\"");
										writer.Write (ImagePath);
										writer.Write (ItemIconImage);
										writer.Write ("\"");
										
										writer.Write (" ");
										writer.Write ("alt=\"");
										if (Ox2C5.IsNullOrEmpty (ItemIconALT) == false)
										{
											writer.Write (ItemIconALT);
										}
										writer.Write ("\"");
										writer.Write ("/>");
										
										//begin write client scripting
										if ((Ox2C5.IsNullOrEmpty (ItemURL) == false) || (Ox2C5.IsNullOrEmpty (ItemOnClientClick) == false))
										{
											writer.Write ("</a>");
										}
										//end write client scripting
										
										writer.Write ("</div>");
									}
									//write caption (above)
									if (Ox2C5.IsNullOrEmpty (ItemCaption) == false)
									{
										//write client scripting
										if ((Ox2C5.IsNullOrEmpty (ItemURL) == false) || (Ox2C5.IsNullOrEmpty (ItemOnClientClick) == false))
										{
											// The caption link carries the ItemText class, which
											// holds the item text colour and its hover change.
											// Without a link the caption is plain text and gets no
											// ItemText class.
											writer.Write ("<a class=\"");
											writer.WritePrefixed ("ItemText");
											writer.Write ("\"");
											
											writer.Write (" ");
											writer.Write ("href=\"");
											if (Ox2C5.IsNullOrEmpty(ItemURL) == false)
											{
												writer.Write (ItemURL);
											}
											else
											{
												writer.Write ("#");
											}
											if ((Ox2C5.IsNullOrEmpty (ItemOnClientClick) == false) && (control.IsDesignMode () == false))
											{
												writer.Write ("\"");
												
												writer.Write (" ");
												writer.Write ("onclick=\"");
												writer.Write (ItemOnClientClick);
												writer.Write (";");
											}
											if ((Ox2C5.IsNullOrEmpty (ItemTarget) == false) && (control.IsDesignMode () == false))
											{
												writer.Write ("\"");
												
												writer.Write (" ");
												writer.Write ("target=\"");
												writer.Write (ItemTarget);
											}
											
											writer.Write ("\">");
										}
										if (Ox2C5.IsNullOrEmpty (ItemCaptionCssClass) == false)
										{
											writer.Write ("<span class=\"");
											writer.Write (ItemCaptionCssClass);
											writer.Write ("\"");
											writer.Write (">");
										}
										writer.Write (ItemCaption);
										if (Ox2C5.IsNullOrEmpty (ItemCaptionCssClass) == false)
										{
											writer.Write ("</span>");
										}
										//write client scripting
										if ((Ox2C5.IsNullOrEmpty (ItemURL) == false) || (Ox2C5.IsNullOrEmpty (ItemOnClientClick) == false))
										{
											writer.Write ("</a>");
										}
									}
									break;
								
								// Right puts the caption first and the icon inline after it. No
								// Collapse div is written, so both stay on one line.
								case IconPositionConstants.Right :
									//write caption (left)
									if (Ox2C5.IsNullOrEmpty (ItemCaption) == false)
									{
										//write client scripting
										if ((Ox2C5.IsNullOrEmpty (ItemURL) == false) || (Ox2C5.IsNullOrEmpty (ItemOnClientClick) == false))
										{
											writer.Write ("<a class=\"");
											writer.WritePrefixed ("ItemText");
											writer.Write ("\"");
											
											writer.Write (" ");
											writer.Write ("href=\"");
											if (Ox2C5.IsNullOrEmpty(ItemURL) == false)
											{
												writer.Write (ItemURL);
											}
											else
											{
												writer.Write ("#");
											}
											if ((Ox2C5.IsNullOrEmpty (ItemOnClientClick) == false) && (control.IsDesignMode () == false))
											{
												writer.Write ("\"");
												
												writer.Write (" ");
												writer.Write ("onclick=\"");
												writer.Write (ItemOnClientClick);
												writer.Write (";");
											}
											if ((Ox2C5.IsNullOrEmpty (ItemTarget) == false) && (control.IsDesignMode () == false))
											{
												writer.Write ("\"");
												
												writer.Write (" ");
												writer.Write ("target=\"");
												writer.Write (ItemTarget);
											}
											
											writer.Write ("\">");
										}
										if (Ox2C5.IsNullOrEmpty (ItemCaptionCssClass) == false)
										{
											writer.Write ("<span class=\"");
											writer.Write (ItemCaptionCssClass);
											writer.Write ("\"");
											writer.Write (">");
										}
										writer.Write (ItemCaption);
										if (Ox2C5.IsNullOrEmpty (ItemCaptionCssClass) == false)
										{
											writer.Write ("</span>");
										}
										//write client scripting
										if ((Ox2C5.IsNullOrEmpty (ItemURL) == false) || (Ox2C5.IsNullOrEmpty (ItemOnClientClick) == false))
										{
											writer.Write ("</a>");
										}
									}
									//write icon (right)
									if (Ox2C5.IsNullOrEmpty (ItemIconImage) == false)
									{
										//write client scripting
										if ((Ox2C5.IsNullOrEmpty (ItemURL) == false) || (Ox2C5.IsNullOrEmpty (ItemOnClientClick) == false))
										{
											writer.Write ("<a class=\"");
											writer.WritePrefixed ("Collapse");
											writer.Write ("\"");
											
											writer.Write (" ");
											writer.Write ("href=\"");
											if (Ox2C5.IsNullOrEmpty(ItemURL) == false)
											{
												writer.Write (ItemURL);
											}
											else
											{
												writer.Write ("#");
											}
											if ((Ox2C5.IsNullOrEmpty (ItemOnClientClick) == false) && (control.IsDesignMode () == false))
											{
												writer.Write ("\"");
												
												writer.Write (" ");
												writer.Write ("onclick=\"");
												writer.Write (ItemOnClientClick);
												writer.Write (";");
											}
											if ((Ox2C5.IsNullOrEmpty (ItemTarget) == false) && (control.IsDesignMode () == false))
											{
												writer.Write ("\"");
												
												writer.Write (" ");
												writer.Write ("target=\"");
												writer.Write (ItemTarget);
											}
											
											writer.Write ("\">");
										}
										
										writer.Write ("<img class=\"");
										writer.WritePrefixed ("ItemIcon");
										writer.Write ("\"");
										writer.Write (" ");
										writer.Write ("src=\"");
										writer.Write (ImagePath);
										writer.Write (ItemIconImage);
										writer.Write ("\"");
										
										writer.Write (" ");
										writer.Write ("alt=\"");
										if (Ox2C5.IsNullOrEmpty (ItemIconALT) == false)
										{
											writer.Write (ItemIconALT);
										}
										writer.Write ("\"");
										writer.Write ("/>");
										
										//write client scripting
										if ((Ox2C5.IsNullOrEmpty (ItemURL) == false) || (Ox2C5.IsNullOrEmpty (ItemOnClientClick) == false))
										{
											writer.Write ("</a>");
										}
									}
									break;
								
								// Below puts the caption first and the icon in its own Collapse
								// div under it.
								case IconPositionConstants.Below :
									//write caption (below)
									if (Ox2C5.IsNullOrEmpty (ItemCaption) == false)
									{
										//write client scripting
										if ((Ox2C5.IsNullOrEmpty (ItemURL) == false) || (Ox2C5.IsNullOrEmpty (ItemOnClientClick) == false))
										{
											writer.Write ("<a class=\"");
											writer.WritePrefixed ("ItemText");
											writer.Write ("\"");
											
											writer.Write (" ");
											writer.Write ("href=\"");
											if (Ox2C5.IsNullOrEmpty(ItemURL) == false)
											{
												writer.Write (ItemURL);
											}
											else
											{
												writer.Write ("#");
											}
											if ((Ox2C5.IsNullOrEmpty (ItemOnClientClick) == false) && (control.IsDesignMode () == false))
											{
												writer.Write ("\"");
												
												writer.Write (" ");
												writer.Write ("onclick=\"");
												writer.Write (ItemOnClientClick);
												writer.Write (";");
											}
											if ((Ox2C5.IsNullOrEmpty (ItemTarget) == false) && (control.IsDesignMode () == false))
											{
												writer.Write ("\"");
												
												writer.Write (" ");
												writer.Write ("target=\"");
												writer.Write (ItemTarget);
											}
											
											writer.Write ("\">");
										}
										if (Ox2C5.IsNullOrEmpty (ItemCaptionCssClass) == false)
										{
											writer.Write ("<span class=\"");
											writer.Write (ItemCaptionCssClass);
											writer.Write ("\"");
											writer.Write (">");
										}
										writer.Write (ItemCaption);
										if (Ox2C5.IsNullOrEmpty (ItemCaptionCssClass) == false)
										{
											writer.Write ("</span>");
										}
										//write client scripting
										if ((Ox2C5.IsNullOrEmpty (ItemURL) == false) || (Ox2C5.IsNullOrEmpty (ItemOnClientClick) == false))
										{
											writer.Write ("</a>");
										}
									}
									//write icon (below)
									if (Ox2C5.IsNullOrEmpty (ItemIconImage) == false)
									{
										writer.Write ("<div class=\"");
										writer.WritePrefixed ("Collapse");
										writer.Write ("\"");
										writer.Write (">");
										
										//write client scripting
										if ((Ox2C5.IsNullOrEmpty (ItemURL) == false) || (Ox2C5.IsNullOrEmpty (ItemOnClientClick) == false))
										{
											writer.Write ("<a class=\"");
											writer.WritePrefixed ("Collapse");
											writer.Write ("\"");
											
											writer.Write (" ");
											writer.Write ("href=\"");
											if (Ox2C5.IsNullOrEmpty(ItemURL) == false)
											{
												writer.Write (ItemURL);
											}
											else
											{
												writer.Write ("#");
											}
											if ((Ox2C5.IsNullOrEmpty (ItemOnClientClick) == false) && (control.IsDesignMode () == false))
											{
												writer.Write ("\"");
												
												writer.Write (" ");
												writer.Write ("onclick=\"");
												writer.Write (ItemOnClientClick);
												writer.Write (";");
											}
											if ((Ox2C5.IsNullOrEmpty (ItemTarget) == false) && (control.IsDesignMode () == false))
											{
												writer.Write ("\"");
												
												writer.Write (" ");
												writer.Write ("target=\"");
												writer.Write (ItemTarget);
											}
											
											writer.Write ("\">");
										}
										
										writer.Write ("<img class=\"");
										writer.WritePrefixed ("ItemIcon");
										writer.Write ("\"");
										writer.Write (" ");
										writer.Write ("src=\"");
										writer.Write (ImagePath);
										writer.Write (ItemIconImage);
										writer.Write ("\"");
										
										writer.Write (" ");
										writer.Write ("alt=\"");
										if (Ox2C5.IsNullOrEmpty (ItemIconALT) == false)
										{
											writer.Write (ItemIconALT);
										}
										writer.Write ("\"");
										writer.Write ("/>");
										
										//write client scripting
										if ((Ox2C5.IsNullOrEmpty (ItemURL) == false) || (Ox2C5.IsNullOrEmpty (ItemOnClientClick) == false))
										{
											writer.Write ("</a>");
										}
										
										writer.Write ("</div>");
									}
									break;
								
								// Left puts the icon first and the caption after it on the same
								// line.
								case IconPositionConstants.Left :
									//write icon (left)
									if (Ox2C5.IsNullOrEmpty (ItemIconImage) == false)
									{
										//write client scripting
										if ((Ox2C5.IsNullOrEmpty(ItemURL) == false) || (Ox2C5.IsNullOrEmpty(ItemOnClientClick) == false))
										{
											writer.Write ("<a class=\"");
											writer.WritePrefixed ("Collapse");
											writer.Write ("\"");
											
											writer.Write (" ");
											writer.Write ("href=\"");
											if (Ox2C5.IsNullOrEmpty(ItemURL) == false)
											{
												writer.Write (ItemURL);
											}
											else
											{
												writer.Write ("#");
											}
											if ((Ox2C5.IsNullOrEmpty (ItemOnClientClick) == false) && (control.IsDesignMode () == false))
											{
												writer.Write ("\"");
												
												writer.Write (" ");
												writer.Write ("onclick=\"");
												writer.Write (ItemOnClientClick);
												writer.Write (";");
											}
											if ((Ox2C5.IsNullOrEmpty (ItemTarget) == false) && (control.IsDesignMode () == false))
											{
												writer.Write ("\"");
												
												writer.Write (" ");
												writer.Write ("target=\"");
												writer.Write (ItemTarget);
											}
											
											writer.Write ("\">");
										}
										
										writer.Write ("<img class=\"");
										writer.WritePrefixed ("ItemIcon");
										writer.Write ("\"");
										writer.Write (" ");
										writer.Write ("src=\"");
										writer.Write (ImagePath);
										writer.Write (ItemIconImage);
										writer.Write ("\"");
										
										writer.Write (" ");
										writer.Write ("alt=\"");
										if (Ox2C5.IsNullOrEmpty (ItemIconALT) == false)
										{
											writer.Write (ItemIconALT);
										}
										writer.Write ("\"");
										writer.Write ("/>");
										
										//write client scripting
										if ((Ox2C5.IsNullOrEmpty(ItemURL) == false) || (Ox2C5.IsNullOrEmpty(ItemOnClientClick) == false))
										{
											writer.Write ("</a>");
										}
									}
									//write caption (right)
									if (Ox2C5.IsNullOrEmpty (ItemCaption) == false)
									{
										//write client scripting
										if ((Ox2C5.IsNullOrEmpty(ItemURL) == false) || (Ox2C5.IsNullOrEmpty(ItemOnClientClick) == false))
										{
											writer.Write ("<a class=\"");
											writer.WritePrefixed ("ItemText");
											writer.Write ("\"");
											
											writer.Write (" ");
											writer.Write ("href=\"");
											if (Ox2C5.IsNullOrEmpty(ItemURL) == false)
											{
												writer.Write (ItemURL);
											}
											else
											{
												writer.Write ("#");
											}
											if ((Ox2C5.IsNullOrEmpty (ItemOnClientClick) == false) && (control.IsDesignMode () == false))
											{
												writer.Write ("\"");
												
												writer.Write (" ");
												writer.Write ("onclick=\"");
												writer.Write (ItemOnClientClick);
												writer.Write (";");
											}
											if ((Ox2C5.IsNullOrEmpty (ItemTarget) == false) && (control.IsDesignMode () == false))
											{
												writer.Write ("\"");
												
												writer.Write (" ");
												writer.Write ("target=\"");
												writer.Write (ItemTarget);
											}
											
											writer.Write ("\">");
										}
										if (Ox2C5.IsNullOrEmpty (ItemCaptionCssClass) == false)
										{
											writer.Write ("<span class=\"");
											writer.Write (ItemCaptionCssClass);
											writer.Write ("\"");
											writer.Write (">");
										}
										writer.Write (ItemCaption);
										if (Ox2C5.IsNullOrEmpty (ItemCaptionCssClass) == false)
										{
											writer.Write ("</span>");
										}
										//write client scripting
										if ((Ox2C5.IsNullOrEmpty(ItemURL) == false) || (Ox2C5.IsNullOrEmpty(ItemOnClientClick) == false))
										{
											writer.Write ("</a>");
										}
									}
									break;
								
							} //end switch
							
							writer.Write ("</div>");
							
							writer.Write ("<div class=\"");
							writer.WritePrefixed ("ItemSpacing");
							writer.Write ("\"");
							writer.Write (">");
							writer.Write ("</div>");
							isFirstItem = false;
						}
						
						if (Ox2C5.IsNullOrEmpty (HtmlBelowItems) == false)
						{
							writer.Write ("<div>");
							writer.Write (HtmlBelowItems);
							writer.Write ("</div>");
						}
						
						// These close the items element BF and the group container MC.
						writer.Write ("</div>");
						writer.Write ("</div>");
					}
					
					// Scroll arrows exist only in the calculated-height mode. They start as "up
					// disabled" and "down enabled", and the script sets the right classes when a
					// group opens.
					if (ExpandMode == ExpandModeConstants.SingleGroupCalculatedHeight)
					{
						// write HTML for scrolling indicators
						writer.Write ("<div class=\"");
						writer.WritePrefixed ("ScrollUpDisabledImage");
						writer.Write ("\"");
						
						writer.Write (" ");
						writer.Write ("id=\"");
						writer.WritePrefixed ("BY");
						writer.Write ("\"");
						
						// On click, scrolling runs while the button is held, and stops on release
						// or when the pointer leaves. On mouse-over, hovering scrolls at the slow
						// 50ms rate; pressing switches to the 15ms rate and releasing switches
						// back.
						if (ScrollMode == ScrollModeConstants.CustomImagesOnClick)
						{
							writer.Write (" ");
							writer.Write ("onmousedown=\"");
							writer.Write ("ispbDO(");
							writer.WritePrefixed ("FF);");
							writer.Write ("\"");
							
							writer.Write (" ");
							writer.Write ("onmouseup=\"");
							writer.Write ("ispbXZ(");
							writer.WritePrefixed ("FF);");
							writer.Write ("\"");
							
							writer.Write (" ");
							writer.Write ("onmouseout=\"");
							writer.Write ("ispbXZ(");
							writer.WritePrefixed ("FF);");
							writer.Write ("\"");
						}
						else if (ScrollMode == ScrollModeConstants.CustomImagesOnMouseOver)
						{
							writer.Write (" ");
							writer.Write ("onmouseover=\"");
							writer.Write ("ispbDO(");
							writer.WritePrefixed ("FF);");
							writer.Write ("\"");
							
							writer.Write (" ");
							writer.Write ("onmouseout=\"");
							writer.Write ("ispbXZ(");
							writer.WritePrefixed ("FF);");
							writer.Write ("\"");
							
							writer.Write (" ");
							writer.Write ("onmousedown=\"");
							writer.Write ("ispbII(");
							writer.WritePrefixed ("FF);");
							writer.Write ("\"");
							
							writer.Write (" ");
							writer.Write ("onmouseup=\"");
							// Releasing the button returns scrolling to the slow rate set on
							// hover.
							writer.Write ("ispbXC(");
							writer.WritePrefixed ("FF);");
							writer.Write ("\"");
						}
						// Any other scroll mode writes the arrow with no handlers.
						writer.Write ("></div>");
						
						// The down arrow mirrors the up arrow, with ispbLX in place of ispbDO.
						// ispbXZ stops both.
						writer.Write ("<div class=\"");
						writer.WritePrefixed ("ScrollDownEnabledImage");
						writer.Write ("\"");
						
						writer.Write (" ");
						writer.Write ("id=\"");
						writer.WritePrefixed ("FT");
						writer.Write ("\"");
						
						if (ScrollMode == ScrollModeConstants.CustomImagesOnClick)
						{
							writer.Write (" ");
							writer.Write ("onmousedown=\"");
							writer.Write ("ispbLX(");
							writer.WritePrefixed ("FF);");
							writer.Write ("\"");
							
							writer.Write (" ");
							writer.Write ("onmouseup=\"");
							writer.Write ("ispbXZ(");
							writer.WritePrefixed ("FF);");
							writer.Write ("\"");
							
							writer.Write (" ");
							writer.Write ("onmouseout=\"");
							writer.Write ("ispbXZ(");
							writer.WritePrefixed ("FF);");
							writer.Write ("\"");
						}
						else if (ScrollMode == ScrollModeConstants.CustomImagesOnMouseOver)
						{
							writer.Write (" ");
							writer.Write ("onmouseover=\"");
							writer.Write ("ispbLX(");
							writer.WritePrefixed ("FF);");
							writer.Write ("\"");
							
							writer.Write (" ");
							writer.Write ("onmouseout=\"");
							writer.Write ("ispbXZ(");
							writer.WritePrefixed ("FF);");
							writer.Write ("\"");
							
							writer.Write (" ");
							writer.Write ("onmousedown=\"");
							writer.Write ("ispbII(");
							writer.WritePrefixed ("FF);");
							writer.Write ("\"");
							
							writer.Write (" ");
							writer.Write ("onmouseup=\"");
							writer.Write ("ispbXC(");
							writer.WritePrefixed ("FF);");
							writer.Write ("\"");
						}
						writer.Write ("></div>");
					}
					
					// These close the inner border, VV and the MY wrapper, so the properties block
					// below sits outside the visible control.
					writer.Write ("</div>");
					writer.Write ("</div>");
					writer.Write ("</div>");
					
					//write properties for the client script
					writer.Write ("<div ");
					writer.Write ("id=\"");
					writer.WritePrefixed ("PT");
					writer.Write ("\" ");
					// The block is parsed by the script from innerHTML. That is why quotes are
					// written as &quot;, which the script turns back, together with &lt;, &gt; and
					// &amp;, before JSON.parse.
					writer.Write ("style=\"display:none;\""); //hide non-visible content in the page
					// Only values that differ from the script's defaults are written. Each skip
					// condition below must match the fallback the script applies.
					writer.Write (">{&quot;ispbDT&quot;:");
					// DocType is always written, and written first, so every later property can
					// start with a comma and the object never opens with one. With only DocType
					// value 2, the unescaped block reads {"ispbDT":2}.
					writer.WriteInt ((int) DocType);
					
					//write AutoSizeToFrame property
					if (AutoSizeToFrame == true)
					{
						writer.Write (",");
						writer.Write ("&quot;ispbBX&quot;:");
						writer.WriteBool (AutoSizeToFrame);
					}
					
					if (GroupCount > 0)
					{
						//write captions
						writer.Write (",");
						// Captions are listed in group order, so a caption's position is the index
						// ispbJX returns for it. With no groups the list is left out and the
						// script uses an empty one.
						writer.Write ("&quot;ispbES&quot;:");
						writer.Write ("[");
						bool isFirst = true;
						int count = Groups.Count;
						for (int index = 0; index < count; index++)
						{
							Group Group = Groups[index];
							string Caption = Group.Caption;
							if (isFirst == true)
							{
								isFirst = false;
							}
							else
							{
								writer.Write (",");
							}
							writer.Write ("&quot;");
							// Captions are encoded for JSON inside the HTML attribute. The
							// script uses them to find a section by its caption, ignoring case.
							writer.WriteEncoded (Caption);
							writer.Write ("&quot;");
						}
						writer.Write ("]");
					}
					
					// ispbZY decides whether switches animate: the script animates only when it
					// equals ispbNS and the request is not one of the immediate ones.
					if (Effect != EffectConstants.Slide)
					{
						//write Effect property
						writer.Write (",");
						writer.Write ("&quot;ispbZY&quot;:");
						writer.WriteInt ((int) Effect);
					}
					
					// precalculate ExpandMode == MultiGroupContentHeight
					bool writeExpandedGroups = ((GroupCount > 0) && (ExpandMode == ExpandModeConstants.MultiGroupContentHeight));
					// ispbZT lists the indexes of expanded groups, for example [0,2] when the
					// first and third are expanded, or [] when none is. The load handler toggles
					// each listed section, and since all sections start closed, that opens them.
					if (writeExpandedGroups == true)
					{
						//write expanded group indexes
						writer.Write (",");
						writer.Write ("&quot;ispbZT&quot;:");
						writer.Write ("[");
						bool isFirst = true;
						int count = Groups.Count;
						for (int index = 0; index < count; index++)
						{
							Group Group = Groups[index];
							bool expanded = Group.Expanded;
							if (expanded == true)
							{
								if (isFirst == true)
								{
									isFirst = false;
								}
								else
								{
									writer.Write (",");
								}
								writer.WriteInt (index);
							}
						}
						writer.Write ("]");
					}
					
					if (ExpandMode != ExpandModeConstants.SingleGroupCalculatedHeight)
					{
						//write ExpandMode property
						writer.Write (",");
						writer.Write ("&quot;ispbYY&quot;:");
						writer.WriteInt ((int) ExpandMode);
					}
					
					// FollowYScroll, sent as ispbHP, makes the scroll handler move the wrapper
					// after each pause in scrolling.
					if (FollowYScroll == true)
					{
						//write FollowYScroll property
						writer.Write (",");
						writer.Write ("&quot;ispbHP&quot;:");
						writer.WriteBool (FollowYScroll);
					}
					
					// A non-zero index is written for the load handler. 0 is the script default,
					// which opens the first section.
					if (InitialSectionIndex != 0)
					{
						//write initial section index
						writer.Write (",");
						writer.Write ("&quot;ispbIY&quot;:");
						writer.WriteInt (InitialSectionIndex);
					}
					
					// 300 and 32 in the checks below are the script's own defaults for height and
					// section height.
					if (Height != 300)
					{
						//write Height property
						writer.Write (",");
						writer.Write ("&quot;ispbVK&quot;:");
						writer.WriteInt (Height);
					}
					
					// InsertHandlers, sent as ispbNM, lets the load and resize handlers act on
					// this instance. Without it the page must call ShowSection itself, for example
					// with the string from GetShowSectionScript.
					if (InsertHandlers == true)
					{
						//write InsertHandlers property
						writer.Write (",");
						writer.Write ("&quot;ispbNM&quot;:");
						writer.WriteBool (InsertHandlers);
					}
					
					if (SectionHeight != 32)
					{
						//write SectionHeight property
						writer.Write (",");
						writer.Write ("&quot;ispbVQ&quot;:");
						writer.WriteInt (SectionHeight);
					}
					
					// Top, sent as ispbWC, is the gap follow-scroll keeps between the page's
					// scroll position and the wrapper's top.
					if (Top != 0)
					{
						//write Top property
						writer.Write (",");
						writer.Write ("&quot;ispbWC&quot;:");
						writer.WriteInt (Top);
					}
					
					// ispbAB decides how the open section scrolls. With ispbYV the items element
					// gets a fixed height and overflow:auto; otherwise it is clipped and the
					// arrows move it.
					if (ScrollMode != ScrollModeConstants.CustomImagesOnClick)
					{
						//write ScrollMode property
						writer.Write (",");
						writer.Write ("&quot;ispbAB&quot;:");
						writer.WriteInt ((int) ScrollMode);
					}
					
					// The closing brace ends the object. The script reads it only when ispbMW is
					// first called for this prefix.
					writer.Write ("}</div>");
					break;
				
			} //end switch
			
			
			//write script
			writer.Write ("<script type=\"text/javascript\">");
			// The inline script declares this instance's names: the prefix followed by
			// DetectedBrowser, ShowSection, SetHeight and Refresh, and in the modern mode also FF.
			switch (generateMode) {
				
				case GenerateConstants.BasicHTML :
					// Page script can read DetectedBrowser to tell which layout was sent.
					writer.Write ("var ");
					writer.WritePrefixed ("DetectedBrowser=\"BasicHTML\";");
					writer.Write ("function ");
					writer.WritePrefixed ("ShowSection(");
					// Basic browsers get empty functions with the same names, so page code that
					// calls ShowSection, SetHeight or Refresh does not fail. The single-group
					// modes take an id argument and the multi-group mode takes none.
					if ((ExpandMode == ExpandModeConstants.SingleGroupCalculatedHeight) || (ExpandMode == ExpandModeConstants.SingleGroupContentHeight))
					{
						writer.Write ("id");
					}
					writer.Write ("){}");
					writer.Write ("function ");
					writer.WritePrefixed ("SetHeight(px){}");
					writer.Write ("function ");
					writer.WritePrefixed ("Refresh(){}");
					break;
				
				case GenerateConstants.ModernDHTML :
					writer.Write ("var ");
					writer.WritePrefixed ("DetectedBrowser=\"ModernDHTML\";");
					writer.Write ("var ");
					// FF holds the prefix as a string. Every generated handler and wrapper
					// function passes it to the shared script, which uses it to find this
					// instance's ids and cached properties.
					writer.WritePrefixed ("FF=\"");
					writer.Write (GeneratedPrefix);
					writer.Write ("\";");
					// The instance joins the shared list only if the shared script is already
					// defined. Otherwise the window handlers never see this instance.
					writer.Write ("if(typeof ispbAX!=\"undefined\"){ispbAX.push(");
					writer.WritePrefixed ("FF);");
					if (control.IsReservedFlag1 () == true)
					{
						// In Studio the load and resize handlers are not registered.
						writer.Write ("ispbDR=false;");
					}
					writer.Write ("}");
					
					writer.Write ("function ");
					// ShowSection forwards to ispbAV, so a call from the page shows sections at
					// once, without animation.
					writer.WritePrefixed ("ShowSection(");
					if ((ExpandMode == ExpandModeConstants.SingleGroupCalculatedHeight) || (ExpandMode == ExpandModeConstants.SingleGroupContentHeight))
					{
						writer.Write ("id){ispbAV(");
						writer.WritePrefixed ("FF,id");
					}
					else if (ExpandMode == ExpandModeConstants.MultiGroupContentHeight)
					{
						writer.Write ("){ispbAV(");
						// The multi-group mode passes all arguments on. The script unwraps a
						// single array argument, so both ShowSection(0,2) and ShowSection([0,2])
						// work.
						writer.WritePrefixed ("FF,arguments");
					}
					writer.Write (");");
					writer.Write ("}");
					
					writer.Write ("function ");
					// SetHeight forwards the pixel value. The script ignores non-numbers and acts
					// only when ispbYY equals ispbAS, the default used when ExpandMode is left at
					// SingleGroupCalculatedHeight.
					writer.WritePrefixed ("SetHeight(px){ispbEQ(");
					writer.WritePrefixed("FF,px);");
					writer.Write ("}");
					
					writer.Write ("function ");
					// Refresh re-measures only when AutoSizeToFrame is on; otherwise the script
					// call does nothing.
					writer.WritePrefixed ("Refresh(){ispbWP(");
					writer.WritePrefixed ("FF);");
					writer.Write ("}");
					break;
				
			} //end switch
			writer.Write ("</script>\r\n");
			
			//generate HTML footer comment
			if (control.IsBrandingHidden () == false)
			{
				writer.Write ("<!-- End PanelBar -->\r\n");
			}
		}
		
		
		/// <summary>
		/// Returns the client script call that shows the initially expanded sections of the server control.
		/// </summary>
		internal static string GetShowSectionScript (PanelBar control)
		{
			// The prefix and the index come from the same sources GenerateHtml uses, so the call
			// names the function GenerateHtml declares.
			string ShowSectionCall = "";
			
			string GeneratedPrefix = control.GeneratedPrefix;
			int InitialSectionIndex = control.GetSelectedGroupIndex ();
			ExpandModeConstants ExpandMode = control.ExpandMode;
			
			// For the single-group modes this builds the prefix plus "ShowSection(" and the index,
			// for example "pb1ShowSection(3)". For the multi-group mode with groups 0 and 2
			// expanded it gives "pb1ShowSection(0,2)", and with none expanded "pb1ShowSection()".
			ShowSectionCall = ShowSectionCall + GeneratedPrefix + "ShowSection(";
			// Any other ExpandMode leaves the parentheses empty, giving for example
			// "pb1ShowSection()".
			switch (ExpandMode) {
				
				case ExpandModeConstants.SingleGroupCalculatedHeight :
				case ExpandModeConstants.SingleGroupContentHeight :
					ShowSectionCall += InitialSectionIndex;
					break;
				
				case ExpandModeConstants.MultiGroupContentHeight :
					bool isFirst = true;
					Groups Groups = control.Groups;
					int count = Groups.Count;
					// Indexes are listed in ascending group order, the same order as the ispbZT
					// list in the properties block.
					for (int index = 0; index < count; index++)
					{
						Group Group = Groups[index];
						bool Expanded = Group.Expanded;
						if (Expanded == true)
						{
							if (isFirst == false)
							{
								ShowSectionCall += ",";
							}
							ShowSectionCall += index;
							isFirst = false;
						}
					}
					break;
				
			} //end switch
			ShowSectionCall += ")";
			
			return ShowSectionCall;
		}
		
		/// <summary>
		/// Generates javascript for a client functionality.
		/// <param name="control">The control instance.</param>
		/// </summary>
		internal static string GetRefreshScript (PanelBar control)
		{
			string GeneratedPrefix = control.GeneratedPrefix;
			// Returns the call to the instance's Refresh function, for example "pb1Refresh()". In
			// basic browsers that function does nothing.
			return GeneratedPrefix + "Refresh()";
		}
		
	} //end PanelBarRenderer
	
} //end namespace
