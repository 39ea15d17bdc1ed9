/*
 * Exercises the WebPropertyGrid sample pages over HTTP. Tests fetch a page, then post it back with
 * the grid's values field built by Values, which imitates what the grid's script posts: a JSON
 * object of property names to editor texts, HTML-encoded. Rows reads the category and property
 * rows back out of the answer in page order, so sorting, read-only locking, setter errors and
 * key/value lists can all be checked against the HTML the grid writes.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Script.Serialization;
using Xunit;

namespace Tests
{
	public class WebPropertyGridTests : IClassFixture<SamplesSite>
	{
		readonly WebServer server;

		public WebPropertyGridTests(SamplesSite site)
		{
			server = site.Server;
		}

		/// <summary>The grid's posted field as its script fills it: the editors' texts as HTML-encoded JSON.</summary>
		internal static string Values(params string[] pairs)
		{
			// Pairs are read as name, value, name, value; an odd count throws on the missing
			// value, and a repeated name keeps its last value. For example Values("A", "1") gives
			// {&quot;A&quot;:&quot;1&quot;}.
			Dictionary<string, string> values = new Dictionary<string, string>();
			for (int i = 0; i < pairs.Length; i += 2)
				values[pairs[i]] = pairs[i + 1];
			return HttpUtility.HtmlEncode(new JavaScriptSerializer().Serialize(values));
		}

		static List<string> Rows(string page, string kind)
		{
			List<string> rows = new List<string>();
			// Matches rows whose class is exactly cwpg plus the kind and captures data-category
			// for Category rows or data-path for every other kind; for example Rows(page,
			// "Property") returns the data-path values in the order they appear.
			foreach (Match m in Regex.Matches(page, "<tr class=\"cwpg" + kind + "\"[^>]*data-" + (kind == "Category" ? "category" : "path") + "=\"([^\"]*)\""))
				rows.Add(m.Groups[1].Value);
			return rows;
		}

		[Fact]
		public void PropertiesShowByCategoryAndByName()
		{
			string page = server.Get("BasicFeatures/PropertySorting/Default.aspx");
			Assert.Equal(new[] { "Hardware", "Software" }, Rows(page, "Category"));
			Assert.Equal(new[] { "HardDrive", "Memory", "OpticalDrive", "Processor", "VideoCard", "OperatingSystem", "ProductivityApplication", "SecurityProtection" }, Rows(page, "Property"));

			// An image button posts its click as .x and .y coordinates; this one switches the grid
			// to a plain alphabetical list, so no category rows remain.
			page = server.PostBack("BasicFeatures/PropertySorting/Default.aspx", page, "ImageButton2.x", "3", "ImageButton2.y", "3");
			Assert.Empty(Rows(page, "Category"));
			Assert.Equal(new[] { "HardDrive", "Memory", "OperatingSystem", "OpticalDrive", "Processor", "ProductivityApplication", "SecurityProtection", "VideoCard" }, Rows(page, "Property"));
		}

		[Fact]
		public void PostedEditReachesTheObjectBeforeTheClickHandler()
		{
			string page = server.Get("BasicFeatures/PropertySorting/Default.aspx");
			// Before any post the Memory editor shows 4 GB, so the later 16 GB can only have come
			// from the posted field.
			Assert.Contains("<option value=\"4 GB\" selected=\"selected\">4 GB</option>", page);
			// The page makes a new object on each postback: every posted value goes into it.
			page = server.PostBack("BasicFeatures/PropertySorting/Default.aspx", page, "Button1", "Show the choices",
				"WebPropertyGrid1_Values", Values("HardDrive", "2 TB", "Memory", "16 GB", "Processor", "Quad core"));
			// The click handler already sees the posted values, which proves they were applied
			// before the handler ran.
			Assert.Contains("Hard Drive = 2 TB<br />Memory = 16 GB<br />", page);
			Assert.Contains("<option value=\"16 GB\" selected=\"selected\">16 GB</option>", page);

			// The answer to an edit shows what the setter made of it, though the page's LoadComplete
			// strips the marker; the editor then posts the value the object holds, which sets nothing.
			page = server.Get("BasicFeatures/UpdateModes/Default.aspx?UpdateMode=0");
			page = server.PostBack("BasicFeatures/UpdateModes/Default.aspx?UpdateMode=0", page, "WebPropertyGrid1_Values", Values("Pitcher", "Cy Young"));
			Assert.Contains("data-name=\"Pitcher\" data-value=\"Cy Young\" type=\"text\" value=\"[Updated] Cy Young\"", page);
			page = server.PostBack("BasicFeatures/UpdateModes/Default.aspx?UpdateMode=0", page, "WebPropertyGrid1_Values", Values("Pitcher", "Cy Young"));
			Assert.Contains("data-name=\"Pitcher\" type=\"text\" value=\"Cy Young\"", page);
		}

		[Fact]
		public void BoxTakesTheEditsOfTheScriptPagesGrid()
		{
			string page = server.Get("BasicFeatures/RenderModes/Default.aspx");
			page = server.PostBack("BasicFeatures/RenderModes/Default.aspx", page, "Button1", "Apply",
				"WebPropertyGrid1_Values", Values("Font.Name", "\"Times New Roman\", serif", "Padding", "4px"));
			// The nested path Font.Name sets the font family, and the name comes back lower-cased
			// inside the style.
			Assert.Contains("font-family:&quot;times new roman&quot;, serif;font-size:Small;color:darkslateblue;padding:4px;\">My ASPX Object</div>", page);
		}

		[Fact]
		public void SetterErrorsAreCountedAndShownWithTheirText()
		{
			string page = server.Get("BasicFeatures/ContactForm/Default.aspx");
			page = server.PostBack("BasicFeatures/ContactForm/Default.aspx", page, "Button1", "Save", "WebPropertyGrid1_Values",
				Values("FirstName", "<Ada>", "LastName", "Lovelace", "Address1", "1 Main St", "Address2", "", "City", "Springfield",
					"State", "IL", "PhoneType", "Work", "PhoneNumber", "5555", "ZIP", "12345", "Email", ""));
			// Only two of the posted values fail: the phone number format and the empty e-mail.
			// The empty Address2 and the angle-bracketed first name pass.
			Assert.Contains("<span style=\"color:Red;\">2 update errors encountered, save canceled.</span>", page);
			// The failing editor keeps the text that was posted and is marked red.
			Assert.Contains("value=\"5555\" style=\"color:Red;\"", page);
			Assert.Contains("Please use format &quot;555-555-1234&quot;.", page);
			Assert.Contains("Please enter your e-mail address.", page);

			page = server.PostBack("BasicFeatures/ContactForm/Default.aspx", page, "Button1", "Save", "WebPropertyGrid1_Values",
				Values("FirstName", "<Ada>", "LastName", "Lovelace", "Address1", "1 Main St", "Address2", "", "City", "Springfield",
					"State", "IL", "PhoneType", "Work", "PhoneNumber", "555-555-1234", "ZIP", "12345", "Email", "ada@mail.example"));
			// Once every value is valid the save goes through, and the first name is written
			// HTML-encoded.
			Assert.Contains("&lt;Ada&gt; Lovelace<br />1 Main St<br />Springfield, IL 12345<br />Work: 555-555-1234<br />ada@mail.example", page);
		}

		[Fact]
		public void ReadOnlyOverridesLockThePropertiesTheyName()
		{
			string page = server.Get("BasicFeatures/CategoryExpanding/Default.aspx");
			// The read-only property shows its value as a span with no editor, and its description
			// gains the sample's prefix, while ToolTip below keeps a text editor.
			Assert.Matches("data-path=\"RenderMode\"[^>]*data-description=\"\\[Read-only in sample\\] [^\"]*\"[^>]*>\\s*<td[^>]*>RenderMode</td><td class=\"cwpgValue\"><span class=\"cwpgReadOnly\">Html</span>", page);
			Assert.Contains("<input class=\"cwpgEditor\" data-name=\"ToolTip\" type=\"text\"", page);

			page = server.Get("BasicFeatures/ServerControlEditor/Default.aspx");
			// On the server control page the ID property is locked the same way.
			Assert.Matches("data-path=\"ID\"[^>]*>\\s*<td[^>]*>ID</td><td class=\"cwpgValue\"><span class=\"cwpgReadOnly\">Button1</span>", page);
		}

		[Fact]
		public void KeyValueListsShowTextsAndPostKeys()
		{
			string page = server.Get("BasicFeatures/DropdownKeyValuePairs/Default.aspx");
			// The option shows the product's text, while its value is the key that gets posted.
			Assert.Contains("<option value=\"P105\">Laptop</option>", page);
			page = server.PostBack("BasicFeatures/DropdownKeyValuePairs/Default.aspx", page, "WebPropertyGrid1_Values",
				Values("Product", "P105", "Color", "#6BCFA5", "DeliveryMethod", "./Images/Free.png"));
			// PaymentMethod is not in the posted field, so it stays Not selected.
			Assert.Contains("Product = P105<br />Color = #6BCFA5<br />Payment method = Not selected<br />", page);
			Assert.Contains("<option value=\"./Images/Free.png\" selected=\"selected\">Free</option>", page);
			// An image-valued option also renders its image beside the editor.
			Assert.Contains("<img class=\"cwpgImage\" src=\"./Images/Free.png\"", page);
		}
	}
}
