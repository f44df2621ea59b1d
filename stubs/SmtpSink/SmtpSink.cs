// Stand-in for an SMTP mail server: listens on localhost, takes every mail it is given and keeps
// it, one file per mail (<folder>/<n>.eml), without sending it on.
// Run: mono SmtpSink.exe [port (2525)] [folder (./mails)]
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SmtpSink
{
    public class SmtpSink
    {
        private readonly TcpListener listener;
        private readonly string folder;
        private int count;

        /// <summary>The mails taken so far, as their raw text.</summary>
        public readonly List<string> Mails = new List<string>();

        public SmtpSink(int port, string folder)
        {
            this.folder = folder;
            Directory.CreateDirectory(folder);
            listener = new TcpListener(IPAddress.Loopback, port);
        }

        public int Port { get { return ((IPEndPoint)listener.LocalEndpoint).Port; } }

        public void Start()
        {
            listener.Start();
            Thread t = new Thread(Accept) { IsBackground = true };
            t.Start();
        }

        public void Stop() { listener.Stop(); }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient c = listener.AcceptTcpClient();
                    new Thread(() => Serve(c)) { IsBackground = true }.Start();
                }
            }
            catch (Exception) { }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                NetworkStream s = client.GetStream();
                StreamReader r = new StreamReader(s, Encoding.ASCII);
                StreamWriter w = new StreamWriter(s, Encoding.ASCII) { NewLine = "\r\n", AutoFlush = true };
                w.WriteLine("220 localhost SMTP sink");
                string line;
                while ((line = r.ReadLine()) != null)
                {
                    string cmd = line.Length >= 4 ? line.Substring(0, 4).ToUpperInvariant() : line.ToUpperInvariant();
                    // Only EHLO, HELO, DATA and QUIT are told apart here, and any other command,
                    // unknown ones included, gets 250 OK, where an SMTP server following RFC 5321
                    // answers an unrecognised command with 500.
                    if (cmd == "EHLO" || cmd == "HELO") w.WriteLine("250 localhost");
                    else if (cmd == "DATA")
                    {
                        w.WriteLine("354 End data with <CR><LF>.<CR><LF>");
                        StringBuilder mail = new StringBuilder();
                        while ((line = r.ReadLine()) != null && line != ".")
                            mail.AppendLine(line.StartsWith("..") ? line.Substring(1) : line);
                        Keep(mail.ToString());
                        w.WriteLine("250 OK");
                    }
                    else if (cmd == "QUIT") { w.WriteLine("221 Bye"); return; }
                    else w.WriteLine("250 OK");
                }
            }
        }

        private void Keep(string mail)
        {
            lock (Mails)
            {
                Mails.Add(mail);
                File.WriteAllText(Path.Combine(folder, (++count) + ".eml"), mail);
            }
        }

        public static void Main(string[] args)
        {
            SmtpSink sink = new SmtpSink(args.Length > 0 ? int.Parse(args[0]) : 2525, args.Length > 1 ? args[1] : "mails");
            sink.Start();
            Console.WriteLine("SMTP sink on localhost:" + sink.Port + ", mails in " + Path.GetFullPath(sink.folder));
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
