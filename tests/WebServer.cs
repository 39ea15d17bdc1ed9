using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
	/// <summary>Starts the stand-in web server on a site folder and talks HTTP to it as a browser would.</summary>
	public sealed class WebServer : IDisposable
	{
		public static readonly string Root = FindRoot();
		public static readonly string ServerExe = Path.Combine(Root, "stubs", "NorsarexWebServer", "bin", "NorsarexWebServer.exe");
		public readonly string BaseUrl;
		public readonly CookieContainer Cookies = new CookieContainer();
		public string ContentType;
		readonly Process process;

		public WebServer(string siteFolder, int port)
		{
			process = Process.Start(new ProcessStartInfo("mono", "\"" + ServerExe + "\" \"" + Path.Combine(Root, siteFolder) + "\" " + port) { UseShellExecute = false });
			BaseUrl = "http://127.0.0.1:" + port + "/";
			WaitFor(BaseUrl);
		}

		static string FindRoot()
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			while (!File.Exists(Path.Combine(dir, "Norsarex.sln")))
				dir = Path.GetDirectoryName(dir.TrimEnd('/', '\\'));
			return dir;
		}

		/// <summary>Polls the address until it answers 200, and returns that answer.</summary>
		public static string WaitFor(string url)
		{
			for (int i = 0; ; i++)
			{
				try { return new WebClient().DownloadString(url); }
				catch (WebException) when (i < 120) { Thread.Sleep(500); }
			}
		}

		/// <summary>The settings in a control's hidden container (marked data-iwddzz, data-iwotaa or data-iwtsii), as its script reads them.</summary>
		public static string Settings(string page, string marker)
		{
			return HttpUtility.HtmlDecode(Regex.Match(page, marker + "=\"true\" style=\"display:none;\" id=\"[^\"]*\">([^<]*)</div>").Groups[1].Value);
		}

		public string Get(string path, string userAgent = null)
		{
			return Send(path, null, null, userAgent);
		}

		/// <summary>Posts the page's form back: its hidden fields plus the given fields.</summary>
		public string PostBack(string path, string page, params string[] fields)
		{
			return Send(path, "application/x-www-form-urlencoded", FormBody(page, fields));
		}

		/// <summary>Posts the form as an UpdatePanel's async postback does, and returns the delta answer.</summary>
		public string AsyncPostBack(string path, string page, params string[] fields)
		{
			return Send(path, "application/x-www-form-urlencoded", FormBody(page, fields), null, true);
		}

		static string FormBody(string page, string[] fields)
		{
			Dictionary<string, string> form = new Dictionary<string, string>();
			foreach (Match m in Regex.Matches(page, "<input type=\"hidden\" name=\"([^\"]*)\"[^>]*value=\"([^\"]*)\""))
				form[m.Groups[1].Value] = HttpUtility.HtmlDecode(m.Groups[2].Value);
			for (int i = 0; i < fields.Length; i += 2)
				form[fields[i]] = fields[i + 1];
			StringBuilder body = new StringBuilder();
			foreach (KeyValuePair<string, string> field in form)
				body.Append(body.Length == 0 ? "" : "&").Append(HttpUtility.UrlEncode(field.Key)).Append('=').Append(HttpUtility.UrlEncode(field.Value));
			return body.ToString();
		}

		public string Send(string path, string contentType, string body, string userAgent = null, bool asyncPostBack = false)
		{
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(BaseUrl + path);
			request.CookieContainer = Cookies;
			request.UserAgent = userAgent;
			if (asyncPostBack)
				request.Headers["X-MicrosoftAjax"] = "Delta=true";
			if (body != null)
			{
				request.Method = "POST";
				request.ContentType = contentType;
				byte[] data = Encoding.UTF8.GetBytes(body);
				using (Stream stream = request.GetRequestStream())
					stream.Write(data, 0, data.Length);
			}
			using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
			using (StreamReader reader = new StreamReader(response.GetResponseStream()))
			{
				ContentType = response.ContentType;
				return reader.ReadToEnd();
			}
		}

		public void Dispose()
		{
			process.Kill();
			process.WaitForExit();
		}
	}

	/// <summary>The samples site, served once for the tests that share it.</summary>
	public sealed class SamplesSite : IDisposable
	{
		public readonly WebServer Server = new WebServer("Samples/src", 8087);

		public void Dispose()
		{
			Server.Dispose();
		}
	}
}
