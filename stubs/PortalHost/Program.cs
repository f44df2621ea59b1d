// Stand-in for the web server (IIS; Debian's xsp4 crashes at start on Mono 6.8) that hosts the
// ASP.NET application 007_IgssPortal: System.Web.Hosting.ApplicationHost over an HttpListener on
// 127.0.0.1. Usage: mono PortalHost.exe <application folder> [port, default 8090]
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using System.Web.Hosting;

namespace PortalHost
{
	public class Program
	{
		public static void Main(string[] args)
		{
			string dir = Path.GetFullPath(args.Length > 0 ? args[0] : ".");
			int port = args.Length > 1 ? int.Parse(args[1]) : 8090;
			// ApplicationHost loads this class in the application's domain from <dir>/bin.
			string self = typeof(Program).Assembly.Location;
			Directory.CreateDirectory(Path.Combine(dir, "bin"));
			File.Copy(self, Path.Combine(dir, "bin", Path.GetFileName(self)), true);
			Console.WriteLine("Serving " + dir + " at http://127.0.0.1:" + port + "/");
			while (true)
			{
				Host host = (Host)ApplicationHost.CreateApplicationHost(typeof(Host), "/", dir);
				host.Start("http://127.0.0.1:" + port + "/");
				// ASP.NET unloads the application's domain when bin/ or web.config change: start anew.
				try
				{
					while (true)
					{
						System.Threading.Thread.Sleep(1000);
						host.Ping();
					}
				}
				catch (AppDomainUnloadedException)
				{
				}
			}
		}
	}

	/// <summary>Lives in the application's domain; passes each request to the ASP.NET runtime.</summary>
	public class Host : MarshalByRefObject
	{
		private HttpListener listener;

		public override object InitializeLifetimeService()
		{
			return null;
		}

		public void Ping()
		{
		}

		public void Start(string prefix)
		{
			AppDomain.CurrentDomain.DomainUnload += delegate { listener.Close(); };
			listener = new HttpListener();
			listener.Prefixes.Add(prefix);
			listener.Start();
			listener.BeginGetContext(OnContext, null);
		}

		private void OnContext(IAsyncResult ar)
		{
			HttpListenerContext ctx = listener.EndGetContext(ar);
			listener.BeginGetContext(OnContext, null);
			HttpRuntime.ProcessRequest(new WorkerRequest(ctx));
		}
	}

	/// <summary>One request as the ASP.NET runtime reads and answers it; the answer is sent when it ends.</summary>
	public class WorkerRequest : HttpWorkerRequest
	{
		private readonly HttpListenerContext ctx;
		private readonly byte[] body;
		private readonly MemoryStream output = new MemoryStream();
		private int status = 200;
		private string statusText = "OK";
		private readonly List<KeyValuePair<string, string>> headers = new List<KeyValuePair<string, string>>();

		public WorkerRequest(HttpListenerContext ctx)
		{
			this.ctx = ctx;
			MemoryStream ms = new MemoryStream();
			ctx.Request.InputStream.CopyTo(ms);
			body = ms.ToArray();
		}

		public override string GetUriPath() { return ctx.Request.Url.AbsolutePath; }
		public override string GetQueryString() { string q = ctx.Request.Url.Query; return q.Length > 0 ? q.Substring(1) : ""; }
		public override string GetRawUrl() { return ctx.Request.RawUrl; }
		public override string GetHttpVerbName() { return ctx.Request.HttpMethod; }
		public override string GetHttpVersion() { return "HTTP/" + ctx.Request.ProtocolVersion; }
		public override string GetRemoteAddress() { return ctx.Request.RemoteEndPoint.Address.ToString(); }
		public override int GetRemotePort() { return ctx.Request.RemoteEndPoint.Port; }
		public override string GetLocalAddress() { return ctx.Request.LocalEndPoint.Address.ToString(); }
		public override int GetLocalPort() { return ctx.Request.LocalEndPoint.Port; }
		public override string GetServerName() { return ctx.Request.Url.Host; }
		public override string GetAppPath() { return HttpRuntime.AppDomainAppVirtualPath; }
		public override string GetAppPathTranslated() { return HttpRuntime.AppDomainAppPath; }
		public override string GetFilePath() { return GetUriPath(); }
		public override string GetFilePathTranslated() { return MapPath(GetUriPath()); }
		/// <summary>
		/// This is always empty, so a path such as /Page.aspx/extra is passed whole as the file
		/// path, whereas IIS splits off the part after the page as PathInfo.
		/// </summary>
		public override string GetPathInfo() { return ""; }
		public override string MapPath(string virtualPath)
		{
			return Path.Combine(HttpRuntime.AppDomainAppPath, virtualPath.TrimStart('/').Replace('/', Path.DirectorySeparatorChar));
		}

