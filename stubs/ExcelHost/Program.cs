// Stand-in for EXCEL.EXE: "EXCEL.exe [workbook ...]" shows the Excel stand-in's window with the workbooks
// opened (a workbook carrying "_AssemblyName" starts its customisation) and runs until the window closes.
using System;
using System.Threading;
using Excel = Microsoft.Office.Interop.Excel;

namespace ExcelHost
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            System.Windows.Forms.Application.EnableVisualStyles();
            Excel.Application app = new Excel.ApplicationClass();
            app.Visible = true;
            foreach (string file in args)
                app.Workbooks.Open(file, Type.Missing, false, Type.Missing, Type.Missing, Type.Missing, Type.Missing,
                    Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing, Type.Missing);
            while (app.Visible)
            {
                System.Windows.Forms.Application.DoEvents();
                Thread.Sleep(20);
            }
        }
    }
}
