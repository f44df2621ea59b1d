// Stand-in for the VSTO Excel host items: Microsoft.Office.Tools.Excel.Workbook, the base of a document
// customisation's ThisWorkbook, wrapping the host's workbook, and Microsoft.Office.Tools.ActionsPane, the
// document's task pane, shown by the host beside the cells.
using System;
using System.Windows.Forms;
using Microsoft.VisualStudio.Tools.Applications.Runtime;
using XL = Microsoft.Office.Interop.Excel;

namespace Microsoft.Office.Tools.Excel
{
    public class Workbook
    {
        readonly XL.Workbook inner;
        readonly XL.Application application;

        public Workbook(IHostItemProvider hostItemProvider, IRuntimeServiceProvider runtimeServiceProvider,
            string primaryCookie, object container, string identifier)
        {
            object host;
            hostItemProvider.GetHostObject(typeof(XL.Application).FullName, "Application", out host);
            application = (XL.Application)host;
            hostItemProvider.GetHostObject(typeof(XL.Workbook).FullName, primaryCookie, out host);
            inner = (XL.Workbook)host;
        }

        public event EventHandler Startup;
        public event EventHandler Shutdown;

        /// <summary>The host application.</summary>
        public XL.Application Application { get { return application; } }
        public string Name { get { return inner == null ? null : inner.Name; } }
        public XL.Sheets Worksheets { get { return inner == null ? null : inner.Worksheets; } }
        public object CustomDocumentProperties { get { return inner == null ? null : inner.CustomDocumentProperties; } }

        public virtual void OnStartup()
        {
            if (Startup != null)
                Startup(this, EventArgs.Empty);
        }

        public virtual void OnShutdown()
        {
            if (Shutdown != null)
                Shutdown(this, EventArgs.Empty);
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

namespace Microsoft.Office.Tools
{
    public class ActionsPane : UserControl
    {
        readonly XL.Application application;

        public ActionsPane(IHostItemProvider hostItemProvider, IRuntimeServiceProvider runtimeServiceProvider,
            string primaryCookie, object container, string identifier)
        {
            object host;
            hostItemProvider.GetHostObject(typeof(XL.Application).FullName, "Application", out host);
            application = (XL.Application)host;
            Name = identifier;
            AutoScroll = true;
            if (application != null)
                application.DocumentActionsPane = this;
        }

        public void BeginInit() { }
        public void EndInit() { }

        protected override void Dispose(bool disposing)
        {
            if (disposing && application != null && application.DocumentActionsPane == this)
                application.DocumentActionsPane = null;
            base.Dispose(disposing);
        }
    }
}
