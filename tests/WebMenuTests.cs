using System.IO;
using Norsarex.WebMenu;
using Xunit;

namespace Tests
{
	public class WebMenuTests
	{
		/// <summary>File (Open, More with a submenu holding Recent) and Edit (Copy, a divider, Paste).</summary>
		static WebMenu Menu()
		{
			WebMenu menu = new WebMenu();
			menu.UserAgent = "Mozilla/5.0 (X11; Linux x86_64; rv:120.0) Gecko/20100101 Firefox/120.0";
			Group file = menu.Groups.Add();
			file.Caption = "File";
			file.Items.Add().Caption = "Open";
			Item more = file.Items.Add();
			more.Caption = "More";
			more.AddGroup().Items.Add().Caption = "Recent";
			Group edit = menu.Groups.Add();
			edit.Caption = "Edit";
			edit.Items.Add().Caption = "Copy";
			edit.Items.Add().Style = StyleConstants.Divider;
			edit.Items.Add().Caption = "Paste";
			return menu;
		}

		[Fact]
		public void RenderWritesTheGroupsItemsAndTheInlineScript()
		{
			WebMenu menu = Menu();
			string html = menu.GenerateWebMenu(GenerateConstants.ModernDHTML);
			string script = menu.GenerateJavaScript(GenerateConstants.ModernDHTML);
			Assert.Contains(">File<", html);
			Assert.Contains(">Recent<", html);
			Assert.Contains(">Paste<", html);
			Assert.Contains("function iswmZU(", script);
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

			Assert.Equal(File.ReadAllBytes(state), File.ReadAllBytes(converted));
			Assert.Equal(AbsoluteDockStateConstants.Bottom, final.MenuBar.AbsoluteDockState);
			Assert.Equal("Recent", final.Groups[0].Items[1].Group.Items[0].Caption);
			Assert.Equal(StyleConstants.Divider, final.Groups[1].Items[1].Style);
			Assert.DoesNotContain("Style=", File.ReadAllText(xml).Replace("Style=\"Divider\"", ""));
			foreach (string file in new[] { state, xml, converted })
				File.Delete(file);
		}
	}
}
