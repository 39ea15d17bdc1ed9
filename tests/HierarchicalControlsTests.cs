/*
 * Unit tests for WebDrillDown, WebObjectTree and WebTabSet that need no web server. They
 * round-trip settings and nested items through SaveState and LoadState on in-memory streams,
 * render each control and parse the JSON settings it embeds, build controls from a posted form
 * collection, split key-value paths, and data-bind to an XmlDataSource. Saved turns a save method
 * into a readable stream. ClientSettings pulls the settings out of rendered markup with
 * WebServer.Settings and deserializes them.
 */
using System.Collections;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Web.Script.Serialization;
using System.Web.UI.WebControls;
using Norsarex.WebDrillDown;
using Norsarex.WebObjectTree;
using Norsarex.WebTabSet;
using Xunit;

namespace Tests
{
	using DrillDownItem = Norsarex.WebDrillDown.Item;

	/// <summary>WebDrillDown, WebObjectTree and WebTabSet, built on the same infrastructure.</summary>
	public class HierarchicalControlsTests
	{
		/// <summary>
		/// The saved bytes go into a new stream that starts at position 0; reading the written
		/// stream directly would start at its end and load nothing.
		/// </summary>
		static MemoryStream Saved(System.Action<Stream> save)
		{
			MemoryStream stream = new MemoryStream();
			save(stream);
			return new MemoryStream(stream.ToArray());
		}

		/// <summary>The settings the control hands to its client script, from the hidden container.</summary>
		static IDictionary ClientSettings(string html, string marker)
		{
			return new JavaScriptSerializer().Deserialize<IDictionary>(WebServer.Settings(html, marker));
		}

		[Fact]
		public void SaveStateThenLoadStateKeepsSettingsAndItems()
		{
			WebDrillDown drillDown = new WebDrillDown();
			drillDown.Button.BackColor = Color.FromArgb(0x12, 0x34, 0x56);
			drillDown.Popup.BorderStyle = BorderStyle.Dashed;
			drillDown.ShowTimer = 250;
			drillDown.Width = Unit.Pixel(300);
			drillDown.Font.Names = new[] { "Arial", "Verdana" };
			DrillDownItem americas = drillDown.AddItem("Americas", "North and South");
			americas.AddItem("Chile").Next = "[role]";
			drillDown.AddItem("Asia").Next = "[location]";
			MemoryStream state = Saved(drillDown.SaveState);

			WebDrillDown loaded = new WebDrillDown();
			loaded.LoadState(state);
			state.Position = 0;
			loaded.LoadState(state);
			// Button colour is compared by ARGB value, so a loaded colour that is equal in value
			// but differs in how the Color was built still passes.
			Assert.Equal(Color.FromArgb(0x12, 0x34, 0x56).ToArgb(), loaded.Button.BackColor.ToArgb());
			Assert.Equal(BorderStyle.Dashed, loaded.Popup.BorderStyle);
			Assert.Equal(250, loaded.ShowTimer);
			Assert.Equal(Unit.Pixel(300), loaded.Width);
			// Both font names come back in their saved order.
			Assert.Equal(new[] { "Arial", "Verdana" }, loaded.Font.Names);
			Assert.Equal(2, loaded.Items.Count);
			// The second argument of AddItem comes back as Hint.
			Assert.Equal("North and South", loaded.Items[0].Hint);
			Assert.Equal("[role]", loaded.Items[0].Items[0].Next);
			Assert.Equal("[location]", loaded.Items[1].Next);

			WebObjectTree tree = new WebObjectTree();
			tree.ShowItemIcons = false;
			tree.LeafIconImageUrl = "leaf.gif";
			// AddItem returns the new child, so the chain builds Department under Store.
			tree.AddItem("Store").AddItem("Department");
			WebObjectTree loadedTree = new WebObjectTree();
			loadedTree.LoadState(Saved(tree.SaveState));
			Assert.False(loadedTree.ShowItemIcons);
			Assert.Equal("leaf.gif", loadedTree.LeafIconImageUrl);
			Assert.Equal("Department", loadedTree.Items[0].Items[0].Text);

			WebTabSet tabs = new WebTabSet();
			tabs.OverlapSize = 4;
			tabs.SelectedBackColor = Color.Red;
			tabs.AddItem("Europe").AddItem("Finland");
			WebTabSet loadedTabs = new WebTabSet();
			loadedTabs.LoadState(Saved(tabs.SaveState));
			Assert.Equal(4, loadedTabs.OverlapSize);
			// Color equality also compares whether a colour is named, so here the loaded value
			// must come back as the named Red, not just the same ARGB.
			Assert.Equal(Color.Red, loadedTabs.SelectedBackColor);
			Assert.Equal("Finland", loadedTabs.Items[0].Items[0].Text);
		}

