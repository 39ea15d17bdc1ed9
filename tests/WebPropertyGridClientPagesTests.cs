/*
 * Runs WebPropertyGrid client-side sample pages on the shared SamplesSite server. On first load,
 * each grid must render editors with its object's values, sizes and styles and link the grid
 * script. Full postbacks that carry values built by WebPropertyGridTests.Values must reach each
 * page's output. Partial postbacks must answer with only the targeted update panel.
 */
using System.Web;
using Xunit;

namespace Tests
{
	public class WebPropertyGridClientPagesTests : IClassFixture<SamplesSite>
	{
		readonly WebServer server;

		public WebPropertyGridClientPagesTests(SamplesSite site)
		{
			server = site.Server;
		}

		[Fact]
		public void PagesRenderTheirGridsWithTheObjectsValuesAndSizes()
		{
			string page = server.Get("ClientSideFeatures/ClientControlEditor/Default.aspx");
			Assert.Contains("data-name=\"Text\" type=\"text\" value=\"Submit\"", page);
			Assert.Contains("data-name=\"Font.Size\" type=\"text\" value=\"Small\"", page);
			// The grid script is fetched from the first WebResource.axd link on the page,
			// HTML-decoded as in the other sample tests.
			Assert.Contains("function iwpgSetValue(", server.Get(HttpUtility.HtmlDecode(System.Text.RegularExpressions.Regex.Match(page, "<script src=\"/(WebResource.axd[^\"]*)\"").Groups[1].Value)));

			Assert.Contains("height:250px;width:500px;\">", server.Get("FixedDimensions/FixedWidthAndHeight/Default.aspx"));
			page = server.Get("Appearance/CustomizedAppearance/Default.aspx");
			Assert.Contains("background-color:#F7EFE0;border-color:#9C6500;", page);
			// The customized page links a stylesheet from WebResource.axd, while the replacement
			// page must contain no link element at all.
			Assert.Contains("<link href=\"/WebResource.axd", page);
			Assert.DoesNotContain("<link", server.Get("Appearance/StyleSheetReplacement/Default.aspx"));
			// The CPU value is read-only and changes from run to run, so it is matched as any
			// digits.
			Assert.Matches("data-path=\"Cpu1\"[^>]*>\\s*<td[^>]*>CPU 1</td><td class=\"cwpgValue\"><span class=\"cwpgReadOnly\">\\d+</span>", server.Get("SampleUsages/HardwareMonitor/Default.aspx"));
		}

		[Fact]
		public void PostedEditsReachTheClientSidePagesOutputs()
		{
			string page = server.Get("ClientSideFeatures/SelectionChange/Default.aspx");
			// Posting Button1 with its text acts as the click, and the grid's hidden Values field
			// carries one value per property.
			page = server.PostBack("ClientSideFeatures/SelectionChange/Default.aspx", page, "Button1", "Show the week", "WebPropertyGrid1_Values",
				WebPropertyGridTests.Values("Monday", "./Images/Small/Sunny.png", "Tuesday", "./Images/Small/Sunny.png", "Wednesday", "./Images/Small/Fair.png",
					"Thursday", "./Images/Small/Cloudy.png", "Friday", "./Images/Small/Snow.png", "Saturday", "./Images/Small/Fair.png", "Sunday", "./Images/Small/Sunny.png"));
			Assert.Contains("Thursday = Cloudy<br />Friday = Snow<br />", page);

			page = server.Get("ClientSideFeatures/CustomPicker/Default.aspx");
			page = server.PostBack("ClientSideFeatures/CustomPicker/Default.aspx", page, "Button1", "Send", "WebPropertyGrid1_Values",
				WebPropertyGridTests.Values("From", "frank@mail.example", "To", "carol@mail.example", "Cc", "dave@mail.example; erin@mail.example", "Subject", "Hello", "Body", "Hi"));
			// Each address comes back HTML-encoded inside angle brackets, and the
			// semicolon-separated Cc list becomes a comma-separated one.
			Assert.Contains("From: &lt;frank@mail.example&gt;<br />To: &lt;carol@mail.example&gt;<br />Cc: &lt;dave@mail.example&gt;, &lt;erin@mail.example&gt;<br />", page);
			Assert.Equal(6, System.Text.RegularExpressions.Regex.Matches(page, "type=\"radio\"").Count);
		}

		[Fact]
		public void AsyncPostBacksAnswerTheirPanelsNewContent()
		{
			string page = server.Get("SampleUsages/PartialPageUpdates/Default.aspx");
			// The ScriptManager1 field in panel|control form and __ASYNCPOST make this a partial
			// postback, whose answer is the delta text with |updatePanel|id| sections.
			string delta = server.AsyncPostBack("SampleUsages/PartialPageUpdates/Default.aspx", page,
				"ScriptManager1", "UpdatePanel2|WebPropertyGrid2", "__EVENTTARGET", "WebPropertyGrid2", "__ASYNCPOST", "true",
				"WebPropertyGrid1_Values", WebPropertyGridTests.Values("Name", "Honda Accord", "Radio", "Satellite"),
				"WebPropertyGrid2_Values", WebPropertyGridTests.Values("Name", "Ford Focus", "Radio", "Satellite"));
			Assert.Contains("|updatePanel|UpdatePanel2|", delta);
			// Only the panel named in ScriptManager1 is sent back; UpdatePanel1 must not appear.
			Assert.DoesNotContain("|updatePanel|UpdatePanel1|", delta);
			// [^|]* keeps the match inside one delta section, so the selected option must belong
			// to the Radio editor.
			Assert.Matches("data-name=\"Radio\">[^|]*<option value=\"Satellite\" selected=\"selected\">Satellite</option>", delta);

			page = server.Get("SampleUsages/HardwareMonitor/Default.aspx");
			// The timer is the event target, so the tick refreshes UpdatePanel1 with new process
			// data.
			delta = server.AsyncPostBack("SampleUsages/HardwareMonitor/Default.aspx", page,
				"ScriptManager1", "UpdatePanel1|Timer1", "__EVENTTARGET", "Timer1", "__ASYNCPOST", "true");
			Assert.Contains("|updatePanel|UpdatePanel1|", delta);
			Assert.Contains("Control Refreshed: ", delta);
			Assert.Contains("data-path=\"Processes\"", delta);
		}
	}
}