		public override string GetKnownRequestHeader(int index) { return ctx.Request.Headers[GetKnownRequestHeaderName(index)]; }
		public override string GetUnknownRequestHeader(string name) { return ctx.Request.Headers[name]; }
		public override string[][] GetUnknownRequestHeaders()
		{
			List<string[]> list = new List<string[]>();
			foreach (string name in ctx.Request.Headers.AllKeys)
				if (GetKnownRequestHeaderIndex(name) < 0)
					list.Add(new string[] { name, ctx.Request.Headers[name] });
			return list.ToArray();
		}
		public override byte[] GetPreloadedEntityBody() { return body; }
		public override bool IsEntireEntityBodyIsPreloaded() { return true; }
		public override int ReadEntityBody(byte[] buffer, int size) { return 0; }

		public override void SendStatus(int statusCode, string statusDescription) { status = statusCode; statusText = statusDescription; }
		public override void SendKnownResponseHeader(int index, string value) { SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value); }
		public override void SendUnknownResponseHeader(string name, string value) { headers.Add(new KeyValuePair<string, string>(name, value)); }
		public override void SendResponseFromMemory(byte[] data, int length) { output.Write(data, 0, length); }
		public override void SendResponseFromFile(string filename, long offset, long length)
		{
			using (FileStream fs = File.OpenRead(filename))
				SendResponseFromFile(fs.SafeFileHandle.DangerousGetHandle(), offset, length < 0 ? fs.Length - offset : length, fs);
		}
		/// <summary>
		/// Sending from a file handle is not supported here, unlike IIS. Files go through the
		/// overload above, which reads them into memory.
		/// </summary>
		public override void SendResponseFromFile(IntPtr handle, long offset, long length)
		{
			throw new NotSupportedException();
		}
		private void SendResponseFromFile(IntPtr unused, long offset, long length, FileStream fs)
		{
			byte[] buf = new byte[length];
			fs.Position = offset;
			int n = fs.Read(buf, 0, buf.Length);
			output.Write(buf, 0, n);
		}
		/// <summary>
		/// This does nothing, so output the page flushes reaches the client only after
		/// EndOfRequest, whereas IIS sends flushed data while the request is still running.
		/// </summary>
		public override void FlushResponse(bool finalFlush) { }

		public override void EndOfRequest()
		{
			HttpListenerResponse resp = ctx.Response;
			resp.StatusCode = status;
			resp.StatusDescription = statusText;
			foreach (KeyValuePair<string, string> h in headers)
			{
				string n = h.Key.ToLowerInvariant();
				// These headers are skipped because HttpListener writes its own framing and Server
				// headers, so any such headers the application sets never reach the client as
				// given.
				if (n == "content-length" || n == "transfer-encoding" || n == "connection" || n == "keep-alive" || n == "server")
					continue;
				if (n == "content-type")
					resp.ContentType = h.Value;
				else
					resp.AppendHeader(h.Key, h.Value);
			}
			resp.ContentLength64 = output.Length;
			resp.OutputStream.Write(output.GetBuffer(), 0, (int)output.Length);
			resp.Close();
		}
	}
}
