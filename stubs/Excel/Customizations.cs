// Stand-in for the part of Excel and the VSTO loader that starts a document customisation: a workbook
// carrying the custom property "_AssemblyName" names the assembly (already loaded, else found in the folder
// "_AssemblyLocation" names (relative to the workbook), beside the workbook, beside the host, or by name);
// its [StartupObject] class is created with the host's services and started.
using System;
using System.IO;
using System.Reflection;
using Microsoft.Office.Core;
using Microsoft.VisualStudio.Tools.Applications.Runtime;

namespace Microsoft.Office.Interop.Excel
{
    internal class Customizations : IRuntimeServiceProvider, IHostItemProvider, ICachedDataProvider
    {
        readonly Application app;
        readonly Workbook book;

        Customizations(Application app, Workbook book) { this.app = app; this.book = book; }

        static string Property(Workbook book, string name)
        {
            foreach (DocumentProperty p in book.Properties)
                if (p.Name == name)
                    return Convert.ToString(p.Value);
            return null;
        }

        internal static void Load(Application app, Workbook book)
        {
            try
            {
                Assembly assembly = Find(Property(book, "_AssemblyName"), Property(book, "_AssemblyLocation"), book.FullName);
                foreach (Type t in assembly.GetTypes())
                {
                    if (t.GetCustomAttributes(typeof(StartupObjectAttribute), false).Length == 0 || !typeof(IStartup).IsAssignableFrom(t))
                        continue;
                    IStartup startup = (IStartup)Activator.CreateInstance(t, new object[] { new Customizations(app, book) });
                    book.Customization = startup;
                    startup.Initialize();
                    startup.FinishInitialization();
                    startup.InitializeDataBindings();
                    break;
                }
            }
            catch (Exception ex)
            {
                // Excel reports a customisation that fails to load and keeps the workbook open.
                Console.Error.WriteLine("The customization of " + book.Name + " could not be loaded: " + ex);
            }
        }

        static Assembly Find(string name, string location, string workbook)
        {
            string file = name.EndsWith(".dll", StringComparison.OrdinalIgnoreCase) ? name : name + ".dll";
            foreach (Assembly loaded in AppDomain.CurrentDomain.GetAssemblies())
                if (string.Equals(loaded.GetName().Name, Path.GetFileNameWithoutExtension(file), StringComparison.OrdinalIgnoreCase))
                    return loaded;
            string bookDir = Path.GetDirectoryName(Path.GetFullPath(Storage.LocalPath(workbook)));
            foreach (string dir in new string[] { location, bookDir, AppDomain.CurrentDomain.BaseDirectory })
            {
                if (string.IsNullOrEmpty(dir))
                    continue;
                // A relative location is taken from the workbook's folder.
                string path = Path.Combine(Path.Combine(bookDir, Storage.LocalPath(dir)), file);
                if (File.Exists(path))
                {
                    // The customisation's own dependencies are found beside it, whoever asks for them.
                    string folder = Path.GetDirectoryName(Path.GetFullPath(path));
                    AppDomain.CurrentDomain.AssemblyResolve += delegate (object sender, ResolveEventArgs e)
                    {
                        string dependency = Path.Combine(folder, new AssemblyName(e.Name).Name + ".dll");
                        return File.Exists(dependency) ? Assembly.LoadFrom(dependency) : null;
                    };
                    return Assembly.LoadFrom(path);
                }
            }
            return Assembly.Load(Path.GetFileNameWithoutExtension(file));
        }

        internal static void Unload(Workbook book)
        {
            IStartup startup = book.Customization as IStartup;
            book.Customization = null;
            if (startup != null)
                startup.OnShutdown();
        }

        public object GetService(Type serviceType)
        {
            return serviceType.IsInstanceOfType(this) ? this : null;
        }

        public void GetHostObject(string primaryType, string primaryCookie, out object hostObject)
        {
            if (primaryType == typeof(Application).FullName)
                hostObject = app;
            else if (primaryType == typeof(Workbook).FullName)
                hostObject = book;
            else
                hostObject = null;
        }

        // The stand-in's documents hold no cached data.
        public bool IsCacheInitialized { get { return false; } }
        public void FillCachedData(object hostItem) { }
        public void StartCaching(object hostItem, string memberName) { }
        public void StopCaching(object hostItem, string memberName) { }
        public bool IsCached(object hostItem, string memberName) { return false; }
        public bool NeedsFill(object hostItem, string memberName) { return false; }
    }
}
