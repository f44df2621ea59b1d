// Stand-in for the update web service (UpdateIgssService) that the update starter and the update
// core call: SOAP 1.1, document/literal, namespace http://www.updates.example/igss/UpdateIGSSv7/,
// with GetUpdateList, GetURL and GetReleaseNotes, on http://127.0.0.1:<port>/ (any path). It
// serves one folder of files: each file at its top or in a first-level subfolder is listed with
// its build number (the fourth part of its file version; -1 when it has none, so the client
// compares MD5 sums), times, size, description and MD5 sum, all taken from the file itself; GetURL
// names http://127.0.0.1:<port>/files, where GET <path>/<name>.zip returns a zip of that one file
// made on request. Every version key gets the same folder.
// Usage: mono UpdateService.exe <port> <folder> [<release notes .rtf>]
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml;
using ICSharpCode.SharpZipLib.Zip;

namespace UpdateServiceStub
{
    public class UpdateServiceHost
    {
        private const string Ns = "http://www.updates.example/igss/UpdateIGSSv7/";
        private const string SoapNs = "http://schemas.xmlsoap.org/soap/envelope/";
        private const string XsiNs = "http://www.w3.org/2001/XMLSchema-instance";

        private readonly HttpListener listener = new HttpListener();
        private readonly string folder;
        private readonly string releaseNotes;
        private readonly int port;

        public UpdateServiceHost(int port, string folder, string releaseNotes)
        {
            this.port = port;
            this.folder = Path.GetFullPath(folder);
            this.releaseNotes = releaseNotes;
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
        }

        public string ServiceUrl { get { return "http://127.0.0.1:" + port + "/UpdateIgssService.asmx"; } }

        public string FilesUrl { get { return "http://127.0.0.1:" + port + "/files"; } }

        public void Start()
        {
            listener.Start();
            Thread t = new Thread(Serve);
            t.IsBackground = true;
            t.Start();
        }

        public void Stop()
        {
            listener.Close();
        }

        private void Serve()
        {
            while (listener.IsListening)
            {
                HttpListenerContext ctx;
                try { ctx = listener.GetContext(); }
                catch (Exception) { return; }
                try { Handle(ctx); }
                catch (Exception e)
                {
                    Console.Error.WriteLine(e);
                    try { ctx.Response.StatusCode = 500; ctx.Response.Close(); } catch (Exception) { }
                }
            }
        }

        private void Handle(HttpListenerContext ctx)
        {
            if (ctx.Request.HttpMethod == "POST")
            {
                XmlDocument request = new XmlDocument();
                request.Load(ctx.Request.InputStream);
                XmlNamespaceManager nsm = new XmlNamespaceManager(request.NameTable);
                nsm.AddNamespace("s", SoapNs);
                XmlElement call = (XmlElement)request.SelectSingleNode("/s:Envelope/s:Body/*", nsm);
                string key = call.FirstChild != null ? call.FirstChild.InnerText : "";
                Console.WriteLine(call.LocalName + "(" + key + ")");
                Send(ctx.Response, 200, "text/xml; charset=utf-8", Encoding.UTF8.GetBytes(Answer(call.LocalName)));
                return;
            }

            string rel = Uri.UnescapeDataString(ctx.Request.Url.AbsolutePath);
            string file = rel.StartsWith("/files/") && rel.EndsWith(".zip")
                ? Path.GetFullPath(Path.Combine(folder, rel.Substring(7, rel.Length - 11)))
                : null;
            Console.WriteLine("GET " + rel);
            if (file == null || !file.StartsWith(folder + Path.DirectorySeparatorChar) || !File.Exists(file))
            {
                Send(ctx.Response, 404, "text/plain", Encoding.UTF8.GetBytes("not found"));
                return;
            }
            Send(ctx.Response, 200, "application/zip", ZipOf(file));
        }

        private static void Send(HttpListenerResponse response, int status, string type, byte[] body)
        {
            response.StatusCode = status;
            response.ContentType = type;
            response.ContentLength64 = body.Length;
            response.OutputStream.Write(body, 0, body.Length);
            response.Close();
        }

