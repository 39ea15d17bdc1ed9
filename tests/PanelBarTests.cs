/*
 * Checks the PanelBar control both through pages of the shared samples site and by driving the
 * control directly. Page tests fetch sample pages with a fixed browser identity and look for the
 * inline client script, the HTML-encoded property JSON and the rendered group and item markup.
 * Direct tests load .pbs state files from the samples source folder, raise postback arguments,
 * round-trip a bar through XML and the Persister, and parse the emitted JSON back to check its
 * escaping.
 */
using System;
using System.Collections;
using System.IO;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Script.Serialization;
using Norsarex.PanelBar;
using Xunit;
using Group = Norsarex.PanelBar.Group;

namespace Tests
{
	public class PanelBarTests : IClassFixture<SamplesSite>
	{
		/// <summary>
		/// Sent as the browser identity on every request and set as the bar's UserAgent, so every
		/// test gets the same browser-specific output.
		/// </summary>
		const string Gecko = "Mozilla/5.0 (X11; Linux x86_64; rv:120.0) Gecko/20100101 Firefox/120.0";
		readonly SamplesSite site;

		public PanelBarTests(SamplesSite site)
		{
			this.site = site;
		}

		static string Sample(string path)
		{
			// Resolves a path inside the samples source tree, so the direct tests load the same
			// state files the sample pages use.
			return Path.Combine(WebServer.Root, "Samples", "src", path);
		}

		[Fact]
		public void StateFilePageRendersItsGroupsAndTheClientScript()
		{
			string page = site.Server.Get("Appearance/ButtonImages/Default.aspx", Gecko);
			Assert.Contains("function ispbVI(", page);
			// The properties are written HTML-encoded, so the JSON quotes appear as &quot; and the
			// captions must come out in this order.
			Assert.Contains("&quot;ispbES&quot;:[&quot;Mail&quot;,&quot;Calendar&quot;,&quot;Contacts&quot;,&quot;Tasks&quot;,&quot;Notes&quot;", page);
			Assert.Contains("<img alt=\"\" src=\"Images/Mail.gif\" />", page);
			Assert.Contains(">Sent Items</div>", page);
		}

		[Fact]
		public void OptionPagesApplyTheirQueryValue()
		{
			// The query value 2 yields ispbZT [0,3] and ispbYY 2, while scrollmode=1 on the next
			// line yields ispbAB 2, so the page's value and the written value need not match.
			Assert.Contains("&quot;ispbZT&quot;:[0,3],&quot;ispbYY&quot;:2", site.Server.Get("BasicFeatures/ExpandMode/Default.aspx?expandmode=2", Gecko));
			Assert.Contains("&quot;ispbAB&quot;:2", site.Server.Get("BasicFeatures/ScrollMode/Default.aspx?scrollmode=1", Gecko));
			string right = site.Server.Get("Orientations/IconPosition/Default.aspx?iconposition=3", Gecko);
			// With iconposition=3 the icon image follows the caption text inside the item div.
			Assert.Contains("<div class=\"cspbItem\">Inbox<img class=\"cspbItemIcon\" src=\"Images/Inbox.gif\" alt=\"\"/></div>", right);
		}

		[Fact]
		public void CookieQueryStringAndFolderSelectTheGroup()
		{
			// The cookie is added for the site root, so this fixture's server sends it with every
			// later request from this class.
			site.Server.Cookies.Add(new Uri(site.Server.BaseUrl), new System.Net.Cookie("groupSelected", "Tasks"));
			Assert.Contains("&quot;ispbIY&quot;:3", site.Server.Get("StatePersistence/UsingCookie/Default.aspx", Gecko));
			Assert.Contains("&quot;ispbIY&quot;:4", site.Server.Get("StatePersistence/UsingQueryString/Default.aspx?groupSelected=Notes", Gecko));
			Assert.Contains("&quot;ispbIY&quot;:1", site.Server.Get("StatePersistence/UsingDirectoryPath/PhysicalMemory/Default.aspx", Gecko));
		}

		[Fact]
		public void PostBackArgumentsRaiseTheClickedGroupAndItem()
		{
			PanelBar bar = new PanelBar();
			bar.LoadState(Sample("BasicFeatures/ExpandMode/ExpandMode.pbs"));
			Group group = null;
			Item item = null;
			bar.ServerGroupClick += (sender, e) => group = ((ServerGroupClickEventArgs)e).Group;
			bar.ServerItemClick += (sender, e) => item = ((ServerItemClickEventArgs)e).Item;

			// Groups and items are numbered in one depth-first run: Mail is G0, its four items I1-I4, Calendar G5.
			bar.RaisePostBackEvent("G5");
			// I6 is the first item under Calendar, so the handlers must leave the Calendar group
			// and the Day item.
			bar.RaisePostBackEvent("I6");
			Assert.Equal("Calendar", group.Caption);
			Assert.Equal("Day", item.Caption);
		}

		[Fact]
		public void XmlAndPersisterRoundTripsKeepGroupsAndSettings()
		{
			string xml = Path.GetTempFileName(), state = Path.GetTempFileName();
			PanelBar bar = new PanelBar();
			bar.LoadState(Sample("Dimensions/AutoSizeToElement/AutoSizeToElement.pbs"));
			bar.SaveXml(xml);

			Persister persister = new Persister();
			persister.LoadXml(xml);
			persister.SaveState(state);
			PanelBar loaded = new PanelBar();
			loaded.LoadState(state);
			// The files are deleted before the asserts so that a failing assert leaves no
			// temporary files behind.
			File.Delete(xml);
			File.Delete(state);

			Assert.True(loaded.AutoSizeToFrame);
			// Five groups, with Contacts third and its second item kept, show that the XML and the
			// Persister preserve both order and nesting.
			Assert.Equal(5, loaded.Groups.Count);
			Assert.Equal("Contacts", loaded.Groups[2].Caption);
			Assert.Equal("Distribution Lists", loaded.Groups[2].Items[1].Caption);
		}

		[Fact]
		public void CaptionsReachTheClientAsValidJson()
		{
			PanelBar bar = new PanelBar();
			bar.UserAgent = Gecko;
			bar.Groups.Add().Caption = "Mail's \"box\" <new>";
			string html = bar.GeneratePanelBar(GenerateConstants.ModernDHTML);

			// Takes the text of the element with id cspbPT, HTML-decodes it and parses it as JSON;
			// the apostrophe, quotes and angle brackets must survive both layers of encoding
			// intact.
			string json = HttpUtility.HtmlDecode(Regex.Match(html, "id=\"cspbPT\"[^>]*>([^<]*)<").Groups[1].Value);
			IDictionary properties = new JavaScriptSerializer().Deserialize<IDictionary>(json);
			Assert.Equal("Mail's \"box\" <new>", ((ArrayList)properties["ispbES"])[0]);
		}
	}
}
