// Stand-in for UpdateIGSSClient.exe, the update client the update starter runs from IGSSWORK
// after its check and waits for. It records that it ran, with its arguments, as a line in
// UpdateIGSSClient.ran beside itself, and exits with 0.
using System;
using System.IO;

namespace UpdateIGSSClientStub
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            string dir = Path.GetDirectoryName(typeof(Program).Assembly.Location);
            File.AppendAllText(Path.Combine(dir, "UpdateIGSSClient.ran"),
                DateTime.Now.ToString("s") + " ran" + (args.Length > 0 ? " " + string.Join(" ", args) : "") + Environment.NewLine);
            return 0;
        }
    }
}
