using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Web;
using Microsoft.Win32;
using Xunit;

// One stand-in SCADA host, one worker host and one portal host for the whole run.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IgssPortal.Tests
{
	/// <summary>
	/// The portal as the README starts it: a fresh stand-in SCADA host (stubs/setup.sh in a
	/// temporary IGSS_HOME), the worker's host PortalUtilServer.exe, then PortalHost.exe serving
	/// 007_IgssPortal, each on a free port.
	/// </summary>
	public sealed class Portal : IDisposable
	{
		public readonly string Home;
		public readonly string Url;
		public readonly string AppDir;
		private readonly List<Process> hosts = new List<Process>();

		public Portal()
		{
			string root = AppDomain.CurrentDomain.BaseDirectory;
			while (!File.Exists(Path.Combine(root, "stubs", "setup.sh")))
				root = Path.GetDirectoryName(root.TrimEnd('/'));
			Home = Path.Combine(Path.GetTempPath(), "igssportal-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Home);
			// A copy of the application, so that its reports and pictures land in this run's folder.
			string app = Path.Combine(root, "007_IgssPortal");
			AppDir = Path.Combine(Home, "portal");
			Directory.CreateDirectory(Path.Combine(AppDir, "bin"));
			Directory.CreateDirectory(Path.Combine(AppDir, "ReportOutput"));
			foreach (string pattern in new string[] { "*.aspx", "*.ascx", "*.asax", "web.config" })
				foreach (string f in Directory.GetFiles(app, pattern))
					File.Copy(f, Path.Combine(AppDir, Path.GetFileName(f)));
			foreach (string f in Directory.GetFiles(Path.Combine(app, "bin")))
				File.Copy(f, Path.Combine(AppDir, "bin", Path.GetFileName(f)));
			Dictionary<string, string> env = new Dictionary<string, string>();
			env["IGSS_HOME"] = Home;
			Run("bash", "\"" + Path.Combine(root, "stubs", "setup.sh") + "\"", env, null);
			string ini = Path.Combine(Home, "igss.ini");
			int workerPort = FreePort();
			File.WriteAllText(ini, File.ReadAllText(ini).Replace("UtilServerPort=8080", "UtilServerPort=" + workerPort));
			env["IGSS_INI"] = ini;
			env["ODBCSYSINI"] = Home;
			env["ODBCINI"] = Path.Combine(Home, "odbc.ini");
			env["LD_LIBRARY_PATH"] = Path.Combine(root, "stubs", "native", "bin");
			env["MONO_IOMAP"] = "all";
			// The programs the worker starts: the report tool's host by the registry's App Paths
			// (a registry of this run), the graph program in IGSSWORK.
			string bin = AppDomain.CurrentDomain.BaseDirectory;
			env["MONO_REGISTRY_PATH"] = Path.Combine(Home, "registry");
			foreach (KeyValuePair<string, string> kv in env)
				Environment.SetEnvironmentVariable(kv.Key, kv.Value);
			using (RegistryKey k = Registry.LocalMachine.CreateSubKey("software\\microsoft\\windows\\currentversion\\app paths\\msaccess.exe"))
				k.SetValue(null, "mono " + Path.Combine(bin, "msaccess.exe"));
			foreach (string f in new string[] { "def.exe", "libmsacsupp7.so" })
				File.Copy(Path.Combine(bin, f), Path.Combine(Home, "work", f));
			Run("mono", "\"" + Path.Combine(bin, "PortalUtilServer.exe") + "\"", env, "/workerUri");
			int port = FreePort();
			Run("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PortalHost.exe") + "\" \"" + AppDir + "\" " + port, env, "Serving");
			Url = "http://127.0.0.1:" + port + "/";
		}

		private static int FreePort()
		{
			TcpListener l = new TcpListener(IPAddress.Loopback, 0);
			l.Start();
			int port = ((IPEndPoint)l.LocalEndpoint).Port;
			l.Stop();
			return port;
		}

		/// <summary>Runs a program to its end, or, given the line it prints when ready, keeps it running.</summary>
		private void Run(string file, string args, Dictionary<string, string> env, string ready)
		{
			ProcessStartInfo psi = new ProcessStartInfo(file, args);
			psi.UseShellExecute = false;
			psi.RedirectStandardOutput = true;
			psi.RedirectStandardError = true;
			foreach (KeyValuePair<string, string> kv in env)
				psi.EnvironmentVariables[kv.Key] = kv.Value;
			Process p = new Process();
			p.StartInfo = psi;
			ManualResetEvent up = new ManualResetEvent(false);
			StringBuilder output = new StringBuilder();
			DataReceivedEventHandler read = delegate(object s, DataReceivedEventArgs e)
			{
				if (e.Data == null)
					return;
				lock (output)
					output.AppendLine(e.Data);
				if (ready != null && e.Data.Contains(ready))
					up.Set();
			};
			p.OutputDataReceived += read;
			p.ErrorDataReceived += read;
			p.Start();
			p.BeginOutputReadLine();
			p.BeginErrorReadLine();
			if (ready == null)
			{
				p.WaitForExit();
				Assert.True(p.ExitCode == 0, file + " " + args + ": " + output);
				return;
			}
			hosts.Add(p);
			Assert.True(up.WaitOne(60000), file + " " + args + " did not start: " + output);
		}

		/// <summary>First column of the first row of a query on the stand-in SCADA database.</summary>
		public object Scalar(string sql, params object[] values)
		{
			using (OdbcConnection con = new OdbcConnection("DSN=IGSS"))
			using (OdbcCommand cmd = new OdbcCommand(sql, con))
			{
				con.Open();
				foreach (object v in values)
					cmd.Parameters.AddWithValue("?", v);
				return cmd.ExecuteScalar();
			}
		}

		public void Dispose()
		{
			foreach (Process p in hosts)
			{
				try
				{
					p.Kill();
					p.WaitForExit(5000);
				}
				catch
				{
				}
			}
			try
			{
				Directory.Delete(Home, true);
			}
			catch
			{
			}
		}
	}

	[CollectionDefinition("portal")]
	public class PortalCollection : ICollectionFixture<Portal>
	{
	}

	/// <summary>
	/// A browser of one session: it keeps the cookies and the last page, and posts that page's
	/// form the way a browser does when one of its buttons is pressed.
	/// </summary>
	public class Browser
	{
		private readonly string baseUrl;
		private readonly CookieContainer cookies = new CookieContainer();
		public string Html = "";
		public string Address = "";
		/// <summary>Address of the last redirect, if the last request was redirected.</summary>
		public string RedirectedTo;

		public Browser(Portal portal)
		{
			baseUrl = portal.Url;
		}

		/// <summary>The page's text without tags, entities decoded, each run of white space one blank.</summary>
		public string Text
		{
			get { return Regex.Replace(HttpUtility.HtmlDecode(Regex.Replace(Regex.Replace(Html, "(?s)<style.*?</style>", ""), "<[^>]+>", " ")), "\\s+", " "); }
		}

		public Browser Get(string page)
		{
			return Send(new Uri(new Uri(baseUrl), page).ToString(), null);
		}

		/// <summary>Presses the button showing this text; fields give the form values to change (name, value, ...).</summary>
		public Browser Click(string buttonText, params string[] fields)
		{
			foreach (Match m in Regex.Matches(Html, "<button[^>]*name=\"([^\"]*)\" value=\"([^\"]*)\">(.*?)</button>"))
				if (HttpUtility.HtmlDecode(Regex.Replace(m.Groups[3].Value, "<[^>]+>", "")).Trim() == buttonText.Trim())
					return Submit(m.Groups[1].Value, m.Groups[2].Value, fields);
			throw new Exception("no button \"" + buttonText + "\" on " + Address + ":\n" + Text);
		}

		public bool HasButton(string buttonText)
		{
			foreach (Match m in Regex.Matches(Html, "<button[^>]*>(.*?)</button>"))
				if (HttpUtility.HtmlDecode(Regex.Replace(m.Groups[1].Value, "<[^>]+>", "")).Trim() == buttonText)
					return true;
			return false;
		}

		/// <summary>The value (index) of the option or box labelled text in the list named name.</summary>
		public string Option(string name, string text)
		{
			Match m = Regex.Match(Html, "<select name=\"" + Regex.Escape(name) + "\".*?</select>", RegexOptions.Singleline);
			foreach (Match o in Regex.Matches(m.Value, "<option value=\"([^\"]*)\"[^>]*>([^<]*)</option>"))
				if (HttpUtility.HtmlDecode(o.Groups[2].Value) == text)
					return o.Groups[1].Value;
			foreach (Match o in Regex.Matches(Html, "name=\"" + Regex.Escape(name) + "\" value=\"([^\"]*)\"[^>]*/>([^<]*)</label>"))
				if (HttpUtility.HtmlDecode(o.Groups[2].Value) == text)
					return o.Groups[1].Value;
			throw new Exception("no option \"" + text + "\" in " + name + " on " + Address);
		}

		private Browser Submit(string name, string value, string[] changes)
		{
			List<KeyValuePair<string, string>> form = new List<KeyValuePair<string, string>>();
			foreach (Match m in Regex.Matches(Html, "<input type=\"(hidden|text|password)\" (?:[a-z]+=\"[^\"]*\" )*?name=\"([^\"]*)\" value=\"([^\"]*)\""))
				form.Add(new KeyValuePair<string, string>(m.Groups[2].Value, HttpUtility.HtmlDecode(m.Groups[3].Value)));
			foreach (Match m in Regex.Matches(Html, "<input type=\"(checkbox|radio)\" name=\"([^\"]*)\" value=\"([^\"]*)\" checked"))
				form.Add(new KeyValuePair<string, string>(m.Groups[2].Value, m.Groups[3].Value));
			foreach (Match s in Regex.Matches(Html, "<select name=\"([^\"]*)\"([^>]*)>(.*?)</select>", RegexOptions.Singleline))
			{
				MatchCollection options = Regex.Matches(s.Groups[3].Value, "<option value=\"([^\"]*)\"( selected)?");
				bool any = false;
				foreach (Match o in options)
					if (o.Groups[2].Success)
					{
						form.Add(new KeyValuePair<string, string>(s.Groups[1].Value, o.Groups[1].Value));
						any = true;
					}
				if (!any && options.Count > 0 && !s.Groups[2].Value.Contains("multiple"))
					form.Add(new KeyValuePair<string, string>(s.Groups[1].Value, options[0].Groups[1].Value));
			}
			for (int i = 0; i + 1 < changes.Length; i += 2)
			{
				form.RemoveAll(delegate(KeyValuePair<string, string> kv) { return kv.Key == changes[i]; });
				foreach (string v in changes[i + 1].Split(','))
					if (v.Length > 0)
						form.Add(new KeyValuePair<string, string>(changes[i], v));
			}
			form.Add(new KeyValuePair<string, string>(name, value));
			StringBuilder body = new StringBuilder();
			foreach (KeyValuePair<string, string> kv in form)
				body.Append(body.Length > 0 ? "&" : "").Append(HttpUtility.UrlEncode(kv.Key)).Append('=').Append(HttpUtility.UrlEncode(kv.Value));
			string action = Regex.Match(Html, "<form method=\"post\" action=\"([^\"]*)\"").Groups[1].Value;
			return Send(new Uri(new Uri(Address), HttpUtility.HtmlDecode(action)).ToString(), body.ToString());
		}

		private Browser Send(string url, string body)
		{
			HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
			req.CookieContainer = cookies;
			req.AllowAutoRedirect = true;
			req.Timeout = 60000;
			if (body != null)
			{
				req.Method = "POST";
				req.ContentType = "application/x-www-form-urlencoded";
				byte[] data = Encoding.UTF8.GetBytes(body);
				using (Stream s = req.GetRequestStream())
					s.Write(data, 0, data.Length);
			}
			HttpWebResponse resp;
			try
			{
				resp = (HttpWebResponse)req.GetResponse();
			}
			catch (WebException e)
			{
				resp = (HttpWebResponse)e.Response;
				if (resp == null)
					throw;
			}
			using (resp)
			using (StreamReader r = new StreamReader(resp.GetResponseStream()))
			{
				Html = r.ReadToEnd();
				Address = resp.ResponseUri.ToString();
				RedirectedTo = resp.ResponseUri.ToString() != url ? Address : null;
				Assert.True(resp.StatusCode == HttpStatusCode.OK, (int)resp.StatusCode + " " + Address + ":\n" + Text);
			}
			return this;
		}

		/// <summary>Opens the start page and logs in.</summary>
		public Browser Login(string user, string password)
		{
			return Get("Default.aspx").Click("Log in").Click("Log in", "EditUser", user, "EditPwd", password);
		}
	}
}
