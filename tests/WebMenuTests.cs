/*
 * Tests the WebMenu control on a small menu built in code and on pages of the shared samples site.
 * Direct tests render the HTML and the script, raise postback arguments by item number, and pass a
 * menu through state file, XML and the Persister and back. Page tests request sample pages with a
 * fixed browser identity, sometimes after placing cookies, and look for markup, the HTML-encoded
 * property JSON, script content types and a postback answer.
 */
using System.IO;
using Norsarex.WebMenu;
using Xunit;

namespace Tests
{
	public class WebMenuTests : IClassFixture<SamplesSite>
	{
		const string Gecko = "Mozilla/5.0 (X11; Linux x86_64; rv:120.0) Gecko/20100101 Firefox/120.0";
		/// <summary>
		/// Taken from the class fixture, so its cookie container and its last response's content
		/// type are shared by every test in this class.
		/// </summary>
		readonly WebServer server;

		public WebMenuTests(SamplesSite site)
		{
			server = site.Server;
		}

		/// <summary>File (Open, More with a submenu holding Recent) and Edit (Copy, a divider, Paste).</summary>
		static WebMenu Menu()
		{
			WebMenu menu = new WebMenu();
			menu.UserAgent = Gecko;
			Group file = menu.Groups.Add();
			file.Caption = "File";
			file.Items.Add().Caption = "Open";
			Item more = file.Items.Add();
			more.Caption = "More";
			// AddGroup gives More a submenu; Recent is reached later through
			// Items[1].Group.Items[0].
			more.AddGroup().Items.Add().Caption = "Recent";
			Group edit = menu.Groups.Add();
			edit.Caption = "Edit";
			edit.Items.Add().Caption = "Copy";
			// The divider carries a Style but no caption, and it takes no postback number.
			edit.Items.Add().Style = StyleConstants.Divider;
			edit.Items.Add().Caption = "Paste";
			return menu;
		}

		[Fact]
		public void RenderWritesTheGroupsItemsAndTheInlineScript()
		{
			WebMenu menu = Menu();
			// The menu markup and its script are generated separately, so each assert checks only
			// the output that should hold its text.
			string html = menu.GenerateWebMenu(GenerateConstants.ModernDHTML);
			string script = menu.GenerateJavaScript(GenerateConstants.ModernDHTML);
			Assert.Contains(">File<", html);
			Assert.Contains(">Recent<", html);
			Assert.Contains(">Paste<", html);
			Assert.Contains("function iswmZU(", script);
			// GenerateOnLoadEvent returns the init call as plain text with no trailing semicolon.
			Assert.Equal("cswmMenuBarInit()", menu.GenerateOnLoadEvent());
		}

		[Fact]
		public void PostBackNumbersSkipTheLicenceMarkerItems()
		{
			WebMenu menu = Menu();
			Item clicked = null;
			menu.ServerItemClick += (sender, e) => clicked = ((ServerItemClickEventArgs)e).Item;
			// Rendering appends the evaluation marker items to each group; they carry no number.
			menu.GenerateWebMenu(GenerateConstants.ModernDHTML);

			// Open is I0, More I1, Recent I2, Copy I3; the divider gets no number, so Paste is I4.
			menu.RaisePostBackEvent("I3");
			Assert.Equal("Copy", clicked.Caption);
			menu.RaisePostBackEvent("I4");
			Assert.Equal("Paste", clicked.Caption);
		}

		[Fact]
		public void StateXmlAndPersisterRoundTripsKeepTheMenu()
		{
			string state = Path.GetTempFileName(), xml = Path.GetTempFileName(), converted = Path.GetTempFileName();
			WebMenu menu = Menu();
			// A non-default dock state is set so the round trip is seen to carry a menu bar
			// setting as well as the groups.
			menu.MenuBar.AbsoluteDockState = AbsoluteDockStateConstants.Bottom;
			menu.SaveState(state);
			WebMenu loaded = new WebMenu();
			loaded.LoadState(state);
			loaded.SaveXml(xml);

			Persister persister = new Persister();
			persister.LoadXml(xml);
			persister.SaveState(converted);
			WebMenu final = new WebMenu();
			final.LoadState(converted);

			// Byte equality proves that state to XML to Persister state loses nothing, since the
			// converted file matches the one written directly.
			Assert.Equal(File.ReadAllBytes(state), File.ReadAllBytes(converted));
			Assert.Equal(AbsoluteDockStateConstants.Bottom, final.MenuBar.AbsoluteDockState);
			Assert.Equal("Recent", final.Groups[0].Items[1].Group.Items[0].Caption);
			Assert.Equal(StyleConstants.Divider, final.Groups[1].Items[1].Style);
			// Once the divider's attribute is removed no Style attribute remains, so items with
			// the default style write none to the XML.
			Assert.DoesNotContain("Style=", File.ReadAllText(xml).Replace("Style=\"Divider\"", ""));
			foreach (string file in new[] { state, xml, converted })
				File.Delete(file);
		}