		[Fact]
		public void RenderedMarkupCarriesTheClientSettings()
		{
			WebDrillDown drillDown = new WebDrillDown("WebDrillDown1");
			drillDown.DataRetrievalUrl = "Services/DemoService.asmx/GetPopupData";
			drillDown.HideTimer = 500;
			drillDown.AddItem("Americas");
			string html = drillDown.RenderControl();
			// The settings travel in a hidden div that carries the marker attribute ClientSettings
			// searches for.
			Assert.Contains("<div class=\"cwddReset\" data-iwddzz=\"true\" style=\"display:none;\" id=\"WebDrillDown1\">", html);
			IDictionary settings = ClientSettings(html, "data-iwddzz");
			Assert.Equal("Services/DemoService.asmx/GetPopupData", settings["ResolvedDataRetrievalUrl"]);
			Assert.Equal(500, settings["HideTimer"]);
			// An item without children appears in the Items array as a bare string.
			Assert.Equal("Americas", ((ArrayList)((IDictionary)settings["ItemsCollection"])["Items"])[0]);

			WebObjectTree tree = new WebObjectTree("WebObjectTree1");
			tree.ShowIndentImages = false;
			// Assert.Equal with a bool literal and an object compares the boxed value, so the
			// setting must deserialize as a real bool, not the text "false".
			Assert.Equal(false, ClientSettings(tree.RenderControl(), "data-iwotaa")["ShowIndentImages"]);

			WebTabSet tabs = new WebTabSet("WebTabSet1");
			tabs.LoadingText = "Wait";
			Assert.Equal("Wait", ClientSettings(tabs.RenderControl(), "data-iwtsii")["LoadingText"]);
		}

		[Fact]
		public void PostedFieldsComeBackThroughTheProperties()
		{
			// Posted fields are keyed by control id plus a suffix; a control reads only the keys
			// that begin with its own id.
			NameValueCollection form = new NameValueCollection();
			form["WebDrillDown1_FullPath"] = "/Asia/Taiwan &amp; more";
			form["WebDrillDown1_SelectedIndex"] = "2";
			form["WebObjectTree1_FullPath"] = "/KeyValue:[S1]Store";
			form["WebObjectTree1_CustomData"] = "{\"rootNode\":1}";
			form["WebTabSet1_FullPath"] = "/Europe/Finland";

			WebDrillDown drillDown = new WebDrillDown("WebDrillDown1", form);
			// The posted &amp; reads back as &, so FullPath returns the field HTML-decoded.
			Assert.Equal("/Asia/Taiwan & more", drillDown.FullPath);
			// The posted text "2" comes back from SelectedIndex as the integer 2.
			Assert.Equal(2, drillDown.SelectedIndex);
			WebObjectTree tree = new WebObjectTree("WebObjectTree1", form);
			Assert.Equal("/KeyValue:[S1]Store", tree.FullPath);
			Assert.Equal("{\"rootNode\":1}", tree.CustomData);
			Assert.Equal("/Europe/Finland", new WebTabSet("WebTabSet1", form).FullPath);
			// Nothing posted: the path is empty, not null.
			Assert.Equal("", new WebDrillDown("Other", form).FullPath);
		}

		[Fact]
		public void KeyValuePathsSplitIntoKeysAndValues()
		{
			// Appending S1/Store to "/" gives "/KeyValue:[S1]Store", and appending D2/Department
			// to that adds "/KeyValue:[D2]Department".
			string path = WebObjectTree.AppendKeyValue(WebObjectTree.AppendKeyValue("/", "S1", "Store"), "D2", "Department");
			Assert.Equal("/KeyValue:[S1]Store/KeyValue:[D2]Department", path);
			// ExtractKeys keeps the bracketed keys and ExtractValues the text after them; a path
			// without KeyValue segments passes through unchanged.
			Assert.Equal("/S1/D2", WebDrillDown.ExtractKeys(path));
			Assert.Equal("/Store/Department", WebTabSet.ExtractValues(path));
			Assert.Equal("/Plain/Path", WebDrillDown.ExtractKeys("/Plain/Path"));
		}

		[Fact]
		public void DataBindingToAHierarchicalSourceFillsControlData()
		{
			XmlDataSource source = new XmlDataSource();
			source.EnableCaching = false;
			source.Data = "<Regions><Region name=\"Americas\"><Country name=\"Chile\" /></Region><Region name=\"Asia\" /></Regions>";
			// The XPath makes the two Region elements the top level of the bound hierarchy.
			source.XPath = "/Regions/Region";

			WebDrillDown drillDown = new WebDrillDown();
			drillDown.DataSource = source;
			drillDown.DataBind();
			// Items are named by element, not by the name attribute. The Region with a Country
			// child becomes an object with Items, and the childless Region becomes a bare string.
			Assert.Equal("{\"Items\":[{\"Item\":\"Region\",\"Items\":[\"Country\"]},\"Region\"]}", drillDown.ControlData);

			WebTabSet tabs = new WebTabSet();
			tabs.DataSource = source;
			tabs.DataBind();
			// Bound to the same source, the tab set must produce exactly the drill-down's
			// ControlData.
			Assert.Equal(drillDown.ControlData, tabs.ControlData);
		}
	}
}
