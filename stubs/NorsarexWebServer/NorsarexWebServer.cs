// Stand-in for the maker's NorsarexWebServer.exe, the local web server that RunSamples starts; the real
// one is not in the commit. It hosts an ASP.NET site folder with System.Web's own hosting
// (ApplicationHost and a worker request) and answers on an HttpListener bound to 127.0.0.1 only.
// Site folder and port come from the appSettings SiteFolder and Port in its .exe.config; two
// arguments, the site folder (from the current folder) and the port, take their place.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Net;
using System.Threading;
using System.Web;
using System.Web.Hosting;

namespace NorsarexWebServer
{
	public static class Program
	{
		static readonly object hostLock = new object();
		static string siteFolder;
		static Host host;

		public static void Main(string[] args)
		{
			// Started by RunSamples' backslash path, the path may hold '\\' where this system separates with '/'.
			string exeFolder = Path.GetDirectoryName(typeof(Host).Assembly.Location.Replace('\\', Path.DirectorySeparatorChar));
			siteFolder = Path.GetFullPath(args.Length > 0 ? args[0] : Path.Combine(exeFolder, ConfigurationManager.AppSettings["SiteFolder"]));
			int port = int.Parse(args.Length > 1 ? args[1] : ConfigurationManager.AppSettings["Port"]);

			// ApplicationHost loads the host class into the site's own domain, which finds assemblies in its bin.
			string self = typeof(Host).Assembly.Location;
			string binCopy = Path.Combine(siteFolder, "bin", Path.GetFileName(self));
			Directory.CreateDirectory(Path.GetDirectoryName(binCopy));
			if (!File.Exists(binCopy) || Convert.ToBase64String(File.ReadAllBytes(binCopy)) != Convert.ToBase64String(File.ReadAllBytes(self)))
				File.Copy(self, binCopy, true);

			HttpListener listener = new HttpListener();
			listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
			listener.Start();
			Console.WriteLine("Serving " + siteFolder + " at http://127.0.0.1:" + port + "/");
			while (true)
			{
				HttpListenerContext context = listener.GetContext();
				ThreadPool.QueueUserWorkItem(delegate { Serve(context); });
			}
		}

		static void Serve(HttpListenerContext context)
		{
			try
			{
				RequestData request = new RequestData();
				request.Method = context.Request.HttpMethod;
				request.RawUrl = context.Request.RawUrl;
				foreach (string name in context.Request.Headers.AllKeys)
					request.Headers[name] = context.Request.Headers[name];
				MemoryStream body = new MemoryStream();
				context.Request.InputStream.CopyTo(body);
				request.Body = body.ToArray();

				ResponseData response;
				try
				{
					response = GetHost(false).Process(request);
				}
				catch (AppDomainUnloadedException)
				{
					// The site restarted (a changed bin or web.config): host it again and answer from there.
					response = GetHost(true).Process(request);
				}

				context.Response.StatusCode = response.Status;
				foreach (KeyValuePair<string, string> header in response.Headers)
				{
					if (header.Key == "Content-Length") continue;
					if (header.Key == "Content-Type") context.Response.ContentType = header.Value;
					else context.Response.Headers.Add(header.Key, header.Value);
				}
				context.Response.ContentLength64 = response.Body.Length;
				context.Response.OutputStream.Write(response.Body, 0, response.Body.Length);
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e);
				try { context.Response.StatusCode = 500; } catch { }
			}
			finally
			{
				try { context.Response.Close(); } catch { }
			}
		}

