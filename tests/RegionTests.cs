/*
 * Starts the Region example on port 8086 and checks that both image maps render with postback
 * handlers. It then posts a click on Region2 with code TX and expects the handler's text on the
 * page.
 */
using Xunit;

namespace Tests
{
	public class RegionTests
	{
		[Fact]
		public void ClickingARegionPostsBackItsCodeToServerClick()
		{
			using (WebServer server = new WebServer("examples/Region", 8086))
			{
				string page = server.Get("Default.aspx");
				Assert.Contains("<area onclick=\"__doPostBack('Region1','QC')\" title=\"Quebec\"", page);
				Assert.Contains("<img usemap=\"#UnitedStates\" id=\"Region2\"", page);

				page = server.PostBack("Default.aspx", page, "__EVENTTARGET", "Region2", "__EVENTARGUMENT", "TX");
				Assert.Contains("Region code: TX", page);
			}
		}
	}
}
