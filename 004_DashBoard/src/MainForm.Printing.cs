/*
 * Prints the dashboard and keeps per-user form settings, all through the Win32 profile helpers.
 * Printing has two modes: a single-page screen image, or the widgets of the container laid out
 * over several pages. printDocument1_PrintPage runs once per page and carries state between calls
 * in the m_cur* and m_maxPage fields. Page setup stores the margins, printer name and DEVMODE, and
 * InitPrinter reads them back into m_printSettings and m_pageSettings. Closing the form saves the
 * window bounds and ribbon toolbar layout, and loadPosition restores the bounds clamped to the
 * screens. A message filter routes cancel input to the widget container, and a timer polls the
 * stored theme.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Rendering;
using DevComponents.DotNetBar.Controls;
using AuditTrailLib;
using AuditTrail;
using APPTHEME = IGSSdefines.APPTHEME;

namespace DashBoard
{
    public partial class MainForm : DevComponents.DotNetBar.Office2007RibbonForm, IMessageFilter
    {
        /// <summary>
        /// Selects what printDocument1_PrintPage lays out: a bitmap of the form, or widgets from
        /// m_widgetContainer.
        /// </summary>
        enum PRINTMODE
        {
            /// <summary>
            /// One page holding m_screenDump scaled to fit.
            /// </summary>
            SCREENDUMP,
            /// <summary>
            /// Widgets from listWidgets called with its first argument true.
            /// </summary>
            CURWIDGET, 
            /// <summary>
            /// Widgets from listWidgets called with its first argument false.
            /// </summary>
            ALLWIDGETS
        }

#region Print Page Handler
        /// <summary>
        /// Called by the PrintDocument once per page until HasMorePages is false. It expects
        /// m_curPage to be 1 on the first call, because that value triggers the header and the
        /// building of the widget list and page total. Page N of a widget print continues from
        /// m_curPrintIdx and m_curWidgetPage as left by page N-1.
        /// </summary>
        private void printDocument1_PrintPage(object sender, PrintPageEventArgs e)
        {
            DateTime   curTime = System.DateTime.Now;
            float      outerWidth;
            float      height;
            float      marginLeft;
            float      marginRight;
            float      marginTop;
            float      marginBottom;
            float      footerHeight;
            float      headerHeight;
            float      curY;

            outerWidth   = e.PageBounds.Width;
            height       = e.PageBounds.Height;
            marginLeft   = e.PageSettings.Margins.Left;
            marginRight  = e.PageSettings.Margins.Right;
            marginTop    = e.PageSettings.Margins.Top;
            marginBottom = e.PageSettings.Margins.Bottom;
            // Both calls measure without drawing. The footer call returns only text height plus 3
            // whatever height is passed, so measuring it before the margins are subtracted is
            // harmless. The header measured from 0 gives its full height, including the rule and
            // the 5-unit gap, which the first widget reserves.
            footerHeight = printFooter(e.Graphics, marginTop, marginLeft, height, outerWidth, curTime, true);
            headerHeight = printHeader(e.Graphics, 0, marginLeft, outerWidth, true);
                
            curY = marginTop;
            
            // From here on outerWidth and height describe the area inside the margins, which the
            // later drawing calls rely on.
            outerWidth  -= (marginLeft + marginRight);
            height      -= (marginTop + marginBottom);

            // Printing header on first page only
            if (m_curPage == 1)
                curY = printHeader(e.Graphics, curY, e.PageSettings.Margins.Left, outerWidth, false);

            switch(m_printMode)
            {
                case PRINTMODE.SCREENDUMP:
                    // With no bitmap, only the header and footer reach the page.
                    if (m_screenDump != null)
                    {
                        printScreenDump(e.Graphics, curY, e.PageSettings.Margins.Left, marginTop, outerWidth, height, footerHeight);
                        // This is overwritten at the end of the method. The result still ends the
                        // job because printScreenDump sets m_maxPage to 1.
                        e.HasMorePages = false;
                    }
                    break;
                case PRINTMODE.CURWIDGET:
                case PRINTMODE.ALLWIDGETS:
                    // First time in, setup the current print widgets list
                    if (m_curPage == 1)
                    {
                        // The widget list, index and page total are built once per print job and
                        // reused for every later page.
                        m_curPrintWidgets = m_widgetContainer.listWidgets(m_printMode == PRINTMODE.CURWIDGET ? true : false, true);
                        m_curPrintIdx     = 0;
                        m_curWidgetPage   = 1;
                        m_maxPage         = 0;

                        if (m_curPrintWidgets.Count > 0)
                        {
                            // The total page count is the sum over widgets and is known before the
                            // first footer is drawn, so that footer shows it. Example: widgets
                            // needing 2, 1 and 3 pages give m_maxPage 6. Only the first widget's
                            // estimate subtracts the header height.
                            for (int i = 0; i < m_curPrintWidgets.Count; i++)
                                m_maxPage += m_curPrintWidgets[i].pagesNeeded(e, i == 0 ? headerHeight : 0, footerHeight);
                        }
                    }
                    if (m_curPrintWidgets.Count > 0)
                    {
                        // print returns false once the widget has printed its last page. The
                        // widget page counter is then set to 0 so the increment below makes it 1
                        // for the next widget.
                        if (!m_curPrintWidgets[m_curPrintIdx].print(m_curWidgetPage, e, m_curPrintIdx == 0 ? headerHeight : 0, footerHeight))
                        {
                            m_curPrintIdx++;        // Go to next widget
                            m_curWidgetPage = 0;
                        }
                        m_curWidgetPage++;
                    }
                    break;
            }
            // Drawn after the content so it carries the m_maxPage just computed. At this point
            // height is the inner height, so the rule sits one text height above the bottom
            // margin. Example: page height 1100 with top and bottom margins of 38 puts the line at
            // 38 + 1024 - text height.
            printFooter(e.Graphics, marginTop, marginLeft, height, outerWidth, curTime, false);
            m_curPage++;
            // Example: screen dump sets both counters to 1, the increment makes m_curPage 2, and 2
            // <= 1 ends the job.
            e.HasMorePages = m_curPage <= m_maxPage;
        }

        /// <summary>
        /// Fits the bitmap into the space between curY and the footer, keeping its aspect ratio,
        /// and centres it horizontally. A landscape image is first scaled to the full width, and a
        /// portrait image to the full height. Either one is shrunk again if it is still too tall.
        /// Example: a 1600x900 image with width 700 and 900 available becomes 700x393.75. A
        /// 600x1000 image becomes 540x900.
        /// </summary>
        private void printScreenDump(Graphics gr, float curY, float marginLeft, float marginTop, float width, float height, float footerHeight)
        {
            // Forces a one-page job, so the footer shows 1 of 1 and the caller stops after this
            // page.
            m_curPage = m_maxPage = 1;

            float imageAspect = (float) m_screenDump.Width / (float) m_screenDump.Height;
            float imageWidth;
            float imageHeight;
            float availableHeight = height - curY - footerHeight;

            if (m_screenDump.Width >= m_screenDump.Height)
            {
                imageWidth  = width;
                imageHeight = imageWidth / imageAspect;
            }   else
            {
                imageHeight = availableHeight;
                imageWidth  = imageHeight * imageAspect;
            }
            if (imageHeight > availableHeight)
            {
                imageWidth  *= availableHeight / imageHeight;
                imageHeight = availableHeight;
            }
            gr.DrawImage(m_screenDump, marginLeft + (width - imageWidth) / 2, curY, imageWidth, imageHeight);
        }

        // Draws header
        // After this method finishes, curY holds coordinate,
        // at which the printing can continue.
        private float printHeader(Graphics gr, float curY, float marginLeft, float width, bool measureOnly)
        {
            Font  font = new Font("Verdana", 18);
            Brush brush = new SolidBrush(Color.Black);
            Pen   pen = new Pen(brush, 2);
            
            // The resource string is a format taking the container name, or an empty string when
            // there is no container.
            string header = string.Format(Properties.Resources.IDS_SCRDUMP_HEAD, m_widgetContainer != null ? m_widgetContainer.Name : "");
            SizeF  headerSize = gr.MeasureString(header, font);
            // X position that centres the title within the given width.
            float  headerX = marginLeft + (width - headerSize.Width) / 2;

            if (!measureOnly)
                WidgetBase.printString(gr, header, font, brush, new RectangleF(headerX, curY, 0, 0), null);
            // curY advances in both modes, so the return value is the same whether or not anything
            // is drawn.
            curY += headerSize.Height;
            if (!measureOnly)
                gr.DrawLine(pen, new PointF(marginLeft, curY), new PointF(marginLeft + width, curY));
            curY += 5;

            return curY;
        }

        // Draws Footer
        // Returns the height of footer
        private float printFooter(Graphics gr, float marginTop, float marginLeft, float height, float width, DateTime time, bool measureOnly)
        {
            // Uses the counters as they stand when called. The measuring call on page 1 runs
            // before m_maxPage is computed, but its return value does not depend on this text.
            string pageX = string.Format(Properties.Resources.IDS_FOOT_PAGE, m_curPage, m_maxPage);
            string timeStr = String.Format("{0} {1}", time.ToShortDateString(), time.ToLongTimeString());
            Font font = new Font("Verdana", 10);
            Brush brush = new SolidBrush(Color.Black);
            Pen pen = new Pen(brush, 2);
            
            SizeF timeSize = gr.MeasureString(timeStr, font);
            SizeF pageSize = gr.MeasureString(pageX, font);
            // Top of the footer: the bottom of the content area minus one line of text.
            float curY = marginTop + height - timeSize.Height;  // footer position
            
            if (!measureOnly)
            {
                gr.DrawLine(pen, new PointF(marginLeft, curY), new PointF(marginLeft + width, curY));
                curY += 3;
                WidgetBase.printString(gr, timeStr, font, brush, new RectangleF(marginLeft, curY, 0, 0), null);
                // Page text is right-aligned by subtracting its measured width from the right
                // edge.
                WidgetBase.printString(gr, pageX, font, brush, new RectangleF(marginLeft + width - pageSize.Width, curY, 0, 0), null);
            }
            // Height reserved for the footer: the line of text plus the 3-unit gap below the rule.
            return timeSize.Height + 3;
        }
#endregion

        /// <summary>
        /// Copies the form's screen pixels into a new Bitmap the size of the whole form, including
        /// the frame. It uses GDI BitBlt between the form's device context and the bitmap's. The
        /// source origin is shifted up and left by the border amounts so that the copy starts
        /// before the client area. The caller receives the bitmap.
        /// </summary>
        private Bitmap getFormImage()
        {
            Graphics    grAll = this.CreateGraphics();
            Bitmap      bmp = new Bitmap(this.Size.Width, this.Size.Height, grAll);
            Graphics    gr = Graphics.FromImage(bmp);
            IntPtr      srcDC = grAll.GetHdc();
            IntPtr      dstDC = gr.GetHdc();
            // Frame size on each axis: the outer size minus the client size.
            int         borderWidth = this.Width - this.ClientRectangle.Width;
            int         borderHeight = this.Height - this.ClientRectangle.Height;
            int         borderTop = borderWidth / 2;
            int         borderBottom = borderHeight - borderTop;

            Win32.BitBlt(dstDC, 0, 0, 
                        this.ClientRectangle.Width + borderWidth, 
                        this.ClientRectangle.Height + borderHeight, 
                        srcDC, -borderTop, -borderBottom, Win32.TernaryRasterOperations.SRCCOPY);

            // Both device context handles must be released before the Graphics objects are used
            // again.
            grAll.ReleaseHdc(srcDC);
            gr.ReleaseHdc(dstDC);
            return bmp;
        }

        /// <summary>
        /// Shows the page setup dialog on the shared settings objects, so a confirmed change
        /// affects the next print directly. Only on OK does it store the margins, the printer name
        /// and the DEVMODE block, which InitPrinter reads back.
        /// </summary>
        private void butPageSetup_Click(object sender, EventArgs e)
        {
            pageSetupDialog1.PrinterSettings = m_printSettings;
            pageSetupDialog1.PageSettings = m_pageSettings;

            if (pageSetupDialog1.ShowDialog() == DialogResult.OK)
            {
                Margins margins = pageSetupDialog1.PageSettings.Margins;
                Win32.myWritePrivateProfileInt("DashBoard", "PRMARGLEFT", margins.Left, Win32.REGISTRY_DESTINATION.INI_USER);
                Win32.myWritePrivateProfileInt("DashBoard", "PRMARGTOP", margins.Top, Win32.REGISTRY_DESTINATION.INI_USER);
                Win32.myWritePrivateProfileInt("DashBoard", "PRMARGRIGHT", margins.Right, Win32.REGISTRY_DESTINATION.INI_USER);
                Win32.myWritePrivateProfileInt("DashBoard", "PRMARGBOT", margins.Bottom, Win32.REGISTRY_DESTINATION.INI_USER);

                Win32.myWritePrivateProfileString("DashBoard", "PRINTERNAME", m_printSettings.PrinterName, Win32.REGISTRY_DESTINATION.INI_USER);
                try
                {
                    // GetHdevmode returns a new DEVMODE handle. CopyToHdevmode writes the chosen
                    // page settings into it before it is turned into bytes for storage.
                    IntPtr p = m_printSettings.GetHdevmode();
                    pageSetupDialog1.PageSettings.CopyToHdevmode(p);
                    byte[] tmpBytes = Printer.GetHdevByteArray(p);
                    Win32.myWritePrivateProfileBinary("DashBoard", "PRINTDEVMODE", tmpBytes, Win32.REGISTRY_DESTINATION.INI_USER);
                }
                catch (NotImplementedException)
                {
                    // Mono has no DEVMODE: the margins and the printer name are kept without it.
                }
            }
        }

        /// <summary>
        /// Restores what butPageSetup_Click stored. The DEVMODE comes first, then the printer name,
        /// which falls back to the current name, then the optional DEVNAMES block. Margins come
        /// last and default to 38 on each side in the hundredths of an inch that Margins uses.
        /// </summary>
        private void InitPrinter()
        {
            int size = Win32.myGetPrivateProfileBinarySize("DashBoard", "PRINTDEVMODE", Win32.REGISTRY_DESTINATION.INI_USER);
            byte[] tmpBytes;
            IntPtr p;

            if (size > 0)
            {
                tmpBytes = Win32.myGetPrivateProfileBinary("DashBoard", "PRINTDEVMODE", Win32.REGISTRY_DESTINATION.INI_USER);
                if (tmpBytes != null)
                {
                    // The bytes go into a global memory handle. SetHdevmode copies from it, so the
                    // handle is unlocked and freed straight after.
                    p = Printer.GetHdevIntPtr(tmpBytes);
                    m_printSettings.SetHdevmode(p);
                    m_pageSettings.SetHdevmode(p);
                    Printer.GlobalUnlock(p);
                    Printer.GlobalFree(p);
                }
            }
            m_printSettings.PrinterName = Win32.myGetPrivateProfileString("DashBoard", "PRINTERNAME", m_printSettings.PrinterName, Win32.REGISTRY_DESTINATION.INI_USER);
            int size2 = Win32.myGetPrivateProfileBinarySize("DashBoard", "PRINTDEVNAMES", Win32.REGISTRY_DESTINATION.INI_USER);
            if (size2 > 0)
            {
                tmpBytes = Win32.myGetPrivateProfileBinary("DashBoard", "PRINTDEVNAMES", Win32.REGISTRY_DESTINATION.INI_USER);
                if (tmpBytes != null)
                {
                    IntPtr p2 = Printer.GetHdevIntPtr(tmpBytes);
                    m_printSettings.SetHdevnames(p2);
                    Printer.GlobalUnlock(p2);
                    Printer.GlobalFree(p2);
                }
            }
            m_pageSettings.Margins.Top = Win32.myGetPrivateProfileInt("DashBoard", "PRMARGTOP", 38, Win32.REGISTRY_DESTINATION.INI_USER);
            m_pageSettings.Margins.Bottom = Win32.myGetPrivateProfileInt("DashBoard", "PRMARGBOT", 38, Win32.REGISTRY_DESTINATION.INI_USER);
            m_pageSettings.Margins.Left = Win32.myGetPrivateProfileInt("DashBoard", "PRMARGLEFT", 38, Win32.REGISTRY_DESTINATION.INI_USER);
            m_pageSettings.Margins.Right = Win32.myGetPrivateProfileInt("DashBoard", "PRMARGRIGHT", 38, Win32.REGISTRY_DESTINATION.INI_USER);
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Yes saves the dashboard; a failed save cancels the close and skips storing the
            // window position. Cancel keeps the form open. No and any other answer close without
            // saving the dashboard.
            switch (checkDirtyAndQuerySave())
            {
                case DialogResult.Yes:      // save
                    if (!m_dashFiles.save(m_widgetContainer, m_widgetContainer.Name, false))
                    {
                        e.Cancel = true;
                        break;
                    }
                    if (m_initialised)
                        savePosition();
                    break;
                case DialogResult.Cancel:   // cancel
                    e.Cancel = true;
                    break;
                case DialogResult.No:       // don't save
                default:
                    // Save main window position only if the window has 
                    // been initialised (in the Load() method)
                    if (m_initialised)
                        savePosition();
                    break;
            }
        }

        /// <summary>
        /// The window state is always stored. Bounds are stored only in the Normal state, so the
        /// last normal bounds survive a close while maximized or minimized. The key names must
        /// match those read by loadPosition.
        /// </summary>
        private void savePosition()
        {
            Win32.myWritePrivateProfileInt("DashBoard", "WinState", (int) WindowState, Win32.REGISTRY_DESTINATION.INI_USER);
            if (WindowState == FormWindowState.Normal)
            {
                Win32.myWritePrivateProfileInt("DashBoard", "WinLeft", Left, Win32.REGISTRY_DESTINATION.INI_USER);
                Win32.myWritePrivateProfileInt("DashBoard", "WinTop", Top, Win32.REGISTRY_DESTINATION.INI_USER);
                Win32.myWritePrivateProfileInt("DashBoard", "WinWidth", Width, Win32.REGISTRY_DESTINATION.INI_USER);
                Win32.myWritePrivateProfileInt("DashBoard", "WinHeigt", Height, Win32.REGISTRY_DESTINATION.INI_USER);
            }
        }

        /// <summary>
        /// Builds the bounding rectangle of all screens' working areas, starting from ±99999
        /// sentinels. It then fits the saved bounds inside it: it shrinks the size first, pulls the
        /// window back from the right and bottom edges, then from the left and top. Nothing is
        /// applied unless all four values were stored.
        /// </summary>
        private void loadPosition()
        {
            Point p1 = new Point(99999,99999);      // left,top
            Point p2 = new Point(-99999,-99999);    // right,bottom
            int i;

            for (i = 0; i <= Screen.AllScreens.GetUpperBound(0); i++)
            {
                Rectangle workRect = Screen.AllScreens[i].WorkingArea;

                p1.X = Math.Min(p1.X, workRect.Left);
                p1.Y = Math.Min(p1.Y, workRect.Top);
                p2.X = Math.Max(p2.X, workRect.Right);
                p2.Y = Math.Max(p2.Y, workRect.Bottom);
            }
            Rectangle r = new Rectangle(p1.X, p1.Y, p2.X - p1.X, p2.Y - p1.Y);
            FormWindowState windowState = (FormWindowState) Win32.myGetPrivateProfileInt("DashBoard", "WinState", (int) FormWindowState.Normal, Win32.REGISTRY_DESTINATION.INI_USER);
            int left   = Win32.myGetPrivateProfileInt("DashBoard", "WinLeft", -1, Win32.REGISTRY_DESTINATION.INI_USER);
            int top    = Win32.myGetPrivateProfileInt("DashBoard", "WinTop", -1, Win32.REGISTRY_DESTINATION.INI_USER);
            int width  = Win32.myGetPrivateProfileInt("DashBoard", "WinWidth", -1, Win32.REGISTRY_DESTINATION.INI_USER);
            int height = Win32.myGetPrivateProfileInt("DashBoard", "WinHeigt", -1, Win32.REGISTRY_DESTINATION.INI_USER);
            if (left != -1 && top != -1 && width != -1 && height != -1)
            {
                if (width > r.Width) width = r.Width;
                if (height > r.Height) height = r.Height;
                // Example: union 0,0 to 3840x1040 with saved left 3500 and width 800 gives 4300 >
                // 3840, so left becomes 3040.
                if ((left + width > r.Right)) left = r.Right - width;
                if ((top + height > r.Bottom)) top = r.Bottom - height;
                if (left < r.Left) left = r.Left;
                if (top < r.Top) top = r.Top;
                SetBounds(left, top, width, height);
                // The state is set after SetBounds so that a window restored from maximized
                // returns to these bounds.
                WindowState = windowState;
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Called for every message before dispatch. Returning true swallows it. A WM_CANCELMODE
        /// message, or an Escape key-down, is consumed only when a widget container exists to
        /// cancel its mode; otherwise the message passes on.
        /// </summary>
        public bool PreFilterMessage(ref Message m)
        {
            switch(m.Msg)
            {
                case 0x1f:          // WM_CANCELMODE
                    if (m_widgetContainer != null)
                    {
                        m_widgetContainer.cancelMode();
                        return true;
                    }
                    break;
                case 0x100:         // WM_KEYDOWN
                    if (m.WParam.ToInt32() == (int) Keys.Escape && m_widgetContainer != null)
                    {
                        m_widgetContainer.cancelMode();
                        return true;
                    }
                    break;
            }
            return false;
        }

        private void MainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Stores the ribbon's quick access toolbar layout string as the form closes.
            Win32.myWritePrivateProfileString("DashBoard", "QATSETUP", ribbonControl.QatLayout, Win32.REGISTRY_DESTINATION.INI_USER);
        }

        /// <summary>
        /// Polls the theme in the shared IGSS section and reapplies it when it differs from
        /// m_theme. The timer is stopped while this runs so that a slow setupTheme cannot overlap
        /// the next tick. Any exception is swallowed so that polling still restarts.
        /// </summary>
        private void themeTimer_Tick(object sender, EventArgs e)
        {
            themeTimer.Stop();
            try
            {
                // If no theme is stored, Black is used, as at start-up.
                APPTHEME theme = (APPTHEME) Win32.myGetPrivateProfileInt("IGSS", "Theme", (int) APPTHEME.Black, Win32.REGISTRY_DESTINATION.INI_USER);
                if (theme != m_theme)
                    setupTheme();
            }
            catch
            {
            }
            themeTimer.Start();
        }

        public void invalidateCurrentRibbon()
        {
            // Forces the ribbon to recompute its layout.
            ribbonControl.RecalcLayout();
        }

        /// <summary>
        /// Disposes the designer's component container only on an explicit dispose, not from a
        /// finalizer, and then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
    }
}