		[Fact]
		public void PagesRenderTheirMenusFromStateFileXmlAndMarkup()
		{
			string page = server.Get("Appearance/StandardAppearance/Default.aspx", Gecko);
			Assert.Contains(">Save As<", page);
			Assert.Contains("function iswmZU(", page);
			Assert.Contains(">Formatting<", server.Get("UsageTechniques/LoadFromXml/Default.aspx", Gecko));
			Assert.Contains(">Paste<", server.Get("UsageTechniques/DeclarativeSyntax/Default.aspx", Gecko));
		}

		[Fact]
		public void ThemesAndSkinsAppliesTheThemeFromTheQueryString()
		{
			string marine = server.Get("Appearance/ThemesAndSkins/Default.aspx?theme=marine", Gecko);
			Assert.Contains("#1f497d", marine);
			Assert.DoesNotContain("#316ac5", marine);
			// An unknown theme name leaves the page on the colour the marine theme replaced.
			Assert.Contains("#316ac5", server.Get("Appearance/ThemesAndSkins/Default.aspx?theme=unknown", Gecko));
		}

		[Fact]
		public void DragAndDockAndTabStripPagesApplyTheirCookies()
		{
			// The cookies are scoped to each sample's folder, so they reach only those pages and
			// not the other requests of this class.
			System.Uri dragAndDock = new System.Uri(server.BaseUrl + "BasicFeatures/DragAndDockMenuBar/");
			server.Cookies.Add(dragAndDock, new System.Net.Cookie("menubarLeft", "321"));
			server.Cookies.Add(dragAndDock, new System.Net.Cookie("menubarTop", "123"));
			server.Cookies.Add(dragAndDock, new System.Net.Cookie("dockLocation", "bottom"));
			server.Cookies.Add(new System.Uri(server.BaseUrl + "BasicFeatures/TabStripMode/"), new System.Net.Cookie("selectedId", "Help"));

			// The cookie values 321 and 123 must come through unchanged, and the dockLocation
			// bottom gives iswmAE 2.
			Assert.Contains("&quot;iswmAE&quot;:2,&quot;iswmEG&quot;:321,&quot;iswmJN&quot;:123", server.Get("BasicFeatures/DragAndDockMenuBar/Default.aspx", Gecko));
			Assert.Contains("&quot;iswmGT&quot;:&quot;Help&quot;", server.Get("BasicFeatures/TabStripMode/Default.aspx", Gecko));
		}

		[Fact]
		public void PostBackEventsShowsTheCaptionOfTheClickedItem()
		{
			string page = server.Get("UsageTechniques/PostBackEvents/Default.aspx", Gecko);
			// The quotes in the postback call are backslash-escaped because the call sits inside a
			// quoted script string.
			Assert.Contains("__doPostBack(\\'WebMenu1\\',\\'I5\\')", page);
			// File holds New, Open, Save, Save As, Print and Exit; its two dividers get no number.
			page = server.PostBack("UsageTechniques/PostBackEvents/Default.aspx", page, "__EVENTTARGET", "WebMenu1", "__EVENTARGUMENT", "I5");
			Assert.Contains("Item clicked: <b>Exit</b>", page);
		}

		[Fact]
		public void ScriptPagesAnswerJavaScript()
		{
			string script = server.Get("UsageTechniques/SingleInstanceCache/MyControl.aspx", Gecko);
			// ContentType holds the type of the last response, so it must be read before the next
			// Get.
			Assert.Equal("application/x-javascript", server.ContentType);
			Assert.StartsWith("document.write(\"<style", script);
			Assert.Contains("function iswmZU(", script);
			string instance = server.Get("UsageTechniques/MultipleInstanceCache/Control2.aspx", Gecko);
			Assert.Contains("Drill Down", instance);
			// The multiple-instance control page holds its menu content but not the shared
			// function library.
			Assert.DoesNotContain("function iswmZU(", instance);
		}

		[Fact]
		public void CustomSiteMapWritesTheMenuAsASiteMap()
		{
			string page = server.Get("SampleUsages/CustomSiteMap/Default.aspx", Gecko);
			Assert.Contains("<div class=\"csSiteMapGroup\"><a href=\"../../Default.aspx\"><b>File</b></a></div>", page);
			Assert.Contains("<div class=\"csSiteMapItemText\"><a href=\"#SaveAs\">Save As</a></div>", page);
			// Drawing, with no link, gets a line image and a last image before its text, showing
			// the connectors drawn for the final item of a branch.
			Assert.Contains("<div class=\"csSiteMapLineImage\"></div><div class=\"csSiteMapLastImage\"></div><div class=\"csSiteMapItemText\">Drawing</div>", page);
		}
	}
}