        private string Answer(string method)
        {
            StringBuilder sb = new StringBuilder();
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Encoding = Encoding.UTF8;
            using (XmlWriter w = XmlWriter.Create(sb, settings))
            {
                w.WriteStartElement("soap", "Envelope", SoapNs);
                w.WriteAttributeString("xmlns", "xsi", null, XsiNs);
                w.WriteStartElement("soap", "Body", SoapNs);
                switch (method)
                {
                    case "GetUpdateList":
                        w.WriteStartElement("GetUpdateListResponse", Ns);
                        w.WriteStartElement("GetUpdateListResult", Ns);
                        WriteEntries(w, folder, "");
                        foreach (string dir in Directory.GetDirectories(folder))
                            WriteEntries(w, dir, Path.GetFileName(dir) + "\\");
                        w.WriteEndElement();
                        w.WriteEndElement();
                        break;
                    case "GetURL":
                        w.WriteStartElement("GetURLResponse", Ns);
                        w.WriteElementString("GetURLResult", Ns, FilesUrl);
                        w.WriteEndElement();
                        break;
                    case "GetReleaseNotes":
                        byte[] notes = releaseNotes != null ? File.ReadAllBytes(releaseNotes) : new byte[0];
                        w.WriteStartElement("GetReleaseNotesResponse", Ns);
                        w.WriteElementString("GetReleaseNotesResult", Ns, Convert.ToBase64String(notes));
                        w.WriteEndElement();
                        break;
                    // SOAP 1.1 has a server send a fault with HTTP status 500 Internal Server
                    // Error, but this stub writes the fault into the 200 reply that Handle has
                    // already chosen for every POST.
                    default:
                        w.WriteStartElement("soap", "Fault", SoapNs);
                        w.WriteElementString("faultcode", "soap:Client");
                        w.WriteElementString("faultstring", "Unknown method " + method);
                        w.WriteEndElement();
                        break;
                }
                w.WriteEndElement();
                w.WriteEndElement();
            }
            return sb.ToString();
        }

        private static void WriteEntries(XmlWriter w, string dir, string path)
        {
            foreach (string file in Directory.GetFiles(dir))
            {
                FileInfo fi = new FileInfo(file);
                FileVersionInfo fvi = FileVersionInfo.GetVersionInfo(file);
                w.WriteStartElement("anyType", Ns);
                w.WriteAttributeString("type", XsiNs, "UpdateList");
                w.WriteElementString("name", Ns, fi.Name);
                w.WriteElementString("version", Ns, BuildNumber(fvi.FileVersion).ToString());
                w.WriteElementString("lastwritetime", Ns, XmlConvert.ToString(fi.LastWriteTime, XmlDateTimeSerializationMode.RoundtripKind));
                w.WriteElementString("creationtime", Ns, XmlConvert.ToString(fi.CreationTime, XmlDateTimeSerializationMode.RoundtripKind));
                w.WriteElementString("path", Ns, path);
                w.WriteElementString("size", Ns, fi.Length.ToString());
                w.WriteElementString("strFileDescription", Ns, fvi.FileDescription ?? "");
                w.WriteElementString("strMd5sum", Ns, Md5(file));
                w.WriteEndElement();
            }
        }

        private static int BuildNumber(string fileVersion)
        {
            int build;
            string[] parts = (fileVersion ?? "").Split('.');
            return parts.Length == 4 && int.TryParse(parts[3], out build) ? build : -1;
        }

        private static string Md5(string file)
        {
            using (MD5 md5 = MD5.Create())
                return BitConverter.ToString(md5.ComputeHash(File.ReadAllBytes(file))).Replace("-", "").ToLowerInvariant();
        }

        /// <summary>
        /// One entry, written to a seekable stream so its sizes stand in the local header.
        /// </summary>
        private static byte[] ZipOf(string file)
        {
            MemoryStream ms = new MemoryStream();
            byte[] data = File.ReadAllBytes(file);
            using (ZipOutputStream zip = new ZipOutputStream(ms))
            {
                zip.IsStreamOwner = false;
                ZipEntry entry = new ZipEntry(Path.GetFileName(file));
                entry.DateTime = File.GetLastWriteTime(file);
                entry.Size = data.Length;
                zip.PutNextEntry(entry);
                zip.Write(data, 0, data.Length);
                zip.Finish();
            }
            return ms.ToArray();
        }
    }

    public static class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: UpdateService.exe <port> <folder> [<release notes .rtf>]");
                return 2;
            }
            UpdateServiceHost host = new UpdateServiceHost(int.Parse(args[0]), args[1], args.Length > 2 ? args[2] : null);
            host.Start();
            Console.WriteLine("Update service stand-in at " + host.ServiceUrl + ", files at " + host.FilesUrl);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