		static Host GetHost(bool renew)
		{
			lock (hostLock)
			{
				if (host == null || renew)
					host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", siteFolder);
				return host;
			}
		}
	}

	[Serializable]
	public class RequestData
	{
		public string Method;
		public string RawUrl;
		public Dictionary<string, string> Headers = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		public byte[] Body;
	}

	[Serializable]
	public class ResponseData
	{
		public int Status = 200;
		public List<KeyValuePair<string, string>> Headers = new List<KeyValuePair<string, string>>();
		public byte[] Body;
	}

	/// <summary>Lives in the site's application domain and runs each request through HttpRuntime.</summary>
	public class Host : MarshalByRefObject
	{
		public override object InitializeLifetimeService()
		{
			return null;
		}

		public ResponseData Process(RequestData request)
		{
			WorkerRequest worker = new WorkerRequest(request);
			HttpRuntime.ProcessRequest(worker);
			worker.Done.WaitOne();
			worker.Response.Body = worker.Output.ToArray();
			return worker.Response;
		}
	}

	class WorkerRequest : SimpleWorkerRequest
	{
		readonly RequestData request;
		readonly string path, query, filePath;
		public readonly ResponseData Response = new ResponseData();
		public readonly MemoryStream Output = new MemoryStream();
		public readonly ManualResetEvent Done = new ManualResetEvent(false);

		public WorkerRequest(RequestData request) : base("", "", null)
		{
			this.request = request;
			int q = request.RawUrl.IndexOf('?');
			path = HttpUtility.UrlDecode(q < 0 ? request.RawUrl : request.RawUrl.Substring(0, q));
			query = q < 0 ? "" : request.RawUrl.Substring(q + 1);
			if (path.EndsWith("/") && File.Exists(Path.Combine(HttpRuntime.AppDomainAppPath, path.TrimStart('/'), "Default.aspx")))
				path += "Default.aspx";
			// The file is the path up to the first segment with an extension; what follows is path info (Service.asmx/Method).
			filePath = path;
			int dot = path.IndexOf('.');
			int slash = dot < 0 ? -1 : path.IndexOf('/', dot);
			if (slash > 0) filePath = path.Substring(0, slash);
		}

		public override string GetHttpVerbName() { return request.Method; }
		public override string GetHttpVersion() { return "HTTP/1.1"; }
		public override string GetUriPath() { return path; }
		public override string GetFilePath() { return filePath; }
		public override string GetPathInfo() { return path.Substring(filePath.Length); }
		public override string GetQueryString() { return query; }
		public override string GetRawUrl() { return request.RawUrl; }
		public override string GetRemoteAddress() { return "127.0.0.1"; }
		public override string GetLocalAddress() { return "127.0.0.1"; }
		public override string GetServerName() { return "127.0.0.1"; }

		public override int GetLocalPort()
		{
			string host;
			request.Headers.TryGetValue("Host", out host);
			int colon = host == null ? -1 : host.LastIndexOf(':');
			return colon < 0 ? 80 : int.Parse(host.Substring(colon + 1));
		}

		public override string GetKnownRequestHeader(int index)
		{
			return GetUnknownRequestHeader(GetKnownRequestHeaderName(index));
		}

		public override string GetUnknownRequestHeader(string name)
		{
			string value;
			return request.Headers.TryGetValue(name, out value) ? value : null;
		}

		public override string[][] GetUnknownRequestHeaders()
		{
			List<string[]> headers = new List<string[]>();
			foreach (KeyValuePair<string, string> header in request.Headers)
				if (GetKnownRequestHeaderIndex(header.Key) < 0)
					headers.Add(new string[] { header.Key, header.Value });
			return headers.ToArray();
		}

		public override byte[] GetPreloadedEntityBody() { return request.Body; }
		public override bool IsEntireEntityBodyIsPreloaded() { return true; }
		public override int GetTotalEntityBodyLength() { return request.Body.Length; }
		public override int GetPreloadedEntityBodyLength() { return request.Body.Length; }
		public override int ReadEntityBody(byte[] buffer, int size) { return 0; }

		public override void SendStatus(int statusCode, string statusDescription) { Response.Status = statusCode; }

		public override void SendKnownResponseHeader(int index, string value)
		{
			SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value);
		}

		public override void SendUnknownResponseHeader(string name, string value)
		{
			Response.Headers.Add(new KeyValuePair<string, string>(name, value));
		}

		public override void SendResponseFromMemory(byte[] data, int length) { Output.Write(data, 0, length); }

		public override void SendResponseFromFile(string filename, long offset, long length)
		{
			using (FileStream file = File.OpenRead(filename))
			{
				file.Seek(offset, SeekOrigin.Begin);
				byte[] buffer = new byte[length < 0 ? file.Length - offset : length];
				int read = file.Read(buffer, 0, buffer.Length);
				Output.Write(buffer, 0, read);
			}
		}

		public override void FlushResponse(bool finalFlush) { }
		public override void EndOfRequest() { Done.Set(); }
	}
}
