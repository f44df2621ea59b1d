// Stand-in for a GSM modem on a serial port: a pseudo-terminal whose other end answers the modem's
// AT commands (text mode) and keeps every SMS it is asked to send, one file per message
// (<folder>/<n>.sms: the number on the first line, then the text), without sending it.
// Run: mono GsmModem.exe [folder (./sms)] ; it prints the port to use (a /dev/pts/N path).
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace GsmModem
{
    public class GsmModem
    {
        [DllImport("libc", SetLastError = true)] private static extern int posix_openpt(int flags);
        [DllImport("libc", SetLastError = true)] private static extern int grantpt(int fd);
        [DllImport("libc", SetLastError = true)] private static extern int unlockpt(int fd);
        [DllImport("libc", SetLastError = true)] private static extern IntPtr ptsname(int fd);
        [DllImport("libc", SetLastError = true)] private static extern IntPtr read(int fd, byte[] buf, IntPtr count);
        [DllImport("libc", SetLastError = true)] private static extern IntPtr write(int fd, byte[] buf, IntPtr count);
        [DllImport("libc", SetLastError = true)] private static extern int close(int fd);
        [DllImport("libc", SetLastError = true)] private static extern int open(string path, int flags);
        [DllImport("libc", SetLastError = true)] private static extern int tcgetattr(int fd, byte[] termios);
        [DllImport("libc", SetLastError = true)] private static extern int tcsetattr(int fd, int when, byte[] termios);
        [DllImport("libc")] private static extern void cfmakeraw(byte[] termios);

        private const int O_RDWR = 2, O_NOCTTY = 0x100;
        private readonly string folder;
        private int master = -1, slave = -1;
        private int count;

        /// <summary>The messages kept so far: number and text.</summary>
        public readonly List<KeyValuePair<string, string>> Messages = new List<KeyValuePair<string, string>>();

        /// <summary>The serial port name the program is to open.</summary>
        public string PortName { get; private set; }

        public GsmModem(string folder)
        {
            this.folder = folder;
            Directory.CreateDirectory(folder);
        }

        public void Start()
        {
            master = posix_openpt(O_RDWR | O_NOCTTY);
            if (master < 0 || grantpt(master) != 0 || unlockpt(master) != 0)
                throw new IOException("no pseudo-terminal: errno " + Marshal.GetLastWin32Error());
            PortName = Marshal.PtrToStringAnsi(ptsname(master));
            // The port end is held open and raw, as a serial line is: no echo, no line editing.
            slave = open(PortName, O_RDWR | O_NOCTTY);
            byte[] termios = new byte[256];
            tcgetattr(slave, termios);
            cfmakeraw(termios);
            tcsetattr(slave, 0, termios);
            new Thread(Run) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            if (master >= 0) close(master);
            if (slave >= 0) close(slave);
            master = slave = -1;
        }

        private void Send(string s)
        {
            byte[] b = Encoding.ASCII.GetBytes(s);
            write(master, b, (IntPtr)b.Length);
        }

        private void Run()
        {
            byte[] buf = new byte[512];
            StringBuilder line = new StringBuilder();
            string smsTo = null;
            while (master >= 0)
            {
                long n = (long)read(master, buf, (IntPtr)buf.Length);
                if (n <= 0)
                {
                    // no reader on the port yet, or it was closed: wait for the next opening
                    Thread.Sleep(50);
                    continue;
                }
                for (int i = 0; i < n; i++)
                {
                    char c = (char)buf[i];
                    if (smsTo != null)
                    {
                        if (c == '\x1A')
                        {
                            Keep(smsTo, line.ToString());
                            Send("\r\n+CMGS: " + count + "\r\n\r\nOK\r\n");
                            smsTo = null;
                            line.Clear();
                        }
                        else if (c == '\x1B') { smsTo = null; line.Clear(); Send("\r\nOK\r\n"); }
                        else line.Append(c);
                        continue;
                    }
                    if (c != '\r' && c != '\n') { line.Append(c); continue; }
                    string cmd = line.ToString().Trim();
                    line.Clear();
                    if (cmd.Length == 0) continue;
                    string upper = cmd.ToUpperInvariant();
                    if (upper.StartsWith("AT+CMGS="))
                    {
                        smsTo = cmd.Substring(8).Trim('"');
                        Send("\r\n> ");
                    }
                    else if (upper.StartsWith("AT")) Send("\r\nOK\r\n");
                    else Send("\r\nERROR\r\n");
                }
            }
        }

        private void Keep(string number, string text)
        {
            lock (Messages)
            {
                Messages.Add(new KeyValuePair<string, string>(number, text));
                File.WriteAllText(Path.Combine(folder, (++count) + ".sms"), number + "\n" + text);
            }
        }

        public static void Main(string[] args)
        {
            GsmModem modem = new GsmModem(args.Length > 0 ? args[0] : "sms");
            modem.Start();
            Console.WriteLine("GSM modem on " + modem.PortName + ", messages in " + Path.GetFullPath(modem.folder));
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
