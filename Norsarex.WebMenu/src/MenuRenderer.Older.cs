/*
 * Writes the HTML for a menu control in one pass. It copies the menu's bar, font, path and
 * behavior settings into locals, wraps the output in optional banner comments, renders every group
 * through the group overload, and then, when the display mode is horizontal or vertical, writes a
 * menu bar whose markup depends on the browser family picked by generate. Each visible group
 * becomes one bar button whose element id and event handlers are built from the generated prefix
 * and the group's client ID. Client IDs are assigned in the group loop and read back while the bar
 * is built, so that loop must run first.
 */
using System;
using System.Resources;
using System.Xml.Serialization;
using System.Security;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Security.Permissions;
using System.Web.UI.Design;
using System.Drawing.Design;
using System.Drawing;
using Microsoft.Win32;
using System.Web;
using System.Web.UI.Design.WebControls;
using System.Web.UI.MobileControls;

namespace Norsarex.WebMenu
{
	internal partial class MenuRenderer
	{
		/// <summary>
		/// Nothing is returned; the only result is the text sent to writer, in order. menu supplies
		/// every setting, and generate picks the case used in each bar switch below; a generate
		/// value that no case lists gets the groups and banners but no bar markup.
		/// </summary>
		internal static void RenderMenu(WebMenu menu, GenerateConstants generate, EscapingTextWriter writer)
		{
			// Every CSS class, element id and script function name written below starts with this
			// prefix, so "Btns" becomes prefix + "Btns" and the handler "BD" becomes prefix +
			// "BD". Changing how it is joined would break the link between markup and the prefixed
			// names.
			string prefix = menu.GeneratedPrefix;
			// Read once up front; it only decides whether the extra evaluation line is added to
			// the opening banner.
			bool isLicensed = menu.IsLicensed();
			int borderSize, zIndex;
			// imagePath starts as null and is only set when the path chosen below is non-empty.
			// Every image src in this method is imagePath followed by a file name, so with no path
			// set only the bare file name, such as clearPixelImage, ends up in src.
			string clearPixelImage, serverImagePath, localImagePath, imagePath = null;
			string outerShadowColor, outerHighlightColor, innerShadowColor, innerHighlightColor, barBackColor, fontColor, fontFamily;
			int paddingRight, paddingLeft, paddingBottom, paddingTop;
			MenuBar menuBar;
			Font buttonFont;
			bool dockEnabled, dragEnabled, showOnMouseOver, overlayObjects;
			// These two defaults are overwritten at once from menuBar; a displayMode that is
			// neither Horizontal nor Vertical skips both bar switches and leaves only the group
			// output and the banners.
			DisplayModeConstants displayMode = DisplayModeConstants.None;
			DisplayStyleConstants displayStyle = DisplayStyleConstants.Normal;
			BehaviorConstants behavior;
			DocTypeConstants docType = DocTypeConstants.None;
			// All settings are copied into locals once, so the long branches below read plain
			// variables; the border colors are later reassigned locally for a size-1 border
			// without touching menuBar itself.
			zIndex = menu.ZIndex;
			clearPixelImage = menu.ClearPixelImage;
			serverImagePath = menu.ServerImagePath;
			localImagePath = menu.LocalImagePath;
			string menuBackColor = menu.BackgroundColor;
			behavior = menu.BehaviorFlags;
			menuBar = menu.MenuBar;
			// The four edge colors feed only the table border used by the NN4 and PocketIE
			// branches; the IE, Opera and Mozilla branches rely on prefixed CSS classes instead.
			innerHighlightColor = menuBar.InnerHighlightColor;
			innerShadowColor = menuBar.InnerShadowColor;
			outerHighlightColor = menuBar.OuterHighlightColor;
			outerShadowColor = menuBar.OuterShadowColor;
			barBackColor = menuBar.BackgroundColor;
			borderSize = menuBar.BorderSize;
			// dockEnabled and dragEnabled decide which wrapper elements surround the horizontal
			// bar; the vertical branches do not read them.
			dockEnabled = menuBar.AbsoluteDockEnabled;
			dragEnabled = menuBar.AbsoluteDragEnabled;
			showOnMouseOver = menuBar.ShowOnMouseOver;
			displayMode = menuBar.DisplayMode;
			displayStyle = menuBar.DisplayStyle;
			overlayObjects = menu.OverlayIEObjects;
			docType = menu.DocType;
			// Font color and family are used only by the PocketIE branches, which write them into
			// a font tag; the four paddings are used only by the IE and Opera branches, each
			// raised by 1 pixel.
			buttonFont = menu.ButtonFont;
			fontColor = buttonFont.Color;
			fontFamily = buttonFont.Family;
			paddingRight = buttonFont.PaddingRight;
			paddingLeft = buttonFont.PaddingLeft;
			paddingBottom = buttonFont.PaddingBottom;
			paddingTop = buttonFont.PaddingTop;

			// Picks the image folder: in design mode outside Studio the local path is used,
			// otherwise the server path. For example, at runtime with ServerImagePath "img/" the
			// clear pixel src becomes "img/" + clearPixelImage; if the chosen path is empty,
			// imagePath stays null even when the other path is set.
			if (menu.IsDesignMode() && !menu.IsStudio())
			{
				if (!StringHelper.IsEmpty(localImagePath))
				{
					imagePath = localImagePath;
				}
			}
			else
			{
				if (!StringHelper.IsEmpty(serverImagePath))
				{
					imagePath = serverImagePath;
				}
			}
			// The banner comments are written only when not suppressed, and the matching closing
			// comment at the end of the method checks the same flag, so both appear or neither
			// does.
			if (!menu.IsCommentSuppressed())
			{
				if (menu.IsStudio())
				{
					// Studio and runtime builds get different opening banners; the rest of the
					// banner is shared.
					writer.Write("\r\n<!-- Norsarex WebMenu Studio -->\r\n");
				}
				else
				{
					writer.Write("\r\n<!-- Norsarex WebMenu for ASP.NET -->\r\n");
				}
				if (!isLicensed)
				{
					writer.Write("<!-- EVALUATION VERSION -->\r\n");
				}
				writer.Write("<!-- WebMenu HTML Structure Copyright (c) 2000-2010 Norsarex, Inc. -->\r\n");
			}
			// Groups are rendered before any bar markup, so every group's content comes first in
			// the output and the bar follows it.
			Groups groups = menu.Groups;
			int groupCount = groups.Count;
			// renderIndex and renderId are declared outside the loop and passed by reference, so
			// whatever the group overload does to them carries into the next group's call instead
			// of restarting at 0 and 1.
			int renderIndex = 0;
			int renderId = 1;
			for (int index = 0; index < groupCount; index++)
			{
				Group group = groups[index];
				string groupId = group.ID;
				// A group with no ID ends the whole method here: groups after it are not rendered,
				// no bar is written and the closing banner is skipped.
				if (groupId == null)
				{
					return;
				}
				// The group's ID is stored as its client ID before its content is rendered; the
				// bar loops below read it back with GetClientId to build button ids such as prefix
				// + "MBtn" + clientId.
				group.SetClientId(groupId);
				// The final null and 0 arguments are the values passed for the top-level call of
				// each group.
				RenderMenu(menu, group, generate, writer, null, 0, ref renderIndex, ref renderId);
			}
			if (displayMode == DisplayModeConstants.Horizontal)
			{
				// The collection is fetched again from menu, but groupCount is the count taken
				// before the group loop, and every bar loop below iterates up to that value.
				groups = menu.Groups;
				switch (generate)
				{
					// The four IE cases share one markup path; differences between them are tested
					// inside, mostly IE8 and IE9 combined with the XHTML 1.0 Transitional doc
					// type.
					case GenerateConstants.IE6DHTML:
					case GenerateConstants.IE7DHTML:
					case GenerateConstants.IE8DHTML:
					case GenerateConstants.IE9DHTML:
						// With docking on, a Dock div holding a span with a dotted white border
						// and a 1x1 clear pixel is written ahead of the buttons; it is written
						// before the Btns div so it precedes the bar in the page.
						if (dockEnabled)
						{
							writer.Write("\r\n<div class=\"");
							writer.Write(prefix);
							writer.Write("Dock\" id=\"");
							writer.Write(prefix);
							writer.Write("Dock\"><span id=\"");
							writer.Write(prefix);
							writer.Write(
								"IDk\" style=\"display:block; border:dotted #ffffff 1px; width:100%;\"><img src=\"");
							writer.Write(imagePath);
							writer.Write(clearPixelImage);
							writer.Write("\" width=\"1\" height=\"1\" /></span></div>");
						}
						// Btns is the outer bar container; its id and class both use the prefix,
						// and the drag handle below passes it by that id.
						writer.Write("<div class=\"");
						writer.Write(prefix);
						writer.Write("Btns\"");
						// Only a draggable bar gets a width here: "auto" under XHTML 1.0
						// Transitional and "1px" for other doc types; without dragging no style
						// attribute is written.
						if (dragEnabled)
						{
							if (docType == DocTypeConstants.XHTML10Transitional)
							{
								writer.Write(" style=\"width:auto\"");
							}
							else
							{
								writer.Write(" style=\"width:1px\"");
							}
						}
						writer.Write(" id=\"");
						writer.Write(prefix);
						// onselectstart returns false, which blocks text selection when the user
						// drags across the bar buttons.
						writer.Write("Btns\" onselectstart=\"");
						// When the MixedScript behavior flag is set, "jscript:" is put before the
						// handler code; this prefix is repeated for each IE handler below so the
						// flag applies to all of them.
						if ((behavior & BehaviorConstants.MixedScript) != 0)
						{
							writer.Write("jscript:");
						}
						writer.Write("return false;\">");
						writer.Write("<div class=\"");
						writer.Write(prefix);
						writer.Write("IBr\"");
						// The inner IBr div gets width:auto only for IE8 or IE9 with XHTML 1.0
						// Transitional; every other IE combination writes a bare div.
						if (generate == GenerateConstants.IE8DHTML || generate == GenerateConstants.IE9DHTML)
						{
							if (docType == DocTypeConstants.XHTML10Transitional)
							{
								writer.Write(" style=\"width:auto\"");
							}
						}
						writer.Write(">");
						// The buttons sit in a table of width 1 whose cells are written one per
						// visible group, followed by a final 100% cell after the loop.
						writer.Write(
							"<table width=\"1\" cellspacing=\"0\" cellpadding=\"0\" border=\"0\">");
						writer.Write("<tr>");
						// A draggable bar gets a first cell holding the Hdl handle and a second
						// cell holding a 2px spacer before the buttons.
						if (dragEnabled)
						{
							writer.Write("<td style=\"padding:2px; height:100%\" nowrap=\"nowrap\">");
							writer.Write("<span class=\"");
							writer.Write(prefix);
							writer.Write("Hdl\" id=\"");
							writer.Write(prefix);
							writer.Write("Hdl\"");
							// The style attribute is omitted only for IE8 or IE9 with XHTML 1.0
							// Transitional; that same combination instead gets a clear pixel image
							// inside the handle below.
							if ((generate != GenerateConstants.IE8DHTML && generate != GenerateConstants.IE9DHTML) ||
							    docType != DocTypeConstants.XHTML10Transitional)
							{
								writer.Write(" style=\"");
								// In design mode outside Studio, and for doc types whose numeric
								// value is 1 or less, the attribute is written as an empty
								// style="".
								if (!menu.IsDesignMode() || menu.IsStudio())
								{
									if ((int) docType > 1)
									{
										writer.Write("display:block;width:1px;");
									}
								}

								writer.Write("\"");
							}
							// Pressing the handle calls the prefixed BDS function with the Btns
							// element looked up through document.all by its prefixed id.
							writer.Write(" onmousedown=\"");
							if ((behavior & BehaviorConstants.MixedScript) != 0)
							{
								writer.Write("jscript:");
							}
							writer.Write(prefix);
							writer.Write("BDS(document.all.");
							writer.Write(prefix);
							writer.Write("Btns);\">");
							if (generate == GenerateConstants.IE8DHTML || generate == GenerateConstants.IE9DHTML)
							{
								if (docType == DocTypeConstants.XHTML10Transitional)
								{
									writer.Write("<img src=\"");
									writer.Write(imagePath);
									writer.Write(clearPixelImage);
									writer.Write("\" width=\"1\" height=\"1\" />");
								}
							}
							writer.Write("</span>");
							writer.Write("</td>");
							// The spacer cell keeps 2 pixels between the handle and the first
							// button.
							writer.Write("<td>");
							writer.Write("<span style=\"display:block; width:2px\"></span>");
							writer.Write("</td>");
						}
						// Each group gets at most one button cell; groups with ShowMenuBarItem
						// false are skipped but still had their content rendered in the first
						// loop.
						for (int index = 0; index < groupCount; index++)
						{
							Group group = groups[index];
							string clientId = group.GetClientId();
							string caption = group.Caption;
							string onClick;
							bool showItem = group.ShowMenuBarItem;
							// In design mode the group's OnMenuBarClick script is replaced by an
							// empty string, so the designer output carries no user click code and
							// always takes the no-script branch below.
							if (!menu.IsDesignMode())
							{
								onClick = group.OnMenuBarClick;
							}
							else
							{
								onClick = "";
							}
							int iconWidth = group.IconWidth;
							int iconHeight = group.IconHeight;
							int iconPadding = group.IconPaddingRight;
							string iconImage = group.IconImage;
							string iconToolTip = group.IconToolTip;
							bool clickOnMouseDown = group.ClickOnMouseDown;
							// A null client ID ends the method here, after the opening Btns and
							// IBr divs and table have been written but before their closing tags.
							if (clientId == null)
							{
								return;
							}
							if (showItem)
							{
								Items items = group.Items;
								// itemCount decides which handler set the button gets: a group
								// with zero items acts as a plain button, while a group with items
								// behaves as a drop-down trigger.
								int itemCount = -1;
								itemCount = items.Count;
								writer.Write("<td unselectable=\"on\" class=\"");
								writer.Write(prefix);
								writer.Write("Btn\" id=\"");
								writer.Write(prefix);
								writer.Write("MBtn");
								writer.Write(clientId);
								writer.Write("\" onmouseover=\"");
								if ((behavior & BehaviorConstants.MixedScript) != 0)
								{
									writer.Write("jscript:");
								}
								// For a group with no items, onmouseover first calls the prefixed
								// HP with 0 and then a hover function: BSX for the TabStrip
								// display style, BSe otherwise.
								if (itemCount == 0)
								{
									writer.Write(prefix);
									writer.Write("HP(");
									writer.Write(0);
									writer.Write(");");
									if (displayStyle == DisplayStyleConstants.TabStrip)
									{
										writer.Write(prefix);
										writer.Write("BSX");
									}
									else
									{
										writer.Write(prefix);
										writer.Write("BSe");
									}
								}
								else
								{
									// For a group with items, ShowOnMouseOver picks between BSe
									// and BD on hover; either way the call is completed below with
									// this.id and the client ID.
									if (!showOnMouseOver)
									{
										writer.Write(prefix);
										writer.Write("BSe");
									}
									else
									{
										writer.Write(prefix);
										writer.Write("BD");
									}
								}
								// Closes the hover call; for client ID "g1" and the BSe case the
								// attribute reads onmouseover="<prefix>BSe(this.id, 'g1');".
								writer.Write("(this.id, '");
								writer.Write(clientId);
								writer.Write("');\"");
								writer.Write(" onmouseout=\"");
								if ((behavior & BehaviorConstants.MixedScript) != 0)
								{
									writer.Write("jscript:");
								}
								// On mouse out, a zero-item group on a TabStrip calls BUX; every
								// other case calls BUS, each with only this.id.
								if (itemCount == 0)
								{
									if (displayStyle == DisplayStyleConstants.TabStrip)
									{
										writer.Write(prefix);
										writer.Write("BUX");
									}
									else
									{
										writer.Write(prefix);
										writer.Write("BUS");
									}
								}
								else
								{
									writer.Write(prefix);
									writer.Write("BUS");
								}
								writer.Write("(this.id);\"");
								// When ClickOnMouseDown is false, the mousedown handler gets only
								// a BSu call and is closed, and an onclick attribute is opened, so
								// the code written next lands in onclick. When it is true, nothing
								// is written here and that code goes into onmousedown instead.
								writer.Write(" onmousedown=\"");
								if ((behavior & BehaviorConstants.MixedScript) != 0)
								{
									writer.Write("jscript:");
								}
								if (!clickOnMouseDown)
								{
									writer.Write(prefix);
									writer.Write("BSu(this.id);\" onclick=\"");
									if ((behavior & BehaviorConstants.MixedScript) != 0)
									{
										writer.Write("jscript:");
									}
								}
								// The user's click script is only added when non-empty; in design
								// mode it is always empty, so the last branch runs.
								if (!StringHelper.IsEmpty(onClick))
								{
									// For a zero-item group the handler runs BSu, then the user
									// script, then BDX for TabStrip or BN otherwise, all with
									// this.id. A semicolon is added after the script so a script
									// without one still separates from the next call.
									if (itemCount == 0)
									{
										writer.Write(prefix);
										writer.Write("BSu(this.id);");
										writer.Write(onClick);
										writer.Write(";");
										if (displayStyle == DisplayStyleConstants.TabStrip)
										{
											writer.Write(prefix);
											writer.Write("BDX");
										}
										else
										{
											writer.Write(prefix);
											writer.Write("BN");
										}
										writer.Write("(this.id);\"");
									}
									else
									{
										// For a group with items, the user script only runs while
										// the prefixed BCS variable is truthy, and BD is always
										// called afterwards with the button and client ID.
										writer.Write("if(");
										writer.Write(prefix);
										writer.Write("BCS){");
										writer.Write(onClick);
										writer.Write(";}");
										writer.Write(prefix);
										writer.Write("BD(this.id, '");
										writer.Write(clientId);
										writer.Write("');\"");
									}
								}
								else
								{
									// With no user script, the handler only calls BD with this.id
									// and the client ID.
									writer.Write(prefix);
									writer.Write("BD(this.id, '");
									writer.Write(clientId);
									writer.Write("');\"");
								}
								writer.Write(" nowrap=\"nowrap\"");
								// The padding style is written unless the bar color is exactly
								// "transparent" in any letter case, since ToLower is compared; an
								// empty color still gets it. Each padding is the font padding plus
								// 1, so a PaddingTop of 3 writes padding-top:4px.
								if (StringHelper.IsEmpty(barBackColor) || barBackColor.ToLower() != "transparent")
								{
									writer.Write(" style=\"border-width:0px; padding-top:");
									writer.Write(paddingTop + 1);
									writer.Write("px;padding-bottom:");
									writer.Write(paddingBottom + 1);
									writer.Write("px;padding-left:");
									writer.Write(paddingLeft + 1);
									writer.Write("px;padding-right:");
									writer.Write(paddingRight + 1);
									writer.Write("px;\"");
								}
								writer.Write(">");
								// The icon sits in a span ahead of the caption; its src is
								// imagePath followed by the icon file name.
								if (!StringHelper.IsEmpty(iconImage))
								{
									writer.Write("<span>");
									writer.Write("<img align=\"");
									// align is "middle" only for IE8 or IE9 with XHTML 1.0
									// Transitional; every other case writes "absmiddle".
									if (generate == GenerateConstants.IE8DHTML ||
									    generate == GenerateConstants.IE9DHTML)
									{
										if (docType == DocTypeConstants.XHTML10Transitional)
										{
											writer.Write("middle");
										}
										else
										{
											writer.Write("absmiddle");
										}
									}
									else
									{
										writer.Write("absmiddle");
									}
									writer.Write("\" src=\"");
									writer.Write(imagePath);
									writer.Write(iconImage);
									writer.Write("\" alt=\"\" border=\"0\"");
									// Height and width attributes are written only for positive
									// values, so 0 or a negative value leaves the image at its own
									// size.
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
									// The tooltip becomes a title attribute only when non-empty.
									if (!StringHelper.IsEmpty(iconToolTip))
									{
										writer.Write(" title=\"");
										writer.Write(iconToolTip);
										writer.Write("\"");
									}
									writer.Write(" />");
									// A positive IconPaddingRight adds a second image, the
									// 1-pixel-high clear pixel stretched to that width, so a
									// padding of 4 puts a 4x1 transparent gap between icon and
									// caption. Its align follows the same rule as the icon.
									if (iconPadding > 0)
									{
										writer.Write("<img align=\"");
										if (generate == GenerateConstants.IE8DHTML ||
										    generate == GenerateConstants.IE9DHTML)
										{
											if (docType == DocTypeConstants.XHTML10Transitional)
											{
												writer.Write("middle");
											}
											else
											{
												writer.Write("absmiddle");
											}
										}
										else
										{
											writer.Write("absmiddle");
										}
										writer.Write("\" alt=\"\" border=\"0\" height=\"1\" width=\"");
										writer.Write(iconPadding);
										writer.Write("\" src=\"");
										writer.Write(imagePath);
										writer.Write(clearPixelImage);
										writer.Write("\" />");
									}
									writer.Write("</span>");
								}
								// An empty caption is written as "X", and a caption starting with
								// '[' writes no text at all; for example "Home" is written as is
								// while "[Home]" leaves the cell with only its icon, if any.
								if (StringHelper.IsEmpty(caption))
								{
									writer.Write("X");
								}
								else
								{
									if (caption[0] != '[')
									{
										writer.Write(caption);
									}
								}
								writer.Write("</td>");
							}
						}
						// The last cell takes the width left over after the buttons; the closing
						// tags that follow must match the IBr and Btns divs opened before the
						// loop.
						writer.Write("<td width=\"100%\"></td>");
						writer.Write("</tr>");
						writer.Write("</table>");
						writer.Write("</div>");
						writer.Write("</div>");
						// With OverlayIEObjects on and the bar able to dock or drag, a hidden
						// absolutely positioned iframe is added at one below the menu's ZIndex;
						// for a ZIndex of 1000 it gets z-index:999. Its src is javascript:false,
						// so it loads no page.
						if (overlayObjects && (dragEnabled || dockEnabled))
						{
							writer.Write("<iframe src=\"javascript:false;\" id=\"");
							writer.Write(prefix);
							writer.Write(
								"MBIF\" scrolling=\"no\" frameborder=\"0\" style=\"position:absolute;top:0px;left:0px;z-index:");
							writer.Write(zIndex - 1);
							writer.Write(";display:none\"></iframe>");
						}
						break;

					// The Opera cases follow the IE layout but write no unselectable,
					// onselectstart or jscript: prefixes, and size their elements without testing
					// the doc type.
					case GenerateConstants.Op7DHTML:
					case GenerateConstants.Op8DHTML:
					case GenerateConstants.Op9DHTML:
						if (dockEnabled)
						{
							// Only a bar that both docks and drags gets the hidden DM div:
							// absolutely positioned at one below ZIndex and filled with a clear
							// pixel sized 100% by 100%.
							if (dragEnabled)
							{
								writer.Write("<div id=\"");
								writer.Write(prefix);
								writer.Write("DM\" style=\"position:absolute;display:none;z-index:");
								writer.Write(zIndex - 1);
								writer.Write(";width:100%;height:100%;\"><img src=\"");
								writer.Write(imagePath);
								writer.Write(clearPixelImage);
								writer.Write("\" width=\"100%\" height=\"100%\" /></div>");
							}
							// The Dock markup here matches the IE branch: a prefixed Dock div
							// holding an IDk span with a dotted white border and a 1x1 clear
							// pixel.
							writer.Write("\r\n<div class=\"");
							writer.Write(prefix);
							writer.Write("Dock\" id=\"");
							writer.Write(prefix);
							writer.Write("Dock\"><span id=\"");
							writer.Write(prefix);
							writer.Write(
								"IDk\" style=\"display:block; border:dotted #ffffff 1px; width:100%;\"><img src=\"");
							writer.Write(imagePath);
							writer.Write(clearPixelImage);
							writer.Write("\" width=\"1\" height=\"1\" /></span></div>");
						}
						writer.Write("<div class=\"");
						writer.Write(prefix);
						writer.Write("Btns\" id=\"");
						writer.Write(prefix);
						writer.Write("Btns\">");
						writer.Write("<div class=\"");
						writer.Write(prefix);
						writer.Write("IBr\">");
						writer.Write(
							"<table width=\"1\" cellspacing=\"0\" cellpadding=\"0\" border=\"0\">");
						writer.Write("<tr>");
						// The Opera handle always carries width:1px and display:block, and holds a
						// non-breaking space instead of an image so the span has content.
						if (dragEnabled)
						{
							writer.Write("<td style=\"padding:2px; height:100%\" nowrap=\"nowrap\">");
							writer.Write("<span class=\"");
							writer.Write(prefix);
							writer.Write("Hdl\" id=\"");
							writer.Write(prefix);
							writer.Write("Hdl\" style=\"width:1px; display:block;\"");
							writer.Write(" onmousedown=\"");
							writer.Write(prefix);
							writer.Write("BDS(document.all.");
							writer.Write(prefix);
							writer.Write("Btns);\">&nbsp;</span>");
							writer.Write("</td>");
							writer.Write("<td>");
							writer.Write("<span style=\"width:2px; display:block;\"></span>");
							writer.Write("</td>");
						}
						// The button loop matches the IE one except that no unselectable or
						// jscript: text is written and icons always use align="absmiddle".
						for (int index = 0; index < groupCount; index++)
						{
							Group group = groups[index];
							string clientId = group.GetClientId();
							string caption = group.Caption;
							string onClick;
							bool showItem = group.ShowMenuBarItem;
							if (!menu.IsDesignMode())
							{
								onClick = group.OnMenuBarClick;
							}
							else
							{
								onClick = "";
							}
							int iconWidth = group.IconWidth;
							int iconHeight = group.IconHeight;
							int iconPadding = group.IconPaddingRight;
							string iconImage = group.IconImage;
							string iconToolTip = group.IconToolTip;
							bool clickOnMouseDown = group.ClickOnMouseDown;
							// As in the IE loop, a null client ID stops the method with the bar's
							// tags still open.
							if (clientId == null)
							{
								return;
							}
							if (showItem)
							{
								Items items = group.Items;
								int itemCount = -1;
								itemCount = items.Count;
								writer.Write("<td class=\"");
								writer.Write(prefix);
								writer.Write("Btn\" id=\"");
								writer.Write(prefix);
								writer.Write("MBtn");
								writer.Write(clientId);
								writer.Write("\" onmouseover=\"");
								// Zero-item groups call HP(0) and then BSX or BSe depending on the
								// TabStrip style; groups with items use BSe or BD depending on
								// ShowOnMouseOver.
								if (itemCount == 0)
								{
									writer.Write(prefix);
									writer.Write("HP(");
									writer.Write(0);
									writer.Write(");");
									if (displayStyle == DisplayStyleConstants.TabStrip)
									{
										writer.Write(prefix);
										writer.Write("BSX");
									}
									else
									{
										writer.Write(prefix);
										writer.Write("BSe");
									}
								}
								else
								{
									if (!showOnMouseOver)
									{
										writer.Write(prefix);
										writer.Write("BSe");
									}
									else
									{
										writer.Write(prefix);
										writer.Write("BD");
									}
								}
								writer.Write("(this.id, '");
								writer.Write(clientId);
								writer.Write("');\"");
								writer.Write(" onmouseout=\"");
								if (itemCount == 0)
								{
									if (displayStyle == DisplayStyleConstants.TabStrip)
									{
										writer.Write(prefix);
										writer.Write("BUX");
									}
									else
									{
										writer.Write(prefix);
										writer.Write("BUS");
									}
								}
								else
								{
									writer.Write(prefix);
									writer.Write("BUS");
								}
								writer.Write("(this.id);\"");
								writer.Write(" onmousedown=\"");
								// The same switch as in the IE loop: with ClickOnMouseDown false,
								// mousedown gets BSu and the following code goes into a new
								// onclick attribute.
								if (!clickOnMouseDown)
								{
									writer.Write(prefix);
									writer.Write("BSu(this.id);\" onclick=\"");
								}
								if (!StringHelper.IsEmpty(onClick))
								{
									if (itemCount == 0)
									{
										writer.Write(prefix);
										writer.Write("BSu(this.id);");
										writer.Write(onClick);
										writer.Write(";");
										if (displayStyle == DisplayStyleConstants.TabStrip)
										{
											writer.Write(prefix);
											writer.Write("BDX");
										}
										else
										{
											writer.Write(prefix);
											writer.Write("BN");
										}
										writer.Write("(this.id);\"");
									}
									else
									{
										// The user script is guarded by the prefixed BCS variable,
										// and BD is called after it whether or not the guard
										// passed.
										writer.Write("if(");
										writer.Write(prefix);
										writer.Write("BCS){");
										writer.Write(onClick);
										writer.Write(";}");
										writer.Write(prefix);
										writer.Write("BD(this.id, '");
										writer.Write(clientId);
										writer.Write("');\"");
									}
								}
								else
								{
									writer.Write(prefix);
									writer.Write("BD(this.id, '");
									writer.Write(clientId);
									writer.Write("');\"");
								}
								writer.Write(" nowrap=\"nowrap\"");
								// The padding style follows the same rule as the IE loop: written
								// unless the color is "transparent", with each font padding raised
								// by 1.
								if (StringHelper.IsEmpty(barBackColor) || barBackColor.ToLower() != "transparent")
								{
									writer.Write(" style=\"border-width:0px; padding-top:");
									writer.Write(paddingTop + 1);
									writer.Write("px;padding-bottom:");
									writer.Write(paddingBottom + 1);
									writer.Write("px;padding-left:");
									writer.Write(paddingLeft + 1);
									writer.Write("px;padding-right:");
									writer.Write(paddingRight + 1);
									writer.Write("px;\"");
								}
								writer.Write(">");
								if (!StringHelper.IsEmpty(iconImage))
								{
									writer.Write("<span>");
									writer.Write("<img align=\"absmiddle\" src=\"");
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
									if (!StringHelper.IsEmpty(iconToolTip))
									{
										writer.Write(" title=\"");
										writer.Write(iconToolTip);
										writer.Write("\"");
									}
									writer.Write(" />");
									// The gap after the icon is a clear pixel image 1 pixel high
									// and IconPaddingRight pixels wide.
									if (iconPadding > 0)
									{
										writer.Write(
											"<img align=\"absmiddle\" alt=\"\" border=\"0\" height=\"1\" width=\"");
										writer.Write(iconPadding);
										writer.Write("\" src=\"");
										writer.Write(imagePath);
										writer.Write(clearPixelImage);
										writer.Write("\" />");
									}
									writer.Write("</span>");
								}
								// The caption rule is the same as elsewhere: empty gives "X", a
								// leading '[' suppresses the text.
								if (StringHelper.IsEmpty(caption))
								{
									writer.Write("X");
								}
								else
								{
									if (caption[0] != '[')
									{
										writer.Write(caption);
									}
								}
								writer.Write("</td>");
							}
						}
						// Closes the table, then IBr and Btns; unlike IE, no overlay iframe is
						// written for Opera.
						writer.Write("<td width=\"100%\"></td>");
						writer.Write("</tr>");
						writer.Write("</table>");
						writer.Write("</div>");
						writer.Write("</div>");
						break;
					// The Netscape 6 and Mozilla cases build the dock from nested divs with two
					// dotted borders, black outside and white inside, and choose between div and
					// table wrappers based on dock and drag.
					case GenerateConstants.NN6DHTML:
					case GenerateConstants.Moz1DHTML:
						if (dockEnabled)
						{
							writer.Write("<div class=\"");
							writer.Write(prefix);
							writer.Write("Dock\" id=\"");
							writer.Write(prefix);
							writer.Write(
								"Dock\" style=\"border-width:0px\"><div style=\"width:auto;border:dotted #000000 1px;\"><div id=\"");
							writer.Write(prefix);
							writer.Write("DB\" style=\"width:auto;border:dotted #ffffff 1px;\"><img src=\"");
							writer.Write(imagePath);
							writer.Write(clearPixelImage);
							writer.Write("\" width=\"1\" height=\"1\" /></div></div></div>");
						}
						// A bar that docks or drags uses Btns and IBr divs; a fixed bar uses two
						// nested tables with the same classes. The closing tags after the loop
						// test the same condition, so both places must change together.
						if (dockEnabled || dragEnabled)
						{
							writer.Write("<div class=\"");
							writer.Write(prefix);
							writer.Write("Btns\" id=\"");
							writer.Write(prefix);
							writer.Write("Btns\">");
							writer.Write("<div class=\"");
							writer.Write(prefix);
							writer.Write("IBr\" style=\"width:auto;\">");
						}
						else
						{
							writer.Write("<table class=\"");
							writer.Write(prefix);
							writer.Write("Btns\" id=\"");
							writer.Write(prefix);
							writer.Write(
								"Btns\" cellspacing=\"0\" cellpadding=\"0\" border=\"0\"><tr><td>");
							writer.Write("<table class=\"");
							writer.Write(prefix);
							writer.Write(
								"IBr\" cellspacing=\"0\" cellpadding=\"0\" border=\"0\"><tr><td>");
						}
						writer.Write(
							"<table width=\"1\" cellspacing=\"0\" cellpadding=\"0\" border=\"0\">");
						writer.Write("<tr>");
						// The handle here passes the event object to BDS instead of the Btns
						// element, and holds a 1x1 clear pixel; the next cell is a 4x1 clear pixel
						// spacer.
						if (dragEnabled)
						{
							writer.Write("<td style=\"padding:2px; height:100%\" nowrap=\"nowrap\">");
							writer.Write("<span class=\"");
							writer.Write(prefix);
							writer.Write("Hdl\" id=\"");
							writer.Write(prefix);
							writer.Write("Hdl\" onmousedown=\"");
							writer.Write(prefix);
							writer.Write("BDS(event)\">");
							writer.Write("<img src=\"");
							writer.Write(imagePath);
							writer.Write(clearPixelImage);
							writer.Write("\" width=\"1\" height=\"1\" /></span>");
							writer.Write("</td>");
							writer.Write("<td>");
							writer.Write("<img src=\"");
							writer.Write(imagePath);
							writer.Write(clearPixelImage);
							writer.Write("\" width=\"4\" height=\"1\" />");
							writer.Write("</td>");
						}
						// The button loop matches the Opera one except for the style and icon
						// spacing rules noted below.
						for (int index = 0; index < groupCount; index++)
						{
							Group group = groups[index];
							string clientId = group.GetClientId();
							string caption = group.Caption;
							string onClick;
							bool showItem = group.ShowMenuBarItem;
							if (!menu.IsDesignMode())
							{
								onClick = group.OnMenuBarClick;
							}
							else
							{
								onClick = "";
							}
							int iconWidth = group.IconWidth;
							int iconHeight = group.IconHeight;
							int iconPadding = group.IconPaddingRight;
							string iconImage = group.IconImage;
							string iconToolTip = group.IconToolTip;
							bool clickOnMouseDown = group.ClickOnMouseDown;
							if (clientId == null)
							{
								return;
							}
							if (showItem)
							{
								Items items = group.Items;
								int itemCount = -1;
								itemCount = items.Count;
								writer.Write("<td class=\"");
								writer.Write(prefix);
								writer.Write("Btn\" id=\"");
								writer.Write(prefix);
								writer.Write("MBtn");
								writer.Write(clientId);
								writer.Write("\" onmouseover=\"");
								if (itemCount == 0)
								{
									writer.Write(prefix);
									writer.Write("HP(");
									writer.Write(0);
									writer.Write(");");
									if (displayStyle == DisplayStyleConstants.TabStrip)
									{
										writer.Write(prefix);
										writer.Write("BSX");
									}
									else
									{
										writer.Write(prefix);
										writer.Write("BSe");
									}
								}
								else
								{
									if (!showOnMouseOver)
									{
										writer.Write(prefix);
										writer.Write("BSe");
									}
									else
									{
										writer.Write(prefix);
										writer.Write("BD");
									}
								}
								writer.Write("(this.id, '");
								writer.Write(clientId);
								writer.Write("');\"");
								writer.Write(" onmouseout=\"");
								if (itemCount == 0)
								{
									if (displayStyle == DisplayStyleConstants.TabStrip)
									{
										writer.Write(prefix);
										writer.Write("BUX");
									}
									else
									{
										writer.Write(prefix);
										writer.Write("BUS");
									}
								}
								else
								{
									writer.Write(prefix);
									writer.Write("BUS");
								}
								writer.Write("(this.id);\"");
								writer.Write(" onmousedown=\"");
								if (!clickOnMouseDown)
								{
									writer.Write(prefix);
									writer.Write("BSu(this.id);\" onclick=\"");
								}
								if (!StringHelper.IsEmpty(onClick))
								{
									if (itemCount == 0)
									{
										writer.Write(prefix);
										writer.Write("BSu(this.id);");
										writer.Write(onClick);
										writer.Write(";");
										if (displayStyle == DisplayStyleConstants.TabStrip)
										{
											writer.Write(prefix);
											writer.Write("BDX");
										}
										else
										{
											writer.Write(prefix);
											writer.Write("BN");
										}
										writer.Write("(this.id);\"");
									}
									else
									{
										writer.Write("if(");
										writer.Write(prefix);
										writer.Write("BCS){");
										writer.Write(onClick);
										writer.Write(";}");
										writer.Write(prefix);
										writer.Write("BD(this.id, '");
										writer.Write(clientId);
										writer.Write("');\"");
									}
								}
								else
								{
									writer.Write(prefix);
									writer.Write("BD(this.id, '");
									writer.Write(clientId);
									writer.Write("');\"");
								}
								writer.Write(" nowrap=\"nowrap\"");
								// Mozilla buttons get a style only when the bar color is empty,
								// and then only border-color:transparent; font padding is not
								// written in this branch.
								if (StringHelper.IsEmpty(barBackColor))
								{
									writer.Write(" style=\"border-color:transparent;\"");
								}
								writer.Write(">");
								// Icon spacing here is a right margin on the wrapping span, so a
								// padding of 4 gives margin-right:4px, and no spacer image is
								// written.
								if (!StringHelper.IsEmpty(iconImage))
								{
									writer.Write("<span");
									if (iconPadding > 0)
									{
										writer.Write(" style=\"margin-right:");
										writer.Write(iconPadding);
										writer.Write("px\"");
									}
									writer.Write(">");
									writer.Write("<img align=\"absmiddle\" src=\"");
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
									if (!StringHelper.IsEmpty(iconToolTip))
									{
										writer.Write(" title=\"");
										writer.Write(iconToolTip);
										writer.Write("\"");
									}
									writer.Write(" />");
									writer.Write("</span>");
								}
								if (StringHelper.IsEmpty(caption))
								{
									writer.Write("X");
								}
								else
								{
									if (caption[0] != '[')
									{
										writer.Write(caption);
									}
								}
								writer.Write("</td>");
							}
						}
						writer.Write("<td width=\"100%\"></td>");
						writer.Write("</tr>");
						writer.Write("</table>");
						// Closes whichever wrapper was opened before the loop, two divs or two
						// tables, by the same dockEnabled or dragEnabled test.
						if (dockEnabled || dragEnabled)
						{
							writer.Write("</div>");
							writer.Write("</div>");
						}
						else
						{
							writer.Write("</td></tr></table>");
							writer.Write("</td></tr></table>");
						}
						break;
					// For Netscape 4 a bar that docks or drags is written as positioned layer
					// elements; otherwise it is a plain table with a drawn border.
					case GenerateConstants.NN4DHTML:
						if (dockEnabled || dragEnabled)
						{
							if (dockEnabled)
							{
								// The dock layer starts hidden, with a fixed light grey background
								// and the word "Dock" as its content.
								writer.Write("<layer class=\"");
								writer.Write(prefix);
								writer.Write("R7\" id=\"");
								writer.Write(prefix);
								writer.Write(
									"Dock\" visibility=\"hidden\" bgcolor=\"#f0f0f0\">Dock</layer>");
							}
							// The Btns layer takes the bar color as its bgcolor attribute, since
							// this branch uses no CSS classes for the bar background.
							writer.Write("<layer class=\"");
							writer.Write(prefix);
							writer.Write("S1\" id=\"");
							writer.Write(prefix);
							writer.Write("Btns\" bgcolor=\"");
							writer.Write(barBackColor);
							writer.Write("\">");
							writer.Write("<table border=\"0\" cellspacing=\"0\" cellpadding=\"0\">");
							writer.Write("<tr>");
							if (dragEnabled)
							{
								// The drag handle is a link showing "<" that calls BDS with the
								// event on mousedown; href="#" makes it a link so the browser
								// delivers the mouse events.
								writer.Write("<td><a onmousedown=\"");
								writer.Write(prefix);
								writer.Write("BDS(event);\" class=\"");
								writer.Write(prefix);
								writer.Write("C7\" href=\"#\">&lt;</a></td>");
							}
							for (int index = 0; index < groupCount; index++)
							{
								Group group = groups[index];
								string clientId = group.GetClientId();
								string caption = group.Caption;
								string onClick;
								bool showItem = group.ShowMenuBarItem;
								if (!menu.IsDesignMode())
								{
									onClick = group.OnMenuBarClick;
								}
								else
								{
									onClick = "";
								}
								int iconWidth = group.IconWidth;
								int iconHeight = group.IconHeight;
								int iconPadding = group.IconPaddingRight;
								string iconImage = group.IconImage;
								string iconToolTip = group.IconToolTip;
								bool clickOnMouseDown = group.ClickOnMouseDown;
								if (clientId == null)
								{
									return;
								}
								if (showItem)
								{
									Items items = group.Items;
									int itemCount = -1;
									itemCount = items.Count;
									// Each button is a link inside a span; handlers here take only
									// the client ID in quotes, not this.id, unlike the IE, Opera
									// and Mozilla markup.
									writer.Write("<td><span class=\"");
									writer.Write(prefix);
									writer.Write("A0\"><a onmouseover=\"");
									// Without ShowOnMouseOver the hover always calls BSe, whatever
									// the item count. With it, a zero-item group sets the prefixed
									// BCS to false and calls HP(0), and a group with items calls
									// BD.
									if (!showOnMouseOver)
									{
										writer.Write(prefix);
										writer.Write("BSe('");
										writer.Write(clientId);
										writer.Write("');");
									}
									else
									{
										if (itemCount == 0)
										{
											writer.Write(prefix);
											writer.Write("BCS=false;");
											writer.Write(prefix);
											writer.Write("HP(");
											writer.Write(0);
											writer.Write(");");
										}
										else
										{
											writer.Write(prefix);
											writer.Write("BD('");
											writer.Write(clientId);
											writer.Write("');");
										}
									}
									writer.Write("\" class=\"");
									writer.Write(prefix);
									writer.Write("H0\" ");
									// A zero-item group gets href="#" and, only when a user script
									// exists, an onmousedown or onclick handler holding just that
									// script.
									if (itemCount == 0)
									{
										writer.Write("href=\"#\"");
										if (!StringHelper.IsEmpty(onClick))
										{
											if (clickOnMouseDown)
											{
												writer.Write(" onmousedown=\"");
											}
											else
											{
												writer.Write(" onclick=\"");
											}
											writer.Write(onClick);
											writer.Write(";\"");
										}
									}
									else
									{
										// A group with items gets a BUS call on mouse out, then a
										// mousedown or click handler that runs the user script
										// when BCS is truthy and always calls BD; href is
										// javascript:void(0) so activating the link does not
										// navigate.
										writer.Write("onmouseout=\"");
										writer.Write(prefix);
										writer.Write("BUS('");
										writer.Write(clientId);
										if (clickOnMouseDown)
										{
											writer.Write("');\" onmousedown=\"");
										}
										else
										{
											writer.Write("');\" onclick=\"");
										}
										if (!StringHelper.IsEmpty(onClick))
										{
											writer.Write("if(");
											writer.Write(prefix);
											writer.Write("BCS){");
											writer.Write(onClick);
											writer.Write(";}");
										}
										writer.Write(prefix);
										writer.Write("BD('");
										writer.Write(clientId);
										writer.Write("');\" href=\"javascript:void(0);\"");
									}
									writer.Write(">");
									if (!StringHelper.IsEmpty(iconImage))
									{
										writer.Write("<img src=\"");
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
										// Netscape 4 spacing uses a horizontal spacer element
										// whose size is IconPaddingRight, instead of a stretched
										// image or a margin.
										if (iconPadding > 0)
										{
											writer.Write("<spacer type=\"horizontal\" size=");
											writer.Write(iconPadding);
											writer.Write(">");
										}
									}
									if (StringHelper.IsEmpty(caption))
									{
										writer.Write("X");
									}
									else
									{
										if (caption[0] != '[')
										{
											writer.Write(caption);
										}
									}
									// After the link, a 1x1 clear pixel image is written with both
									// id and name set to prefix + "Img" + clientId.
									writer.Write("</a></span><img id=\"");
									writer.Write(prefix);
									writer.Write("Img");
									writer.Write(clientId);
									writer.Write("\" name=\"");
									writer.Write(prefix);
									writer.Write("Img");
									writer.Write(clientId);
									writer.Write("\" src=\"");
									writer.Write(imagePath);
									writer.Write(clearPixelImage);
									writer.Write("\" height=\"1\" width=\"1\" /></td>");
								}
							}
							writer.Write("</tr>");
							writer.Write("</table>");
							writer.Write("</layer>");
						}
						else
						{
							// A size-1 border has a single ring, so the inner colors take the
							// outer ones and that ring shows the outer highlight and shadow. The
							// check is for exactly 1, so a size of 3 follows the >= 1 branches but
							// keeps its separate inner colors.
							if (borderSize == 1)
							{
								innerShadowColor = outerShadowColor;
								innerHighlightColor = outerHighlightColor;
							}
							// The border is drawn with table cells filled by 1x1 clear pixels.
							// With size 2 the table has five columns: outer edge, inner edge,
							// content, inner edge, outer edge; size 1 drops the outer columns;
							// size 0 or less writes only the content row.
							writer.Write(
								"<table width=\"100%\" border=0 cellpadding=0 cellspacing=0>");
							if (borderSize > 0)
							{
								writer.Write("<tr>");
								// With size 2 the top row is an outer highlight cell, a highlight
								// strip spanning three columns and an outer shadow cell at the
								// right; the next row then starts with an outer highlight cell.
								if (borderSize == 2)
								{
									writer.Write("<td bgcolor=\"");
									writer.Write(outerHighlightColor);
									writer.Write("\" width=1><img src=\"");
									writer.Write(imagePath);
									writer.Write(clearPixelImage);
									writer.Write(
										"\" width=1 height=1 alt=\"\" border=0 /></td>");
									writer.Write("<td bgcolor=\"");
									writer.Write(outerHighlightColor);
									writer.Write("\" colspan=3 width=\"100%\"><img src=\"");
									writer.Write(imagePath);
									writer.Write(clearPixelImage);
									writer.Write(
										"\" width=1 height=1 alt=\"\" border=0 /></td>");
									writer.Write("<td bgcolor=\"");
									writer.Write(outerShadowColor);
									writer.Write("\" width=1><img src=\"");
									writer.Write(imagePath);
									writer.Write(clearPixelImage);
									writer.Write(
										"\" width=1 height=1 alt=\"\" border=0 /></td>");
									writer.Write("</tr>");
									writer.Write("<tr>");
									writer.Write("<td bgcolor=\"");
									writer.Write(outerHighlightColor);
									writer.Write("\" width=1><img src=\"");
									writer.Write(imagePath);
									writer.Write(clearPixelImage);
									writer.Write(
										"\" width=1 height=1 alt=\"\" border=0 /></td>");
								}
								// The inner highlight row: highlight on the left and across the
								// top, and the inner shadow cell at the right end.
								if (borderSize >= 1)
								{
									writer.Write("<td bgcolor=\"");
									writer.Write(innerHighlightColor);
									writer.Write("\" width=1><img src=\"");
									writer.Write(imagePath);
									writer.Write(clearPixelImage);
									writer.Write(
										"\" width=1 height=1 alt=\"\" border=0 /></td>");
									writer.Write("<td bgcolor=\"");
									writer.Write(innerHighlightColor);
									writer.Write("\" width=\"100%\"><img src=\"");
									writer.Write(imagePath);
									writer.Write(clearPixelImage);
									writer.Write(
										"\" width=1 height=1 alt=\"\" border=0 /></td>");
									writer.Write("<td bgcolor=\"");
									writer.Write(innerShadowColor);
									writer.Write("\" width=1><img src=\"");
									writer.Write(imagePath);
									writer.Write(clearPixelImage);
									writer.Write(
										"\" width=1 height=1 alt=\"\" border=0 /></td>");
								}
								if (borderSize == 2)
								{
									writer.Write("<td bgcolor=\"");
									writer.Write(outerShadowColor);
									writer.Write("\" width=1><img src=\"");
									writer.Write(imagePath);
									writer.Write(clearPixelImage);
									writer.Write(
										"\" width=1 height=1 alt=\"\" border=0 /></td>");
								}
								writer.Write("</tr>");
							}
							// The content row is framed by an outer highlight cell for size 2 and
							// an inner highlight cell for size 1 or more on the left, mirrored by
							// shadow cells on the right after the content.
							writer.Write("<tr>");
							if (borderSize == 2)
							{
								writer.Write("<td bgcolor=\"");
								writer.Write(outerHighlightColor);
								writer.Write("\" width=1><img src=\"");
								writer.Write(imagePath);
								writer.Write(clearPixelImage);
								writer.Write("\" width=1 height=1 alt=\"\" border=0 /></td>");
							}
							if (borderSize >= 1)
							{
								writer.Write("<td bgcolor=\"");
								writer.Write(innerHighlightColor);
								writer.Write("\" width=1><img src=\"");
								writer.Write(imagePath);
								writer.Write(clearPixelImage);
								writer.Write("\" width=1 height=1 alt=\"\" border=0 /></td>");
							}
							// The middle cell carries the bar color and holds a one-row table with
							// one cell per visible group.
							writer.Write("<td bgcolor=\"");
							writer.Write(barBackColor);
							writer.Write("\" width=\"100%\">");
							writer.Write(
								"<table cellpadding=0 cellspacing=0 border=0 border=0>");
							writer.Write("<tr>");
							for (int index = 0; index < groupCount; index++)
							{
								Group group = groups[index];
								string clientId = group.GetClientId();
								string caption = group.Caption;
								string onClick;
								bool showItem = group.ShowMenuBarItem;
								if (!menu.IsDesignMode())
								{
									onClick = group.OnMenuBarClick;
								}
								else
								{
									onClick = "";
								}
								int iconWidth = group.IconWidth;
								int iconHeight = group.IconHeight;
								int iconPadding = group.IconPaddingRight;
								string iconImage = group.IconImage;
								string iconToolTip = group.IconToolTip;
								bool clickOnMouseDown = group.ClickOnMouseDown;
								if (clientId == null)
								{
									return;
								}
								if (showItem)
								{
									Items items = group.Items;
									int itemCount = -1;
									itemCount = items.Count;
									// Outside layers each button is a single link; the hover and
									// click rules are the same as in the layer markup above.
									writer.Write("<td><a class=\"");
									writer.Write(prefix);
									writer.Write("H0\" onmouseover=\"");
									if (!showOnMouseOver)
									{
										writer.Write(prefix);
										writer.Write("BSe('");
										writer.Write(clientId);
										writer.Write("');");
									}
									else
									{
										if (itemCount == 0)
										{
											writer.Write(prefix);
											writer.Write("BCS=false;");
											writer.Write(prefix);
											writer.Write("HP(");
											writer.Write(0);
											writer.Write(");");
										}
										else
										{
											writer.Write(prefix);
											writer.Write("BD('");
											writer.Write(clientId);
											writer.Write("');");
										}
									}
									writer.Write("\" ");
									if (itemCount == 0)
									{
										writer.Write("href=\"#\"");
										if (!StringHelper.IsEmpty(onClick))
										{
											if (clickOnMouseDown)
											{
												writer.Write(
													" onmousedown=\"");
											}
											else
											{
												writer.Write(" onclick=\"");
											}
											writer.Write(onClick);
											writer.Write(";\"");
										}
									}
									else
									{
										writer.Write("onmouseout=\"");
										writer.Write(prefix);
										writer.Write("BUS('");
										writer.Write(clientId);
										if (clickOnMouseDown)
										{
											writer.Write(
												"');\" onmousedown=\"");
										}
										else
										{
											writer.Write("');\" onclick=\"");
										}
										if (!StringHelper.IsEmpty(onClick))
										{
											writer.Write("if(");
											writer.Write(prefix);
											writer.Write("BCS){");
											writer.Write(onClick);
											writer.Write(";}");
										}
										writer.Write(prefix);
										writer.Write("BD('");
										writer.Write(clientId);
										writer.Write(
											"');\" href=\"javascript:void(0);\"");
									}
									// In this layout the prefixed Img clear pixel sits inside the
									// link, ahead of the icon and caption, instead of after the
									// link.
									writer.Write("><img id=\"");
									writer.Write(prefix);
									writer.Write("Img");
									writer.Write(clientId);
									writer.Write("\" name=\"");
									writer.Write(prefix);
									writer.Write("Img");
									writer.Write(clientId);
									writer.Write("\" src=\"");
									writer.Write(imagePath);
									writer.Write(clearPixelImage);
									writer.Write("\" height=\"1\" width=\"1\" border=0 />");
									if (!StringHelper.IsEmpty(iconImage))
									{
										writer.Write("<img src=\"");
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
										if (iconPadding > 0)
										{
											writer.Write("<spacer type=\"horizontal\" size=");
											writer.Write(iconPadding);
											writer.Write(">");
										}
									}
									if (StringHelper.IsEmpty(caption))
									{
										writer.Write("X");
									}
									else
									{
										if (caption[0] != '[')
										{
											writer.Write(caption);
										}
									}
									writer.Write("</a></td>");
								}
							}
							writer.Write("</tr>");
							writer.Write("</table>");
							writer.Write("</td>");
							// Right-side border cells close the content row: inner shadow for size
							// 1 or more, outer shadow for size 2.
							if (borderSize >= 1)
							{
								writer.Write("<td bgcolor=\"");
								writer.Write(innerShadowColor);
								writer.Write("\" width=1><img src=\"");
								writer.Write(imagePath);
								writer.Write(clearPixelImage);
								writer.Write(
									"\" width=1 height=1 alt=\"\" border=0 /></td>");
							}
							if (borderSize == 2)
							{
								writer.Write("<td bgcolor=\"");
								writer.Write(outerShadowColor);
								writer.Write("\" width=1><img src=\"");
								writer.Write(imagePath);
								writer.Write(clearPixelImage);
								writer.Write(
									"\" width=1 height=1 alt=\"\" border=0 /></td>");
							}
							writer.Write("</tr>");
							// The bottom rows mirror the top: an inner shadow row, then for size 2
							// a final outer shadow row spanning all five columns.
							if (borderSize > 0)
							{
								writer.Write("<tr>");
								if (borderSize == 2)
								{
									writer.Write("<td bgcolor=\"");
									writer.Write(outerHighlightColor);
									writer.Write("\" width=1><img src=\"");
									writer.Write(imagePath);
									writer.Write(clearPixelImage);
									writer.Write(
										"\" width=1 height=1 alt=\"\" border=0 /></td>");
								}
								if (borderSize >= 1)
								{
									writer.Write("<td bgcolor=\"");
									writer.Write(innerShadowColor);
									writer.Write("\" width=1><img src=\"");
									writer.Write(imagePath);
									writer.Write(clearPixelImage);
									writer.Write(
										"\" width=1 height=1 alt=\"\" border=0 /></td>");
									writer.Write("<td bgcolor=\"");
									writer.Write(innerShadowColor);
									writer.Write("\" width=\"100%\"><img src=\"");
									writer.Write(imagePath);
									writer.Write(clearPixelImage);
									writer.Write(
										"\" width=1 height=1 alt=\"\" border=0 /></td>");
									writer.Write("<td bgcolor=\"");
									writer.Write(innerShadowColor);
									writer.Write("\" width=1><img src=\"");
									writer.Write(imagePath);
									writer.Write(clearPixelImage);
									writer.Write(
										"\" width=1 height=1 alt=\"\" border=0 /></td>");
								}
								if (borderSize == 2)
								{
									writer.Write("<td bgcolor=\"");
									writer.Write(outerShadowColor);
									writer.Write("\" width=1><img src=\"");
									writer.Write(imagePath);
									writer.Write(clearPixelImage);
									writer.Write(
										"\" width=1 height=1 alt=\"\" border=0 /></td>");
									writer.Write("</tr>");
									writer.Write("<tr>");
									writer.Write("<td bgcolor=\"");
									writer.Write(outerShadowColor);
									writer.Write(
										"\" width=\"100%\" colspan=5><img src=\"");
									writer.Write(imagePath);
									writer.Write(clearPixelImage);
									writer.Write(
										"\" width=1 height=1 alt=\"\" border=0 /></td>");
								}
								writer.Write("</tr>");
							}
							writer.Write("</table>");
						}
						break;
					// Pocket IE output has no script handlers: each visible group is a plain link
					// to its DownLevelURL, wrapped in the same table border as the Netscape 4
					// fixed bar.
					case GenerateConstants.PocketIE:
						// The same size-1 color substitution as the Netscape 4 branch, so a single
						// ring uses the outer colors.
						if (borderSize == 1)
						{
							innerShadowColor = outerShadowColor;
							innerHighlightColor = outerHighlightColor;
						}
						writer.Write(
							"<table width=\"100%\" border=0 cellpadding=0 cellspacing=0>");
						if (borderSize > 0)
						{
							writer.Write("<tr>");
							if (borderSize == 2)
							{
								writer.Write("<td bgcolor=\"");
								writer.Write(outerHighlightColor);
								writer.Write("\" width=1><img src=\"");
								writer.Write(imagePath);
								writer.Write(clearPixelImage);
								writer.Write(
									"\" width=1 height=1 alt=\"\" border=0 /></td>");
								writer.Write("<td bgcolor=\"");
								writer.Write(outerHighlightColor);
								writer.Write("\" colspan=3 width=\"100%\"><img src=\"");
								writer.Write(imagePath);
								writer.Write(clearPixelImage);
								writer.Write(
									"\" width=1 height=1 alt=\"\" border=0 /></td>");
								writer.Write("<td bgcolor=\"");
								writer.Write(outerShadowColor);
								writer.Write("\" width=1><img src=\"");
								writer.Write(imagePath);
								writer.Write(clearPixelImage);
								writer.Write(
									"\" width=1 height=1 alt=\"\" border=0 /></td>");
								writer.Write("</tr>");
								writer.Write("<tr>");
								writer.Write("<td bgcolor=\"");
								writer.Write(outerHighlightColor);
								writer.Write("\" width=1><img src=\"");
								writer.Write(imagePath);
								writer.Write(clearPixelImage);
								writer.Write(
									"\" width=1 height=1 alt=\"\" border=0 /></td>");
							}
							if (borderSize >= 1)
							{
								writer.Write("<td bgcolor=\"");
								writer.Write(innerHighlightColor);
								writer.Write("\" width=1><img src=\"");
								writer.Write(imagePath);
								writer.Write(clearPixelImage);
								writer.Write(
									"\" width=1 height=1 alt=\"\" border=0 /></td>");
								writer.Write("<td bgcolor=\"");
								writer.Write(innerHighlightColor);
								writer.Write("\" width=\"100%\"><img src=\"");
								writer.Write(imagePath);
								writer.Write(clearPixelImage);
								writer.Write(
									"\" width=1 height=1 alt=\"\" border=0 /></td>");
								writer.Write("<td bgcolor=\"");
								writer.Write(innerShadowColor);
								writer.Write("\" width=1><img src=\"");
								writer.Write(imagePath);
								writer.Write(clearPixelImage);
								writer.Write(
									"\" width=1 height=1 alt=\"\" border=0 /></td>");
							}
							if (borderSize == 2)
							{
								writer.Write("<td bgcolor=\"");
								writer.Write(outerShadowColor);
								writer.Write("\" width=1><img src=\"");
								writer.Write(imagePath);
								writer.Write(clearPixelImage);
								writer.Write(
									"\" width=1 height=1 alt=\"\" border=0 /></td>");
							}
							writer.Write("</tr>");
						}
						writer.Write("<tr>");
						if (borderSize == 2)
						{
							writer.Write("<td bgcolor=\"");
							writer.Write(outerHighlightColor);
							writer.Write("\" width=1><img src=\"");
							writer.Write(imagePath);
							writer.Write(clearPixelImage);
							writer.Write("\" width=1 height=1 alt=\"\" border=0 /></td>");
						}
						if (borderSize >= 1)
						{
							writer.Write("<td bgcolor=\"");
							writer.Write(innerHighlightColor);
							writer.Write("\" width=1><img src=\"");
							writer.Write(imagePath);
							writer.Write(clearPixelImage);
							writer.Write("\" width=1 height=1 alt=\"\" border=0 /></td>");
						}
						writer.Write("<td bgcolor=\"");
						writer.Write(barBackColor);
						writer.Write("\" width=\"100%\">");
						writer.Write(
							"<table cellpadding=0 cellspacing=0 border=0 border=0>");
						writer.Write("<tr>");
						// Only DownLevelURL, caption and icon settings are read here; there is no
						// OnMenuBarClick script and ClickOnMouseDown does not change the output.
						for (int index = 0; index < groupCount; index++)
						{
							Group group = groups[index];
							string clientId = group.GetClientId();
							string caption = group.Caption;
							string downLevelUrl = group.DownLevelURL;
							bool showItem = group.ShowMenuBarItem;
							int iconWidth = group.IconWidth;
							int iconHeight = group.IconHeight;
							int iconPadding = group.IconPaddingRight;
							string iconImage = group.IconImage;
							string iconToolTip = group.IconToolTip;
							bool clickOnMouseDown = group.ClickOnMouseDown;
							if (clientId == null)
							{
								return;
							}
							if (showItem)
							{
								// The link target is the group's DownLevelURL, and the font tag
								// applies the button font's color and family, since no style sheet
								// classes are written for this browser.
								writer.Write("<td>&nbsp;&nbsp;<a href=\"");
								writer.Write(downLevelUrl);
								writer.Write("\">");
								writer.Write("<font color=\"");
								writer.Write(fontColor);
								writer.Write("\" face=\"");
								writer.Write(fontFamily);
								writer.Write("\">");
								if (!StringHelper.IsEmpty(iconImage))
								{
									writer.Write("<span>");
									writer.Write("<img align=\"absmiddle\" src=\"");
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
									// The icon tag ends with ">" here, and the title attribute is
									// not written even when a tooltip exists.
									writer.Write(">");
									// Padding after the icon is a clear pixel image
									// IconPaddingRight wide, as in the IE and Opera bars.
									if (iconPadding > 0)
									{
										writer.Write(
											"<img align=\"absmiddle\" alt=\"\" border=\"0\" height=\"1\" width=\"");
										writer.Write(iconPadding);
										writer.Write("\" src=\"");
										writer.Write(imagePath);
										writer.Write(clearPixelImage);
										writer.Write("\" />");
									}
									writer.Write("</span>");
								}
								if (StringHelper.IsEmpty(caption))
								{
									writer.Write("X");
								}
								else
								{
									if (caption[0] != '[')
									{
										writer.Write(caption);
									}
								}
								writer.Write("</font>");
								writer.Write("</a>&nbsp;&nbsp;</td>");
							}
						}
						writer.Write("</tr>");
						writer.Write("</table>");
						writer.Write("</td>");
						// Closing border cells and rows follow the same size rules as the top of
						// the table.
						if (borderSize >= 1)
						{
							writer.Write("<td bgcolor=\"");
							writer.Write(innerShadowColor);
							writer.Write("\" width=1><img src=\"");
							writer.Write(imagePath);
							writer.Write(clearPixelImage);
							writer.Write("\" width=1 height=1 alt=\"\" border=0 /></td>");
						}
						if (borderSize == 2)
						{
							writer.Write("<td bgcolor=\"");
							writer.Write(outerShadowColor);
							writer.Write("\" width=1><img src=\"");
							writer.Write(imagePath);
							writer.Write(clearPixelImage);
							writer.Write("\" width=1 height=1 alt=\"\" border=0 /></td>");
						}
						writer.Write("</tr>");
						if (borderSize > 0)
						{
							writer.Write("<tr>");
							if (borderSize == 2)
							{
								writer.Write("<td bgcolor=\"");
								writer.Write(outerHighlightColor);
								writer.Write("\" width=1><img src=\"");
								writer.Write(imagePath);
								writer.Write(clearPixelImage);
								writer.Write(
									"\" width=1 height=1 alt=\"\" border=0 /></td>");
							}
							if (borderSize >= 1)
							{
								writer.Write("<td bgcolor=\"");
								writer.Write(innerShadowColor);
								writer.Write("\" width=1><img src=\"");
								writer.Write(imagePath);
								writer.Write(clearPixelImage);
								writer.Write(
									"\" width=1 height=1 alt=\"\" border=0 /></td>");
								writer.Write("<td bgcolor=\"");
								writer.Write(innerShadowColor);
								writer.Write("\" width=\"100%\"><img src=\"");
								writer.Write(imagePath);
								writer.Write(clearPixelImage);
								writer.Write(
									"\" width=1 height=1 alt=\"\" border=0 /></td>");
								writer.Write("<td bgcolor=\"");
								writer.Write(innerShadowColor);
								writer.Write("\" width=1><img src=\"");
								writer.Write(imagePath);
								writer.Write(clearPixelImage);
								writer.Write(
									"\" width=1 height=1 alt=\"\" border=0 /></td>");
							}
							if (borderSize == 2)
							{
								writer.Write("<td bgcolor=\"");
								writer.Write(outerShadowColor);
								writer.Write("\" width=1><img src=\"");
								writer.Write(imagePath);
								writer.Write(clearPixelImage);
								writer.Write(
									"\" width=1 height=1 alt=\"\" border=0 /></td>");
								writer.Write("</tr>");
								writer.Write("<tr>");
								writer.Write("<td bgcolor=\"");
								writer.Write(outerShadowColor);
								writer.Write("\" width=\"100%\" colspan=5><img src=\"");
								writer.Write(imagePath);
								writer.Write(clearPixelImage);
								writer.Write(
									"\" width=1 height=1 alt=\"\" border=0 /></td>");
							}
							writer.Write("</tr>");
						}
						writer.Write("</table>");
						break;
				}
			}
			// A vertical bar stacks one block per visible group; dock and drag settings are not
			// read in any of these cases.
			if (displayMode == DisplayModeConstants.Vertical)
			{
				groups = menu.Groups;
				switch (generate)
				{
					case GenerateConstants.IE6DHTML:
					case GenerateConstants.IE7DHTML:
					case GenerateConstants.IE8DHTML:
					case GenerateConstants.IE9DHTML:
						// IE vertical bars always write onselectstart="return false", without the
						// jscript: prefix that the horizontal IE bar adds under MixedScript.
						writer.Write("<div class=\"");
						writer.Write(prefix);
						writer.Write("Btns\" id=\"");
						writer.Write(prefix);
						writer.Write("Btns\" onselectstart=\"return false\">");
						writer.Write("<div class=\"");
						writer.Write(prefix);
						writer.Write("IBr\">");
						for (int index = 0; index < groupCount; index++)
						{
							Group group = groups[index];
							string clientId = group.GetClientId();
							string caption = group.Caption;
							string onClick;
							bool showItem = group.ShowMenuBarItem;
							if (!menu.IsDesignMode())
							{
								onClick = group.OnMenuBarClick;
							}
							else
							{
								onClick = "";
							}
							int iconWidth = group.IconWidth;
							int iconHeight = group.IconHeight;
							int iconPadding = group.IconPaddingRight;
							string iconImage = group.IconImage;
							string iconToolTip = group.IconToolTip;
							bool clickOnMouseDown = group.ClickOnMouseDown;
							if (clientId == null)
							{
								return;
							}
							if (showItem)
							{
								Items items = group.Items;
								int itemCount = -1;
								itemCount = items.Count;
								// Each button is an unselectable div whose style is
								// "width:auto;position:relative" for doc types whose numeric value
								// exceeds 1 and "width:100%" for the others; in design mode
								// outside Studio it is left empty.
								writer.Write("<div unselectable=\"on\" id=\"");
								writer.Write(prefix);
								writer.Write("MBtn");
								writer.Write(clientId);
								writer.Write("\" class=\"");
								writer.Write(prefix);
								writer.Write("Btn\" style=\"");
								if (!menu.IsDesignMode() || menu.IsStudio())
								{
									if ((int) docType > 1)
									{
										writer.Write("width:auto;position:relative");
									}
									else
									{
										writer.Write("width:100%");
									}
								}

								writer.Write("\" onmouseover=\"");
								if ((behavior & BehaviorConstants.MixedScript) != 0)
								{
									writer.Write("jscript:");
								}
								// The hover, mouse-out and click handlers follow the same rules as
								// the horizontal IE bar, including the jscript: prefix when
								// MixedScript is set.
								if (itemCount == 0)
								{
									writer.Write(prefix);
									writer.Write("HP(");
									writer.Write(0);
									writer.Write(");");
									if (displayStyle == DisplayStyleConstants.TabStrip)
									{
										writer.Write(prefix);
										writer.Write("BSX");
									}
									else
									{
										writer.Write(prefix);
										writer.Write("BSe");
									}
								}
								else
								{
									if (!showOnMouseOver)
									{
										writer.Write(prefix);
										writer.Write("BSe");
									}
									else
									{
										writer.Write(prefix);
										writer.Write("BD");
									}
								}
								writer.Write("(this.id, '");
								writer.Write(clientId);
								writer.Write("');\"");
								writer.Write(" onmouseout=\"");
								if ((behavior & BehaviorConstants.MixedScript) != 0)
								{
									writer.Write("jscript:");
								}
								if (itemCount == 0)
								{
									if (displayStyle == DisplayStyleConstants.TabStrip)
									{
										writer.Write(prefix);
										writer.Write("BUX");
									}
									else
									{
										writer.Write(prefix);
										writer.Write("BUS");
									}
								}
								else
								{
									writer.Write(prefix);
									writer.Write("BUS");
								}
								writer.Write("(this.id);\"");
								writer.Write(" onmousedown=\"");
								if ((behavior & BehaviorConstants.MixedScript) != 0)
								{
									writer.Write("jscript:");
								}
								if (!clickOnMouseDown)
								{
									writer.Write(prefix);
									writer.Write("BSu(this.id);\" onclick=\"");
									if ((behavior & BehaviorConstants.MixedScript) != 0)
									{
										writer.Write("jscript:");
									}
								}
								if (!StringHelper.IsEmpty(onClick))
								{
									if (itemCount == 0)
									{
										writer.Write(prefix);
										writer.Write("BSu(this.id);");
										writer.Write(onClick);
										writer.Write(";");
										if (displayStyle == DisplayStyleConstants.TabStrip)
										{
											writer.Write(prefix);
											writer.Write("BDX");
										}
										else
										{
											writer.Write(prefix);
											writer.Write("BN");
										}
										writer.Write("(this.id);\"");
									}
									else
									{
										writer.Write("if(");
										writer.Write(prefix);
										writer.Write("BCS){");
										writer.Write(onClick);
										writer.Write(";}");
										writer.Write(prefix);
										writer.Write("BD(this.id, '");
										writer.Write(clientId);
										writer.Write("');\"");
									}
								}
								else
								{
									writer.Write(prefix);
									writer.Write("BD(this.id, '");
									writer.Write(clientId);
									writer.Write("');\"");
								}
								// A second style attribute with the padded border values is
								// written here under the same "transparent" test as the horizontal
								// bar.
								if (StringHelper.IsEmpty(barBackColor) || barBackColor.ToLower() != "transparent")
								{
									writer.Write(" style=\"border-width:0px; padding-top:");
									writer.Write(paddingTop + 1);
									writer.Write("px;padding-bottom:");
									writer.Write(paddingBottom + 1);
									writer.Write("px;padding-left:");
									writer.Write(paddingLeft + 1);
									writer.Write("px;padding-right:");
									writer.Write(paddingRight + 1);
									writer.Write("px;\"");
								}
								writer.Write(">");
								// The caption sits in a full-width table cell with class BF and id
								// prefix + "MBtn" + clientId + "Caption", so it can be found apart
								// from the button div.
								writer.Write(
									"<table width=\"100%\" border=0 cellpadding=0 cellspacing=0>");
								writer.Write("<tr>");
								writer.Write("<td width=\"100%\" class=\"");
								writer.Write(prefix);
								writer.Write("BF\" id=\"");
								writer.Write(prefix);
								writer.Write("MBtn");
								writer.Write(clientId);
								writer.Write("Caption\">");
								if (!StringHelper.IsEmpty(iconImage))
								{
									writer.Write("<span>");
									writer.Write("<img align=\"");
									// Icon and spacer alignment use "middle" only for IE8 or IE9
									// with XHTML 1.0 Transitional, as in the horizontal bar.
									if (generate == GenerateConstants.IE8DHTML ||
									    generate == GenerateConstants.IE9DHTML)
									{
										if (docType == DocTypeConstants.XHTML10Transitional)
										{
											writer.Write("middle");
										}
										else
										{
											writer.Write("absmiddle");
										}
									}
									else
									{
										writer.Write("absmiddle");
									}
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
									if (!StringHelper.IsEmpty(iconToolTip))
									{
										writer.Write(" title=\"");
										writer.Write(iconToolTip);
										writer.Write("\"");
									}
									writer.Write(" />");
									if (iconPadding > 0)
									{
										writer.Write("<img align=\"");
										if (generate == GenerateConstants.IE8DHTML ||
										    generate == GenerateConstants.IE9DHTML)
										{
											if (docType == DocTypeConstants.XHTML10Transitional)
											{
												writer.Write("middle");
											}
											else
											{
												writer.Write("absmiddle");
											}
										}
										else
										{
											writer.Write("absmiddle");
										}
										writer.Write("\" alt=\"\" border=\"0\" height=\"1\" width=\"");
										writer.Write(iconPadding);
										writer.Write("\" src=\"");
										writer.Write(imagePath);
										writer.Write(clearPixelImage);
										writer.Write("\" />");
									}
									writer.Write("</span>");
								}
								// The caption rule is unchanged: empty gives "X", a leading '['
								// writes nothing.
								if (StringHelper.IsEmpty(caption))
								{
									writer.Write("X");
								}
								else
								{
									if (caption[0] != '[')
									{
										writer.Write(caption);
									}
								}
								writer.Write("</td>");
								writer.Write("</tr>");
								writer.Write("</table>");
								writer.Write("</div>");
							}
						}
						// Closes the IBr and Btns divs opened before the loop; no iframe is
						// written in the vertical layout.
						writer.Write("</div>");
						writer.Write("</div>");
						break;

					// Opera vertical output matches the IE one without unselectable or jscript:
					// text and with icons always at absmiddle.
					case GenerateConstants.Op7DHTML:
					case GenerateConstants.Op8DHTML:
					case GenerateConstants.Op9DHTML:
						writer.Write("<div class=\"");
						writer.Write(prefix);
						writer.Write("Btns\" id=\"");
						writer.Write(prefix);
						writer.Write("Btns\" onselectstart=\"return false\">");
						writer.Write("<div class=\"");
						writer.Write(prefix);
						writer.Write("IBr\">");
						for (int index = 0; index < groupCount; index++)
						{
							Group group = groups[index];
							string clientId = group.GetClientId();
							string caption = group.Caption;
							string onClick;
							bool showItem = group.ShowMenuBarItem;
							if (!menu.IsDesignMode())
							{
								onClick = group.OnMenuBarClick;
							}
							else
							{
								onClick = "";
							}
							int iconWidth = group.IconWidth;
							int iconHeight = group.IconHeight;
							int iconPadding = group.IconPaddingRight;
							string iconImage = group.IconImage;
							string iconToolTip = group.IconToolTip;
							bool clickOnMouseDown = group.ClickOnMouseDown;
							if (clientId == null)
							{
								return;
							}
							if (showItem)
							{
								Items items = group.Items;
								int itemCount = -1;
								itemCount = items.Count;
								writer.Write("<div id=\"");
								writer.Write(prefix);
								writer.Write("MBtn");
								writer.Write(clientId);
								writer.Write("\" class=\"");
								writer.Write(prefix);
								// The style opens with "width:" and adds "auto" or "100%" by the
								// same doc type test as IE; in design mode outside Studio no value
								// follows.
								writer.Write("Btn\" style=\"width:");
								if (!menu.IsDesignMode() || menu.IsStudio())
								{
									if ((int) docType > 1)
									{
										writer.Write("auto");
									}
									else
									{
										writer.Write("100%");
									}
								}

								writer.Write("\" onmouseover=\"");
								if (itemCount == 0)
								{
									writer.Write(prefix);
									writer.Write("HP(");
									writer.Write(0);
									writer.Write(");");
									if (displayStyle == DisplayStyleConstants.TabStrip)
									{
										writer.Write(prefix);
										writer.Write("BSX");
									}
									else
									{
										writer.Write(prefix);
										writer.Write("BSe");
									}
								}
								else
								{
									if (!showOnMouseOver)
									{
										writer.Write(prefix);
										writer.Write("BSe");
									}
									else
									{
										writer.Write(prefix);
										writer.Write("BD");
									}
								}
								writer.Write("(this.id, '");
								writer.Write(clientId);
								writer.Write("');\"");
								writer.Write(" onmouseout=\"");
								if (itemCount == 0)
								{
									if (displayStyle == DisplayStyleConstants.TabStrip)
									{
										writer.Write(prefix);
										writer.Write("BUX");
									}
									else
									{
										writer.Write(prefix);
										writer.Write("BUS");
									}
								}
								else
								{
									writer.Write(prefix);
									writer.Write("BUS");
								}
								writer.Write("(this.id);\"");
								writer.Write(" onmousedown=\"");
								if (!clickOnMouseDown)
								{
									writer.Write(prefix);
									writer.Write("BSu(this.id);\" onclick=\"");
								}
								if (!StringHelper.IsEmpty(onClick))
								{
									if (itemCount == 0)
									{
										writer.Write(prefix);
										writer.Write("BSu(this.id);");
										writer.Write(onClick);
										writer.Write(";");
										if (displayStyle == DisplayStyleConstants.TabStrip)
										{
											writer.Write(prefix);
											writer.Write("BDX");
										}
										else
										{
											writer.Write(prefix);
											writer.Write("BN");
										}
										writer.Write("(this.id);\"");
									}
									else
									{
										writer.Write("if(");
										writer.Write(prefix);
										writer.Write("BCS){");
										writer.Write(onClick);
										writer.Write(";}");
										writer.Write(prefix);
										writer.Write("BD(this.id, '");
										writer.Write(clientId);
										writer.Write("');\"");
									}
								}
								else
								{
									writer.Write(prefix);
									writer.Write("BD(this.id, '");
									writer.Write(clientId);
									writer.Write("');\"");
								}
								// Padding follows the same rule as the other IE and Opera buttons,
								// each font padding plus 1 unless the bar color is "transparent".
								if (StringHelper.IsEmpty(barBackColor) || barBackColor.ToLower() != "transparent")
								{
									writer.Write(" style=\"border-width:0px; padding-top:");
									writer.Write(paddingTop + 1);
									writer.Write("px;padding-bottom:");
									writer.Write(paddingBottom + 1);
									writer.Write("px;padding-left:");
									writer.Write(paddingLeft + 1);
									writer.Write("px;padding-right:");
									writer.Write(paddingRight + 1);
									writer.Write("px;\"");
								}
								writer.Write(">");
								writer.Write(
									"<table width=\"100%\" border=0 cellpadding=0 cellspacing=0>");
								writer.Write("<tr>");
								writer.Write("<td width=\"100%\" class=\"");
								writer.Write(prefix);
								writer.Write("BF\" id=\"");
								writer.Write(prefix);
								writer.Write("MBtn");
								writer.Write(clientId);
								writer.Write("Caption\">");
								if (!StringHelper.IsEmpty(iconImage))
								{
									writer.Write("<span>");
									writer.Write("<img align=\"absmiddle\" src=\"");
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
									if (!StringHelper.IsEmpty(iconToolTip))
									{
										writer.Write(" title=\"");
										writer.Write(iconToolTip);
										writer.Write("\"");
									}
									writer.Write(" />");
									if (iconPadding > 0)
									{
										// The icon gap is a clear pixel image IconPaddingRight
										// wide and 1 high.
										writer.Write("<img align=\"absmiddle\" alt=\"\" border=\"0\" height=\"1\" width=\"");
										writer.Write(iconPadding);
										writer.Write("\" src=\"");
										writer.Write(imagePath);
										writer.Write(clearPixelImage);
										writer.Write("\" />");
									}
									writer.Write("</span>");
								}
								if (StringHelper.IsEmpty(caption))
								{
									writer.Write("X");
								}
								else
								{
									if (caption[0] != '[')
									{
										writer.Write(caption);
									}
								}
								writer.Write("</td>");
								writer.Write("</tr>");
								writer.Write("</table>");
								writer.Write("</div>");
							}
						}
						writer.Write("</div>");
						writer.Write("</div>");
						break;

					case GenerateConstants.NN6DHTML:
					case GenerateConstants.Moz1DHTML:
						// Mozilla vertical bars always use two nested tables, since no dock or
						// drag wrapper is written in vertical mode.
						writer.Write("<table class=\"");
						writer.Write(prefix);
						writer.Write("Btns\" id=\"");
						writer.Write(prefix);
						writer.Write(
							"Btns\" cellspacing=0 cellpadding=0 border=0><tr><td>");
						writer.Write("<table class=\"");
						writer.Write(prefix);
						writer.Write(
							"IBr\" cellspacing=0 cellpadding=0 border=0><tr><td>");
						for (int index = 0; index < groupCount; index++)
						{
							Group group = groups[index];
							string clientId = group.GetClientId();
							string caption = group.Caption;
							string onClick;
							bool showItem = group.ShowMenuBarItem;
							if (!menu.IsDesignMode())
							{
								onClick = group.OnMenuBarClick;
							}
							else
							{
								onClick = "";
							}
							int iconWidth = group.IconWidth;
							int iconHeight = group.IconHeight;
							int iconPadding = group.IconPaddingRight;
							string iconImage = group.IconImage;
							string iconToolTip = group.IconToolTip;
							bool clickOnMouseDown = group.ClickOnMouseDown;
							if (clientId == null)
							{
								return;
							}
							if (showItem)
							{
								Items items = group.Items;
								int itemCount = -1;
								itemCount = items.Count;
								// Buttons are divs with no width style; the handlers match the
								// Mozilla horizontal bar.
								writer.Write("<div id=\"");
								writer.Write(prefix);
								writer.Write("MBtn");
								writer.Write(clientId);
								writer.Write("\" class=\"");
								writer.Write(prefix);
								writer.Write(
									"Btn\" onmouseover=\"");
								if (itemCount == 0)
								{
									writer.Write(prefix);
									writer.Write("HP(");
									writer.Write(0);
									writer.Write(");");
									if (displayStyle == DisplayStyleConstants.TabStrip)
									{
										writer.Write(prefix);
										writer.Write("BSX");
									}
									else
									{
										writer.Write(prefix);
										writer.Write("BSe");
									}
								}
								else
								{
									if (!showOnMouseOver)
									{
										writer.Write(prefix);
										writer.Write("BSe");
									}
									else
									{
										writer.Write(prefix);
										writer.Write("BD");
									}
								}
								writer.Write("(this.id, '");
								writer.Write(clientId);
								writer.Write("');\"");
								writer.Write(" onmouseout=\"");
								if (itemCount == 0)
								{
									if ( displayStyle == DisplayStyleConstants.TabStrip )
									{
										writer.Write(prefix);
										writer.Write("BUX");
									}
									else
									{
										writer.Write(prefix);
										writer.Write("BUS");
									}
								}
								else
								{
									writer.Write(prefix);
									writer.Write("BUS");
								}
								writer.Write("(this.id);\"");
								writer.Write(" onmousedown=\"");
								if (!clickOnMouseDown)
								{
									writer.Write(prefix);
									writer.Write("BSu(this.id);\" onclick=\"");
								}
								if (!StringHelper.IsEmpty(onClick))
								{
									if (itemCount == 0)
									{
										writer.Write(prefix);
										writer.Write("BSu(this.id);");
										writer.Write(onClick);
										writer.Write(";");
										if ( displayStyle == DisplayStyleConstants.TabStrip )
										{
											writer.Write(prefix);
											writer.Write("BDX");
										}
										else
										{
											writer.Write(prefix);
											writer.Write("BN");
										}
										writer.Write("(this.id);\"");
									}
									else
									{
										writer.Write("if(");
										writer.Write(prefix);
										writer.Write("BCS){");
										writer.Write(onClick);
										writer.Write(";}");
										writer.Write(prefix);
										writer.Write("BD(this.id, '");
										writer.Write(clientId);
										writer.Write("');\"");
									}
								}
								else
								{
									writer.Write(prefix);
									writer.Write("BD(this.id, '");
									writer.Write(clientId);
									writer.Write("');\"");
								}
								// As in the Mozilla horizontal bar, only an empty bar color adds
								// border-color:transparent, and no padding is written.
								if (StringHelper.IsEmpty(barBackColor))
								{
									writer.Write(" style=\"border-color:transparent;\"");
								}
								writer.Write(">");
								writer.Write(
									"<table width=\"100%\" border=0 cellpadding=0 cellspacing=0>");
								writer.Write("<tr>");
								writer.Write("<td width=\"100%\" class=\"");
								writer.Write(prefix);
								writer.Write("BF\" id=\"");
								writer.Write(prefix);
								writer.Write("MBtn");
								writer.Write(clientId);
								writer.Write("Caption\">");
								if (!StringHelper.IsEmpty(iconImage))
								{
									// The icon gap is a right margin on the span, IconPaddingRight
									// pixels wide.
									writer.Write("<span");
									if (iconPadding > 0)
									{
										writer.Write(" style=\"margin-right:");
										writer.Write(iconPadding);
										writer.Write("px\"");
									}
									writer.Write(">");
									writer.Write("<img align=\"absmiddle\" src=\"");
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
									if (!StringHelper.IsEmpty(iconToolTip))
									{
										writer.Write(" title=\"");
										writer.Write(iconToolTip);
										writer.Write("\"");
									}
									writer.Write(" />");
									writer.Write("</span>");
								}
								if (StringHelper.IsEmpty(caption))
								{
									writer.Write("X");
								}
								else
								{
									if (caption[0] != '[')
									{
										writer.Write(caption);
									}
								}
								writer.Write("</td>");
								writer.Write("</tr>");
								writer.Write("</table>");
								writer.Write("</div>");
							}
						}
						// Both closing lines are needed to end the Btns and IBr tables opened
						// before the loop.
						writer.Write("</td></tr></table>");
						writer.Write("</td></tr></table>");
						break;
					// Netscape 4 vertical bars always use the bordered table; there is no layer
					// variant here.
					case GenerateConstants.NN4DHTML:

						// The same size-1 color substitution applies, so a single ring is drawn in
						// the outer colors.
						if (borderSize == 1)
						{
							innerShadowColor = outerShadowColor;
							innerHighlightColor = outerHighlightColor;
						}
						writer.Write(
							"<table width=\"100%\" border=0 cellpadding=0 cellspacing=0>");
						if (borderSize > 0)
						{
							writer.Write("<tr>");
							if (borderSize == 2)
							{
								writer.Write("<td bgcolor=\"");
								writer.Write(outerHighlightColor);
								writer.Write("\" width=1><img src=\"");
								writer.Write(imagePath);
								writer.Write(clearPixelImage);
								writer.Write(
									"\" width=1 height=1 alt=\"\" border=0 /></td>");
								writer.Write("<td bgcolor=\"");
								writer.Write(outerHighlightColor);
								writer.Write("\" colspan=3 width=\"100%\"><img src=\"");
								writer.Write(imagePath);
								writer.Write(clearPixelImage);
								writer.Write(
									"\" width=1 height=1 alt=\"\" border=0 /></td>");
								writer.Write("<td bgcolor=\"");
								writer.Write(outerShadowColor);
								writer.Write("\" width=1><img src=\"");
								writer.Write(imagePath);
								writer.Write(clearPixelImage);
								writer.Write(
									"\" width=1 height=1 alt=\"\" border=0 /></td>");
								writer.Write("</tr>");
								writer.Write("<tr>");
								writer.Write("<td bgcolor=\"");
								writer.Write(outerHighlightColor);
								writer.Write("\" width=1><img src=\"");
								writer.Write(imagePath);
								writer.Write(clearPixelImage);
								writer.Write(
									"\" width=1 height=1 alt=\"\" border=0 /></td>");
							}
							if (borderSize >= 1)
							{
								writer.Write("<td bgcolor=\"");
								writer.Write(innerHighlightColor);
								writer.Write("\" width=1><img src=\"");
								writer.Write(imagePath);
								writer.Write(clearPixelImage);
								writer.Write(
									"\" width=1 height=1 alt=\"\" border=0 /></td>");
								writer.Write("<td bgcolor=\"");
								writer.Write(innerHighlightColor);
								writer.Write("\" width=\"100%\"><img src=\"");
								writer.Write(imagePath);
								writer.Write(clearPixelImage);
								writer.Write(
									"\" width=1 height=1 alt=\"\" border=0 /></td>");
								writer.Write("<td bgcolor=\"");
								writer.Write(innerShadowColor);
								writer.Write("\" width=1><img src=\"");
								writer.Write(imagePath);
								writer.Write(clearPixelImage);
								writer.Write(
									"\" width=1 height=1 alt=\"\" border=0 /></td>");
							}
							if (borderSize == 2)
							{
								writer.Write("<td bgcolor=\"");
								writer.Write(outerShadowColor);
								writer.Write("\" width=1><img src=\"");
								writer.Write(imagePath);
								writer.Write(clearPixelImage);
								writer.Write(
									"\" width=1 height=1 alt=\"\" border=0 /></td>");
							}
							writer.Write("</tr>");
						}
						writer.Write("<tr>");
						if (borderSize == 2)
						{
							writer.Write("<td bgcolor=\"");
							writer.Write(outerHighlightColor);
							writer.Write("\" width=1><img src=\"");
							writer.Write(imagePath);
							writer.Write(clearPixelImage);
							writer.Write("\" width=1 height=1 alt=\"\" border=0 /></td>");
						}
						if (borderSize >= 1)
						{
							writer.Write("<td bgcolor=\"");
							writer.Write(innerHighlightColor);
							writer.Write("\" width=1><img src=\"");
							writer.Write(imagePath);
							writer.Write(clearPixelImage);
							writer.Write("\" width=1 height=1 alt=\"\" border=0 /></td>");
						}
						writer.Write("<td bgcolor=\"");
						writer.Write(barBackColor);
						writer.Write("\" width=\"100%\">");
						// The inner table gets width 100%, and each visible group adds its own row
						// instead of a cell in one row.
						writer.Write(
							"<table width=\"100%\" cellpadding=0 cellspacing=0 border=0 border=0>");
						for (int index = 0; index < groupCount; index++)
						{
							Group group = groups[index];
							string clientId = group.GetClientId();
							string caption = group.Caption;
							string onClick;
							bool showItem = group.ShowMenuBarItem;
							if (!menu.IsDesignMode())
							{
								onClick = group.OnMenuBarClick;
							}
							else
							{
								onClick = "";
							}
							int iconWidth = group.IconWidth;
							int iconHeight = group.IconHeight;
							int iconPadding = group.IconPaddingRight;
							string iconImage = group.IconImage;
							string iconToolTip = group.IconToolTip;
							bool clickOnMouseDown = group.ClickOnMouseDown;
							if (clientId == null)
							{
								return;
							}
							if (showItem)
							{
								Items items = group.Items;
								int itemCount = -1;
								itemCount = items.Count;
								// Each row holds the link in a full-width cell and a second cell
								// with the prefixed Img image, here 10x10 instead of 1x1.
								writer.Write("<tr>");
								writer.Write(
									"<td width=\"100%\"><a class=\"");
								writer.Write(prefix);
								writer.Write("H0\" onmouseover=\"");
								// Hover and click handling match the Netscape 4 horizontal links:
								// BSe when ShowOnMouseOver is off, otherwise BCS=false plus HP(0)
								// for zero items or BD for groups with items.
								if (!showOnMouseOver)
								{
									writer.Write(prefix);
									writer.Write("BSe('");
									writer.Write(clientId);
									writer.Write("');");
								}
								else
								{
									if (itemCount == 0)
									{
										writer.Write(prefix);
										writer.Write("BCS=false;");
										writer.Write(prefix);
										writer.Write("HP(");
										writer.Write(0);
										writer.Write(");");
									}
									else
									{
										writer.Write(prefix);
										writer.Write("BD('");
										writer.Write(clientId);
										writer.Write("');");
									}
								}
								writer.Write("\" ");
								if (itemCount == 0)
								{
									writer.Write("href=\"#\"");
									if (!StringHelper.IsEmpty(onClick))
									{
										if (clickOnMouseDown)
										{
											writer.Write(
												" onmousedown=\"");
										}
										else
										{
											writer.Write(" onclick=\"");
										}
										writer.Write(onClick);
										writer.Write(";\"");
									}
								}
								else
								{
									writer.Write("onmouseout=\"");
									writer.Write(prefix);
									writer.Write("BUS('");
									writer.Write(clientId);
									if (clickOnMouseDown)
									{
										writer.Write(
											"');\" onmousedown=\"");
									}
									else
									{
										writer.Write("');\" onclick=\"");
									}
									if (!StringHelper.IsEmpty(onClick))
									{
										writer.Write("if(");
										writer.Write(prefix);
										writer.Write("BCS){");
										writer.Write(onClick);
										writer.Write(";}");
									}
									writer.Write(prefix);
									writer.Write("BD('");
									writer.Write(clientId);
									writer.Write(
										"');\" href=\"javascript:void(0);\"");
								}
								writer.Write(">");
								if (!StringHelper.IsEmpty(iconImage))
								{
									writer.Write("<img src=\"");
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
									// The spacer element gives the icon gap in this browser, sized
									// by IconPaddingRight.
									if (iconPadding > 0)
									{
										writer.Write("<spacer type=\"horizontal\" size=");
										writer.Write(iconPadding);
										writer.Write(">");
									}
								}
								if (StringHelper.IsEmpty(caption))
								{
									writer.Write("X");
								}
								else
								{
									if (caption[0] != '[')
									{
										writer.Write(caption);
									}
								}
								writer.Write("</a></td>");
								writer.Write(
									"<td><img align=\"middle\" id=\"");
								writer.Write(prefix);
								writer.Write("Img");
								writer.Write(clientId);
								writer.Write("\" name=\"");
								writer.Write(prefix);
								writer.Write("Img");
								writer.Write(clientId);
								writer.Write("\" src=\"");
								writer.Write(imagePath);
								writer.Write(clearPixelImage);
								writer.Write(
									"\" width=\"10\" height=\"10\" border=0 /></td>");
								writer.Write("</tr>");
							}
						}
						writer.Write("</table>");
						writer.Write("</td>");
						// The right-side border cells and bottom rows mirror the top, using the
						// possibly substituted inner colors.
						if (borderSize >= 1)
						{
							writer.Write("<td bgcolor=\"");
							writer.Write(innerShadowColor);
							writer.Write("\" width=1><img src=\"");
							writer.Write(imagePath);
							writer.Write(clearPixelImage);
							writer.Write(
								"\" width=1 height=1 alt=\"\" border=0 /></td>");
						}
						if (borderSize == 2)
						{
							writer.Write("<td bgcolor=\"");
							writer.Write(outerShadowColor);
							writer.Write("\" width=1><img src=\"");
							writer.Write(imagePath);
							writer.Write(clearPixelImage);
							writer.Write(
								"\" width=1 height=1 alt=\"\" border=0 /></td>");
						}
						writer.Write("</tr>");
						if (borderSize > 0)
						{
							writer.Write("<tr>");
							if (borderSize == 2)
							{
								writer.Write("<td bgcolor=\"");
								writer.Write(outerHighlightColor);
								writer.Write("\" width=1><img src=\"");
								writer.Write(imagePath);
								writer.Write(clearPixelImage);
								writer.Write(
									"\" width=1 height=1 alt=\"\" border=0 /></td>");
							}
							if (borderSize >= 1)
							{
								writer.Write("<td bgcolor=\"");
								writer.Write(innerShadowColor);
								writer.Write("\" width=1><img src=\"");
								writer.Write(imagePath);
								writer.Write(clearPixelImage);
								writer.Write(
									"\" width=1 height=1 alt=\"\" border=0 /></td>");
								writer.Write("<td bgcolor=\"");
								writer.Write(innerShadowColor);
								writer.Write("\" width=\"100%\"><img src=\"");
								writer.Write(imagePath);
								writer.Write(clearPixelImage);
								writer.Write(
									"\" width=1 height=1 alt=\"\" border=0 /></td>");
								writer.Write("<td bgcolor=\"");
								writer.Write(innerShadowColor);
								writer.Write("\" width=1><img src=\"");
								writer.Write(imagePath);
								writer.Write(clearPixelImage);
								writer.Write(
									"\" width=1 height=1 alt=\"\" border=0 /></td>");
							}
							if (borderSize == 2)
							{
								writer.Write("<td bgcolor=\"");
								writer.Write(outerShadowColor);
								writer.Write("\" width=1><img src=\"");
								writer.Write(imagePath);
								writer.Write(clearPixelImage);
								writer.Write(
									"\" width=1 height=1 alt=\"\" border=0 /></td>");
								writer.Write("</tr>");
								writer.Write("<tr>");
								writer.Write("<td bgcolor=\"");
								writer.Write(outerShadowColor);
								writer.Write(
									"\" width=\"100%\" colspan=5><img src=\"");
								writer.Write(imagePath);
								writer.Write(clearPixelImage);
								writer.Write(
									"\" width=1 height=1 alt=\"\" border=0 /></td>");
							}
							writer.Write("</tr>");
						}
						writer.Write("</table>");
						break;

					// Pocket IE vertical output is the horizontal one with one row per group: a
					// plain link to DownLevelURL in a font tag, with no script handlers.
					case GenerateConstants.PocketIE:
						if (borderSize == 1)
						{
							innerShadowColor = outerShadowColor;
							innerHighlightColor = outerHighlightColor;
						}
						writer.Write(
							"<table width=\"100%\" border=0 cellpadding=0 cellspacing=0>");
						if (borderSize > 0)
						{
							writer.Write("<tr>");
							if (borderSize == 2)
							{
								writer.Write("<td bgcolor=\"");
								writer.Write(outerHighlightColor);
								writer.Write("\" width=1><img src=\"");
								writer.Write(imagePath);
								writer.Write(clearPixelImage);
								writer.Write(
									"\" width=1 height=1 alt=\"\" border=0 /></td>");
								writer.Write("<td bgcolor=\"");
								writer.Write(outerHighlightColor);
								writer.Write("\" colspan=3 width=\"100%\"><img src=\"");
								writer.Write(imagePath);
								writer.Write(clearPixelImage);
								writer.Write(
									"\" width=1 height=1 alt=\"\" border=0 /></td>");
								writer.Write("<td bgcolor=\"");
								writer.Write(outerShadowColor);
								writer.Write("\" width=1><img src=\"");
								writer.Write(imagePath);
								writer.Write(clearPixelImage);
								writer.Write(
									"\" width=1 height=1 alt=\"\" border=0 /></td>");
								writer.Write("</tr>");
								writer.Write("<tr>");
								writer.Write("<td bgcolor=\"");
								writer.Write(outerHighlightColor);
								writer.Write("\" width=1><img src=\"");
								writer.Write(imagePath);
								writer.Write(clearPixelImage);
								writer.Write(
									"\" width=1 height=1 alt=\"\" border=0 /></td>");
							}
							if (borderSize >= 1)
							{
								writer.Write("<td bgcolor=\"");
								writer.Write(innerHighlightColor);
								writer.Write("\" width=1><img src=\"");
								writer.Write(imagePath);
								writer.Write(clearPixelImage);
								writer.Write(
									"\" width=1 height=1 alt=\"\" border=0 /></td>");
								writer.Write("<td bgcolor=\"");
								writer.Write(innerHighlightColor);
								writer.Write("\" width=\"100%\"><img src=\"");
								writer.Write(imagePath);
								writer.Write(clearPixelImage);
								writer.Write(
									"\" width=1 height=1 alt=\"\" border=0 /></td>");
								writer.Write("<td bgcolor=\"");
								writer.Write(innerShadowColor);
								writer.Write("\" width=1><img src=\"");
								writer.Write(imagePath);
								writer.Write(clearPixelImage);
								writer.Write(
									"\" width=1 height=1 alt=\"\" border=0 /></td>");
							}
							if (borderSize == 2)
							{
								writer.Write("<td bgcolor=\"");
								writer.Write(outerShadowColor);
								writer.Write("\" width=1><img src=\"");
								writer.Write(imagePath);
								writer.Write(clearPixelImage);
								writer.Write(
									"\" width=1 height=1 alt=\"\" border=0 /></td>");
							}
							writer.Write("</tr>");
						}
						writer.Write("<tr>");
						if (borderSize == 2)
						{
							writer.Write("<td bgcolor=\"");
							writer.Write(outerHighlightColor);
							writer.Write("\" width=1><img src=\"");
							writer.Write(imagePath);
							writer.Write(clearPixelImage);
							writer.Write("\" width=1 height=1 alt=\"\" border=0 /></td>");
						}
						if (borderSize >= 1)
						{
							writer.Write("<td bgcolor=\"");
							writer.Write(innerHighlightColor);
							writer.Write("\" width=1><img src=\"");
							writer.Write(imagePath);
							writer.Write(clearPixelImage);
							writer.Write("\" width=1 height=1 alt=\"\" border=0 /></td>");
						}
						writer.Write("<td bgcolor=\"");
						writer.Write(barBackColor);
						writer.Write(
							"\" width=\"100%\"><table width=\"100%\" cellpadding=0 cellspacing=0 border=0 border=0>");
						// As in the horizontal Pocket IE loop, only link, caption and icon
						// settings affect the output.
						for (int index = 0; index < groupCount; index++)
						{
							Group group = groups[index];
							string clientId = group.GetClientId();
							string caption = group.Caption;
							string downLevelUrl = group.DownLevelURL;
							bool showItem = group.ShowMenuBarItem;
							int iconWidth = group.IconWidth;
							int iconHeight = group.IconHeight;
							int iconPadding = group.IconPaddingRight;
							string iconImage = group.IconImage;
							string iconToolTip = group.IconToolTip;
							bool clickOnMouseDown = group.ClickOnMouseDown;
							if (clientId == null)
							{
								return;
							}
							if (showItem)
							{
								writer.Write("<tr>");
								writer.Write("<td width=\"100%\">&nbsp;&nbsp;<a href=\"");
								writer.Write(downLevelUrl);
								writer.Write("\">");
								writer.Write("<font color=\"");
								writer.Write(fontColor);
								writer.Write("\" face=\"");
								writer.Write(fontFamily);
								writer.Write("\">");
								if (!StringHelper.IsEmpty(iconImage))
								{
									writer.Write("<span>");
									writer.Write("<img align=\"absmiddle\" src=\"");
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
									// The icon tag is closed with ">" and no title is written here
									// either.
									writer.Write(">");
									if (iconPadding > 0)
									{
										writer.Write(
											"<img align=\"absmiddle\" alt=\"\" border=\"0\" height=\"1\" width=\"");
										writer.Write(iconPadding);
										writer.Write("\" src=\"");
										writer.Write(imagePath);
										writer.Write(clearPixelImage);
										writer.Write("\" />");
									}
									writer.Write("</span>");
								}
								// Empty captions become "X" and captions starting with '[' write
								// nothing, as in every other branch.
								if (StringHelper.IsEmpty(caption))
								{
									writer.Write("X");
								}
								else
								{
									if (caption[0] != '[')
									{
										writer.Write(caption);
									}
								}
								writer.Write("</font>");
								writer.Write("</a>&nbsp;&nbsp;</td>");
								writer.Write("</tr>");
							}
						}
						writer.Write("</table>");
						writer.Write("</td>");
						// Border cells after the content follow the same size tests as the opening
						// rows.
						if (borderSize >= 1)
						{
							writer.Write("<td bgcolor=\"");
							writer.Write(innerShadowColor);
							writer.Write("\" width=1><img src=\"");
							writer.Write(imagePath);
							writer.Write(clearPixelImage);
							writer.Write("\" width=1 height=1 alt=\"\" border=0 /></td>");
						}
						if (borderSize == 2)
						{
							writer.Write("<td bgcolor=\"");
							writer.Write(outerShadowColor);
							writer.Write("\" width=1><img src=\"");
							writer.Write(imagePath);
							writer.Write(clearPixelImage);
							writer.Write("\" width=1 height=1 alt=\"\" border=0 /></td>");
						}
						writer.Write("</tr>");
						if (borderSize > 0)
						{
							writer.Write("<tr>");
							if (borderSize == 2)
							{
								writer.Write("<td bgcolor=\"");
								writer.Write(outerHighlightColor);
								writer.Write("\" width=1><img src=\"");
								writer.Write(imagePath);
								writer.Write(clearPixelImage);
								writer.Write(
									"\" width=1 height=1 alt=\"\" border=0 /></td>");
							}
							if (borderSize >= 1)
							{
								writer.Write("<td bgcolor=\"");
								writer.Write(innerShadowColor);
								writer.Write("\" width=1><img src=\"");
								writer.Write(imagePath);
								writer.Write(clearPixelImage);
								writer.Write(
									"\" width=1 height=1 alt=\"\" border=0 /></td>");
								writer.Write("<td bgcolor=\"");
								writer.Write(innerShadowColor);
								writer.Write("\" width=\"100%\"><img src=\"");
								writer.Write(imagePath);
								writer.Write(clearPixelImage);
								writer.Write(
									"\" width=1 height=1 alt=\"\" border=0 /></td>");
								writer.Write("<td bgcolor=\"");
								writer.Write(innerShadowColor);
								writer.Write("\" width=1><img src=\"");
								writer.Write(imagePath);
								writer.Write(clearPixelImage);
								writer.Write(
									"\" width=1 height=1 alt=\"\" border=0 /></td>");
							}
							if (borderSize == 2)
							{
								writer.Write("<td bgcolor=\"");
								writer.Write(outerShadowColor);
								writer.Write("\" width=1><img src=\"");
								writer.Write(imagePath);
								writer.Write(clearPixelImage);
								writer.Write(
									"\" width=1 height=1 alt=\"\" border=0 /></td>");
								writer.Write("</tr>");
								writer.Write("<tr>");
								writer.Write("<td bgcolor=\"");
								writer.Write(outerShadowColor);
								writer.Write("\" width=\"100%\" colspan=5><img src=\"");
								writer.Write(imagePath);
								writer.Write(clearPixelImage);
								writer.Write(
									"\" width=1 height=1 alt=\"\" border=0 /></td>");
							}
							writer.Write("</tr>");
						}
						writer.Write("</table>");
						break;
				}
			}
			// The closing banner uses the same suppression check as the opening one, but it is not
			// reached when a null group or client ID ended the method earlier.
			if (!menu.IsCommentSuppressed())
			{
				writer.Write("\r\n<!-- End WebMenu -->\r\n");
			}
		}
	}
}
