/*
 * Runs tree and tab sample pages on the shared SamplesSite server. Pages that load state files
 * must embed their items in the settings and serve their client scripts. Posted paths and custom
 * data must come back on the page. The DisplayOptions lists must change the tree settings on
 * postback.
 */
using System.Text.RegularExpressions;
using System.Web;
using Xunit;

namespace Tests
{
	public class TreeAndTabSamplesTests : IClassFixture<SamplesSite>
	{
		readonly WebServer server;

		public TreeAndTabSamplesTests(SamplesSite site)
		{
			server = site.Server;
		}

		/// <summary>
		/// Fetches each WebResource.axd script the page links and returns the first whose text
		/// contains the control name, or null if none does. The src is HTML-decoded because its
		/// query ampersands are written as &amp;amp; in markup.
		/// </summary>
		string Script(string page, string control)
		{
			foreach (Match m in Regex.Matches(page, "<script src=\"/(WebResource.axd[^\"]*)\""))
			{
				string script = server.Get(HttpUtility.HtmlDecode(m.Groups[1].Value));
				if (script.Contains(control))
					return script;
			}
			return null;
		}

		[Fact]
		public void StateFilePagesLoadTheirFilesAndServeTheScripts()
		{
			string page = server.Get("BasicFeatures/LoadFromWots/Default.aspx");
			string settings = WebServer.Settings(page, "data-iwotaa");
			Assert.Contains("\"FullPath\":\"/Americas\"", settings);
			Assert.Contains("{\"Item\":\"Europe\",\"Items\":[{\"Item\":\"Belgium\"", settings);
			Assert.Contains("Path posted: <b>/Americas</b>", page);
			Assert.Contains("function iwotMP()", Script(page, "WebObjectTree"));

			page = server.Get("BasicFeatures/LoadFromWtss/Default.aspx");
			Assert.Contains("{\"Item\":\"Asia\",\"Items\":[{\"Item\":\"Taiwan\"", WebServer.Settings(page, "data-iwtsii"));
			// The tab set page posts no path on first load, so it shows the placeholder text.
			Assert.Contains("Path posted: <b>No path selected.</b>", page);
			Assert.Contains("function iwtsGG()", Script(page, "WebTabSet"));
		}

		[Fact]
		public void PostedPathAndCustomDataComeBackOnThePage()
		{
			string page = server.Get("BasicFeatures/ChildrenKeyValuePairs/Default.aspx");
			// A two-level KeyValue path gives a store and a department, and the third level reads
			// Not selected.
			page = server.PostBack("BasicFeatures/ChildrenKeyValuePairs/Default.aspx", page, "WebObjectTree1_FullPath", "/KeyValue:[S2]Mall Store/KeyValue:[D3]Kitchen");
			Assert.Contains("Store = S2<br />Department = D3<br />Product = Not selected<br />", page);

			page = server.Get("Presentation/AddModifyDelete/Default.aspx");
			Assert.Contains("Selected path = \"/New Item 1/New Item 2\",<br />Node count = 4.", page);
			// CustomData is a JSON string inside the settings JSON, so its quotes appear escaped
			// twice.
			Assert.Contains("\"CustomData\":\"{\\\"rootNode\\\":{\\\"innerKey\\\": \\\"ID0\\\"", WebServer.Settings(page, "data-iwotaa"));
			string tree = "{\"rootNode\":{\"innerKey\":\"ID0\",\"innerText\":\"Root\",\"firstChild\":{\"innerKey\":\"ID5\",\"innerText\":\"Fresh &amp; new\",\"nextSibling\":{\"innerKey\":\"ID1\",\"innerText\":\"New Item 1\"}}},\"nodeCounter\":6}";
			// The posted CustomData replaces the tree the page started with, so the reported node
			// count changes from 4 to 2.
			page = server.PostBack("Presentation/AddModifyDelete/Default.aspx", page,
				"WebObjectTree1_CustomData", tree, "WebObjectTree1_FullPath", "/KeyValue:[ID5]Fresh &amp; new");
			Assert.Contains("Selected path = \"/Fresh &amp; new\",<br />Node count = 2.", page);

			page = server.Get("Presentation/ClassicLayout/Default.aspx");
			page = server.PostBack("Presentation/ClassicLayout/Default.aspx", page, "WebTabSet1_FullPath", "/Asia/Taiwan");
			Assert.Contains("Path posted: <b>/Asia/Taiwan</b>", page);
		}

		[Fact]
		public void DisplayOptionsAppliesItsThreeLists()
		{
			string page = server.Get("Presentation/DisplayOptions/Default.aspx");
			// ShowIndentImages is absent before the postback and must appear as false after it, so
			// the posted lists reach the tree settings.
			Assert.DoesNotContain("ShowIndentImages", WebServer.Settings(page, "data-iwotaa"));
			page = server.PostBack("Presentation/DisplayOptions/Default.aspx", page, "DropDownList1", "False", "DropDownList2", "True", "DropDownList3", "False");
			string settings = WebServer.Settings(page, "data-iwotaa");
			Assert.Contains("\"ShowIndentImages\":false", settings);
			Assert.Contains("\"ShowItemIcons\":false", settings);
			Assert.DoesNotContain("ShowItemExpanders", settings);
		}
	}
}
