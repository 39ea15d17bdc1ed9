/*
 * Launches RunSamples under Mono, waits for the samples index on port 8085 and checks its heading
 * and a sample link, then kills the server by its command line so it does not outlive the test.
 */
using System.Diagnostics;
using Xunit;

namespace Tests
{
	public class StartTests
	{
		[Fact]
		public void RunSamplesStartsTheServerThatServesTheIndexPage()
		{
			ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + WebServer.Root + "/RunSamples/bin/RunSamples.exe\"") { UseShellExecute = false };
			start.EnvironmentVariables["MONO_IOMAP"] = "all";
			try
			{
				Process.Start(start).WaitForExit();
				string index = WebServer.WaitFor("http://127.0.0.1:8085/");
				Assert.Contains("<h1>Norsarex Samples</h1>", index);
				Assert.Contains("<a href=\"Appearance/ButtonImages/Default.aspx\">ButtonImages</a>", index);
			}
			finally
			{
				Process.Start("pkill", "-f \"Version 2.0.NorsarexWebServer.exe\"").WaitForExit();
			}
		}
	}
}
