/*
 * Runs WebDrillDown sample pages on the shared SamplesSite server. A state-file page must embed
 * its nested items and Next markers and serve the control script. Posted paths must come back both
 * in the page text and in the settings. The demo service must answer popup data as JSON, and
 * ControlData and item objects must reach the settings.
 */
using System.Text.RegularExpressions;
using System.Web;
using Xunit;

namespace Tests
{
	public class WebDrillDownSamplesTests : IClassFixture<SamplesSite>
	{
		readonly WebServer server;

		public WebDrillDownSamplesTests(SamplesSite site)
		{
			server = site.Server;
		}

		[Fact]
		public void StateFilePageRendersTheContainerWithItsItemsAndServesTheScript()
		{
			string page = server.Get("BasicFeatures/LoadFromWdds/Default.aspx");
			string settings = WebServer.Settings(page, "data-iwddzz");
			Assert.Contains("{\"Item\":\"North Carolina\",\"Items\":[{\"Item\":\"Database Server\",\"Items\":[\"NC1005SQL\"", settings);
			Assert.Contains("\"Next\":\"[server]\"", settings);
			// Before anything is posted, the settings carry no FullPath at all.
			Assert.DoesNotContain("FullPath", settings);

			// Only the first script link is fetched here, unlike the Script helper in the tree and
			// tab tests, which searches every link.
			string script = Regex.Match(page, "<script src=\"/(WebResource.axd[^\"]*)\"").Groups[1].Value;
			Assert.Contains("function iwddQQ()", server.Get(HttpUtility.HtmlDecode(script)));
		}

		[Fact]
		public void PostedPathsComeBackOnThePage()
		{
			string page = server.Get("DataRetrieval/BuiltinAjax/Default.aspx");
			// The page sits two folders deep, so the service URL is resolved relative to it with
			// two ../ steps.
			Assert.Contains("\"ResolvedDataRetrievalUrl\":\"../../Services/DemoService.asmx/GetPopupData\"", WebServer.Settings(page, "data-iwddzz"));
			page = server.PostBack("DataRetrieval/BuiltinAjax/Default.aspx", page, "WebDrillDown1_FullPath", "/Americas/Chile/Web Server/[server]");
			Assert.Contains("Path posted: <b>/Americas/Chile/Web Server/[server]</b>", page);
			// The posted path also returns in the settings, so the control reopens on it.
			Assert.Contains("\"FullPath\":\"/Americas/Chile/Web Server/[server]\"", WebServer.Settings(page, "data-iwddzz"));

			page = server.Get("BasicFeatures/PopupKeyValuePairs/Default.aspx");
			page = server.PostBack("BasicFeatures/PopupKeyValuePairs/Default.aspx", page, "WebDrillDown1_FullPath", "/KeyValue:[S2]Mall Store/KeyValue:[D3]Kitchen/(product)");
			// The trailing (product) segment does not count as a selection, so Product reads Not
			// selected.
			Assert.Contains("Store = S2<br />Department = D3<br />Product = Not selected", page);

			page = server.Get("ClientSideFeatures/PathGettingSetting/Default.aspx");
			page = server.PostBack("ClientSideFeatures/PathGettingSetting/Default.aspx", page,
				"WebDrillDown1_FullPath", "/Europe/Finland &amp; more", "WebDrillDown1_SelectedIndex", "1");
			Assert.Contains("/Europe/Finland &amp; more (SelectedIndex = 1)<br />", page);

			// The first request posts nothing: the page reads the path the markup sets.
			page = server.Get("BasicFeatures/JaggedHierarchies/Default.aspx");
			// The bracketed [next] segment is dropped and the other segments are joined with dots,
			// giving Americas.US1002SQL.
			page = server.PostBack("BasicFeatures/JaggedHierarchies/Default.aspx", page, "WebDrillDown1_FullPath", "/Americas/[next]/US1002SQL");
			Assert.Contains("Path without padding: <b>Americas.US1002SQL</b>", page);
		}

		[Fact]
		public void DemoServiceAnswersThePopupDataOfAPathAsJson()
		{
			string body = "{\"controlId\":\"WebDrillDown1\",\"requestPath\":\"/Americas/Chile\"}";
			// ASP.NET script services wrap a JSON result in a d property. For this path the
			// service gives three item names and a Next marker.
			Assert.Equal("{\"d\":{\"Items\":[\"Database Server\",\"Monitoring Server\",\"Web Server\"],\"Next\":\"[server]\"}}",
				server.Send("Services/DemoService.asmx/GetPopupData", "application/json; charset=utf-8", body));
			// An unknown control id makes the service return null, which shows as d:null.
			Assert.Equal("{\"d\":null}", server.Send("Services/DemoService.asmx/GetPopupData", "application/json; charset=utf-8", body.Replace("WebDrillDown1", "WebDrillDown2")));
		}

		[Fact]
		public void ControlDataAndItemObjectsReachTheSettings()
		{
			string settings = WebServer.Settings(server.Get("DataRetrieval/ControlDataProperty/Default.aspx"), "data-iwddzz");
			Assert.Contains("\"ControlData\":\"{\\\"Items\\\": [{\\\"Item\\\": \\\"Americas\\\",", settings);

			settings = WebServer.Settings(server.Get("DataRetrieval/ItemObjects/Default.aspx"), "data-iwddzz");
			Assert.Contains("\"ItemsCollection\":{\"Items\":[{\"Item\":\"Americas\",\"Items\":[{\"Item\":\"Chile\",", settings);
			Assert.Contains("\"CL1003SQL\"", settings);
		}
	}
}
