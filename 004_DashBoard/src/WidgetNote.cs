/*
 * Shows a plain-text memo that is stored in a file on disk and edited in a rich text box, and
 * keeps the two in step. Typing marks the note dirty and restarts a five-second timer, and the
 * timer's tick writes the text to the file. A FileSystemWatcher on the file reloads the box when
 * the file changes, unless a load is already running or there are unsaved edits. The file name and
 * the lock and word-wrap settings are serialized with the widget and edited through ribbon
 * controls on the main form. Printing splits the text into pages with FormatRange, and the first
 * page is shortened by the headers.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.IO;
using System.Drawing;
using System.Drawing.Printing;
using DevComponents.DotNetBar;
using System.ComponentModel;
using System.Runtime.Serialization;
using AuditTrailLib;
using AuditTrail;
using APPTHEME = IGSSdefines.APPTHEME;

namespace DashBoard
{
    [Serializable]
    public class WidgetNote : WidgetBase
    {
        /// <summary>
        /// When true the rich text box is read-only; the value comes from the ribbon lock checkbox
        /// and is saved under "Locked".
        /// </summary>
        private bool m_locked;
        private bool m_wordWrap = true;
        /// <summary>
        /// The name as the user entered it, which may lack a directory or extension;
        /// getMemoFilePath turns it into a full path each time it is needed.
        /// </summary>
        private string m_noteFile;
        /// <summary>
        /// Set by typing and cleared after each read or write. While it is set, watcher events do
        /// not reload, so unsaved edits are not replaced by the file's contents.
        /// </summary>
        private bool m_noteDirty;
        /// <summary>
        /// Index of the first character of the next page to print. pagesNeeded and print share it
        /// across calls, so print must be asked for pages in order, starting at 1.
        /// </summary>
        private int m_printFirstCharOnPage;
        /// <summary>
        /// True while doReadMemoFromFile runs. This stops the TextChanged raised by loading from
        /// marking the note dirty or restarting the save timer, and drops any watcher events raised
        /// in the meantime.
        /// </summary>
        private bool m_ignoreWatcherEvent;
        private System.ComponentModel.IContainer components;
        private RichTextBoxEx richTextBox;
        private System.Windows.Forms.Timer timerUpdate;
        /// <summary>
        /// Created with the widget; InitializeWatcher wires its handlers and setMemoFile sets its
        /// path and filter before enabling it.
        /// </summary>
        private FileSystemWatcher m_watcher = new FileSystemWatcher();


        #region Construction Initialisation and Destruction
        public WidgetNote()
            : base()
        {
            InitializeComponent();
            InitializeWatcher(true);
            m_caption = Properties.Resources.IDS_CAP_MEMO;
            m_showCaption = true;
            // A bare file name, so getMemoFilePath places it in the report directory with its .txt
            // extension kept.
            m_noteFile = "DashboardNote.txt";
            richTextBox.Text = "";
            // Passes true so the file is created empty if it does not exist yet.
            setMemoFile(m_noteFile, true);
        }

        /// <summary>
        /// Only revision 0 is read. Any other revision is logged and no file is loaded. Exceptions
        /// are logged rather than rethrown, so a bad record still leaves a usable widget.
        /// </summary>
        private WidgetNote(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            InitializeComponent();
            InitializeWatcher(true);
            try
            {
                int version = info.GetInt32("Revision_note");
                if( version == 0)
                {
                    m_noteFile = info.GetString("NoteFile");
                    m_locked = info.GetBoolean("Locked");
                    m_wordWrap = info.GetBoolean("WordWrap");
                    // Passes false, so a restored widget never recreates a missing file; the
                    // failed read leaves the read-error text in the box.
                    setMemoFile(m_noteFile, false);
                    updateControls();
                }
                else
                {
                    m_dbg.logEvent(0, "WidgetNote: Unexpected revision {0}", version);
                }
            }
            catch (Exception e)
            {
                m_dbg.logException(0, e, "Failed to deserialise WidgetNote");
            }
        }
        /// <summary>
        /// Writes the same keys and revision number that the deserialization constructor reads.
        /// That constructor accepts only revision 0, so a changed layout needs a new revision
        /// handled there.
        /// </summary>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue("Revision_note", 0);
            info.AddValue("NoteFile", m_noteFile);
            info.AddValue("Locked", m_locked);
            info.AddValue("WordWrap", m_wordWrap);

        }

        public void InitializeWatcher(bool install)
        {
            if (install)
            {
                // Removal in the else branch works with new delegate instances because delegates
                // compare equal when their target and method match.
                m_watcher.Changed += new FileSystemEventHandler(watcher_Changed);
                m_watcher.Created += new FileSystemEventHandler(watcher_Created);
                m_watcher.Deleted += new FileSystemEventHandler(watcher_Deleted);
                m_watcher.Renamed += new RenamedEventHandler(watcher_Renamed);
                // Only last-write and creation-time changes raise Changed. The watcher stays
                // disabled until setMemoFile gives it a path and enables it.
                m_watcher.NotifyFilter = NotifyFilters.LastWrite | NotifyFilters.CreationTime;
            }
            else
            {
                m_watcher.Changed -= new FileSystemEventHandler(watcher_Changed);
                m_watcher.Created -= new FileSystemEventHandler(watcher_Created);
                m_watcher.Deleted -= new FileSystemEventHandler(watcher_Deleted);
                m_watcher.Renamed -= new RenamedEventHandler(watcher_Renamed);
            }
        }

        // Need to call this to ensure memo is saved.
        public override void terminate()
        {
            // The handlers are removed first so the final save cannot start a reload; the save
            // itself only writes if there are unsaved edits.
            InitializeWatcher(false);
            writeMemoToFile(false);
        }
        #endregion

        #region themes recording settings and InitDialog
        public override void setup(WidgetContainer container, APPTHEME theme)
        {
            base.setup(container, theme);
        }

        internal override void setupRibbon(bool selected)
        {
            base.setupRibbon(selected);
            if (selected)
            {
                // The ribbon controls get their values before the handlers below are attached, so
                // these assignments reach none of this widget's handlers.
                MainForm.app.textMemoFile.ControlText = m_noteFile;
                MainForm.app.checkMemoLock.Checked = m_locked;
                MainForm.app.checkMemoWordWrap.Checked = m_wordWrap;

                MainForm.app.textMemoFile.KeyPress += new KeyPressEventHandler(textMemoFile_KeyPress);
                MainForm.app.textMemoFile.LostFocus += new EventHandler(textMemoFile_LostFocus);
                MainForm.app.checkMemoLock.CheckedChanged += new CheckBoxChangeEventHandler(checkMemoLock_CheckedChanged);
                MainForm.app.checkMemoWordWrap.CheckedChanged += new CheckBoxChangeEventHandler(checkMemoWordWrap_CheckedChanged);
            }
            else
            {
                MainForm.app.textMemoFile.KeyPress -= new KeyPressEventHandler(textMemoFile_KeyPress);
                MainForm.app.textMemoFile.LostFocus -= new EventHandler(textMemoFile_LostFocus);
                MainForm.app.checkMemoLock.CheckedChanged -= new CheckBoxChangeEventHandler(checkMemoLock_CheckedChanged);
                MainForm.app.checkMemoWordWrap.CheckedChanged -= new CheckBoxChangeEventHandler(checkMemoWordWrap_CheckedChanged);
            }

        }


        public override void select(bool sel)
        {
            base.select(sel);
            // The memo ribbon tab is shown only in edit mode, in line with getWidgetRibbons.
            if (m_editMode && MainForm.app.ribbonTabMemo != null)
            {
                MainForm.app.ribbonTabMemo.Visible = sel;
            }
        }

        private void updateControls()
        {
            richTextBox.ReadOnly = m_locked;
            richTextBox.WordWrap = m_wordWrap;
        }

        internal override void getWidgetRibbons(List<RibbonTabItem> ribbonList)
        {
            if (m_editMode)
            {
                ribbonList.Add(MainForm.app.ribbonTabMemo);
            }
            base.getWidgetRibbons(ribbonList);
        }

        public override void setupTheme(APPTHEME theme)
        {
            base.setupTheme(theme);

            // Gives the widget background the same colour as the text box, so no border of another
            // colour shows around the memo.
            this.BackColor = richTextBox.BackColor;
            m_CapColor = Color.Black;
        }
        #endregion

        #region Memo File specific
        /// <summary>
        /// For "notes" the result is "notes.txt" in the report directory. A name with a directory,
        /// such as "sub\x", is resolved against the current directory and becomes x.txt there. A
        /// name that already has an extension keeps it.
        /// </summary>
        private string getMemoFilePath()
        {
            string noteFile = "";
            // Path.GetDirectoryName returns an empty string for a bare file name.
            if (Path.GetDirectoryName(m_noteFile) == "")
            {
                // No paths exist, put the file into Report sub directory under the product release folder.
                noteFile = Path.Combine(Win32.getReportPath(), m_noteFile);
            }
            else
            {
                noteFile = Path.GetFullPath(m_noteFile);
            }

            if (Path.GetExtension(noteFile) == "")
            {
                noteFile = Path.ChangeExtension(noteFile, ".txt");
            }

            return noteFile;
        }

        /// <summary>
        /// The new name is stored before anything can fail, so the widget keeps it even when the
        /// file cannot be used. On any exception the box shows the create-error text with the
        /// resolved path, and the watcher stays disabled.
        /// </summary>
        private void setMemoFile(string newFile, bool createIt)
        {
            m_noteFile = newFile;
            string noteFile = m_noteFile;
            try
            {
                noteFile = getMemoFilePath();
                if (createIt && !File.Exists(noteFile))
                {
                    File.WriteAllText(noteFile, "");
                }
                // The watcher is disabled while it is pointed at the new file and the file is
                // read, then enabled again after the read.
                m_watcher.EnableRaisingEvents = false;
                MainForm.app.textMemoFile.ControlText = m_noteFile;
                m_watcher.Path = Path.GetDirectoryName(noteFile);
                m_watcher.Filter = Path.GetFileName(noteFile);
                readMemoFromFile();
                m_watcher.EnableRaisingEvents = true;
            }
            catch
            {
                richTextBox.Text = string.Format(Properties.Resources.IDS_MEMO_FILECREATEERROR, noteFile);
            }
        }
        private delegate void invokeReadMemoFromFile();

        /// <summary>
        /// Watcher events arrive on a thread other than the UI thread, so the read is passed to the
        /// UI thread with Invoke, which waits until it finishes.
        /// </summary>
        private void readMemoFromFile()
        {
            if (this.InvokeRequired)
            {
                this.Invoke(new invokeReadMemoFromFile(doReadMemoFromFile));
            }
            else
            {
                doReadMemoFromFile();
            }
        }

        /// <summary>
        /// The dirty flag is cleared at the end because the box now holds the file's text or the
        /// error text. The error text is not saved unless the user types afterwards.
        /// </summary>
        private void doReadMemoFromFile()
        {
            m_ignoreWatcherEvent = true;
            string noteFile = m_noteFile;
            try
            {
                noteFile = getMemoFilePath();
                string text = File.ReadAllText(noteFile);

                // Only update the text if it doesn't match current.
                // WC Changed updates widget to refresh from file but
                // file is one updated by our widget!
                // So this is a simple way of ignoring our own updates
                if (text != richTextBox.Text)
                    richTextBox.Text = text;
            }
            catch
            {
                richTextBox.Text = string.Format(Properties.Resources.IDS_MEMO_FILEREADERROR, noteFile);
            }
            m_ignoreWatcherEvent = false;
            m_noteDirty = false;
        }

        /// <summary>
        /// With forceIt the text is written even when it is unchanged. Write failures are swallowed
        /// and the dirty flag is still cleared, so nothing retries the write until the next edit.
        /// </summary>
        private void writeMemoToFile(bool forceIt)
        {
            if (m_noteDirty || forceIt)
            {
                try
                {
                    File.WriteAllText(getMemoFilePath(), richTextBox.Text);
                }
                catch
                {
                }
                m_noteDirty = false;
            }
        }

        /// <summary>
        /// All four watcher handlers follow one rule: reload unless a load is running or there are
        /// unsaved edits. After a delete the read fails and the box shows the read-error text.
        /// </summary>
        private void watcher_Changed(object sender, System.IO.FileSystemEventArgs e)
        {
            if (!m_ignoreWatcherEvent && !m_noteDirty)
            {
                readMemoFromFile();
            }
        }

        private void watcher_Created(object sender, System.IO.FileSystemEventArgs e)
        {
            if (!m_ignoreWatcherEvent && !m_noteDirty)
            {
                readMemoFromFile();
            }
        }

        private void watcher_Deleted(object sender, System.IO.FileSystemEventArgs e)
        {
            if (!m_ignoreWatcherEvent && !m_noteDirty)
            {
                readMemoFromFile();
            }
        }

        private void watcher_Renamed(object sender, System.IO.RenamedEventArgs e)
        {
            if (!m_ignoreWatcherEvent && !m_noteDirty)
            {
                readMemoFromFile();
            }
        }
        #endregion

        #region Ribbon Control/Edit events
        void textMemoFile_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Enter applies the name and creates the file if it is missing. Setting Handled keeps
            // the carriage return out of the field.
            if (e.KeyChar == '\r')
            {
                setMemoFile(MainForm.app.textMemoFile.ControlText, true);
                e.Handled = true;
            }
        }

        void textMemoFile_LostFocus(object sender, EventArgs e)
        {
            // Leaving the field applies the name only if it differs from the current one, so plain
            // tabbing through does not re-read the file.
            if (MainForm.app.textMemoFile.ControlText != m_noteFile)
                setMemoFile(MainForm.app.textMemoFile.ControlText, true);
        }

        void checkMemoLock_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            // The lock state is saved with the widget's serialized settings, not in the memo file,
            // so m_noteDirty is left alone.
            m_locked = MainForm.app.checkMemoLock.Checked;
            updateControls();
            setDirty();
        }

        void checkMemoWordWrap_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            m_wordWrap = MainForm.app.checkMemoWordWrap.Checked;
            updateControls();
            setDirty();
        }


        /// <summary>
        /// For example, during twelve seconds of steady typing each keystroke restarts the timer,
        /// and the file is written once, five seconds after the last key.
        /// </summary>
        void richTextBox_TextChanged(object sender, EventArgs e)
        {
            // Use a timer and keep setting whilst event happens. This will ensure we only do file update after some seconds of no keyboard activity
            // Rather than after every character typed. This is make this widget much more responsive to the user
            if (!m_ignoreWatcherEvent)
            {
                timerUpdate.Stop();
                m_noteDirty = true;
                timerUpdate.Interval = 5000;
                timerUpdate.Start();
            }
        }

        private void timerUpdate_Tick(object sender, EventArgs e)
        {
            // Stopping the timer first makes each save a single tick until the next edit starts
            // the timer again.
            timerUpdate.Stop();
            writeMemoToFile(false);
        }
        #endregion

        #region Base class overriden methods

        public override bool supportsPrint
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Runs FormatRange as a measuring pass to count pages. The first page uses the area left
        /// below the page and widget headers, and later pages use the fuller area. The loop runs at
        /// least once, so empty text counts as one page. For example, if the pages end at 3000,
        /// 6000 and 7000 characters of a 7000-character text, the result is 3.
        /// </summary>
        public override int pagesNeeded(PrintPageEventArgs args, float headerHeight, float footerHeight)
        {
            int pages = 0;
            float widgetHeaderHeight = printWidgetHeader(args.Graphics, 0, args.MarginBounds.Left, args.MarginBounds.Width, true);
            Rectangle top = new Rectangle(args.MarginBounds.Left, (int)(args.MarginBounds.Top + headerHeight + footerHeight + widgetHeaderHeight), args.MarginBounds.Width, (int)(args.MarginBounds.Height - headerHeight - footerHeight - widgetHeaderHeight));
            Rectangle rest = new Rectangle(args.MarginBounds.Left, (int)(args.MarginBounds.Top + footerHeight), args.MarginBounds.Width, (int)(args.MarginBounds.Height - footerHeight));
            PrintPageEventArgs topArgs = new PrintPageEventArgs(args.Graphics, top, args.PageBounds, args.PageSettings);
            PrintPageEventArgs restArgs = new PrintPageEventArgs(args.Graphics, rest, args.PageBounds, args.PageSettings);
            m_printFirstCharOnPage = 0;
            do
            {
                PrintPageEventArgs pa;
                if (m_printFirstCharOnPage == 0)
                {
                    pa = topArgs;
                }
                else
                {
                    pa = restArgs;
                }
                m_printFirstCharOnPage = richTextBox.FormatRange(true, pa, m_printFirstCharOnPage, richTextBox.TextLength);
                ++pages;
            } while (m_printFirstCharOnPage < richTextBox.TextLength);
            // Called once the measuring pass ends, as print does after its last page.
            richTextBox.FormatRangeDone();
            return pages;
        }
        /// <summary>
        /// Returns true while text remains for later pages. Page 1 resets the start index and
        /// prints the widget header under the page header. Other pages go on from the stored index,
        /// so pages must be printed in sequence.
        /// </summary>
        public override bool print(int page, PrintPageEventArgs args, float headerHeight, float footerHeight)
        {
            float widgetHeaderHeight = printWidgetHeader(args.Graphics, 0, args.MarginBounds.Left, args.MarginBounds.Width, true);
            Rectangle top = new Rectangle(args.MarginBounds.Left, (int)(args.MarginBounds.Top + headerHeight + widgetHeaderHeight), args.MarginBounds.Width, (int)(args.MarginBounds.Height - headerHeight - footerHeight - widgetHeaderHeight));
            Rectangle rest = new Rectangle(args.MarginBounds.Left, args.MarginBounds.Top, args.MarginBounds.Width, (int)(args.MarginBounds.Height - footerHeight));
            PrintPageEventArgs topArgs = new PrintPageEventArgs(args.Graphics, top, args.PageBounds, args.PageSettings);
            PrintPageEventArgs restArgs = new PrintPageEventArgs(args.Graphics, rest, args.PageBounds, args.PageSettings);
            float percY = args.MarginBounds.Top;
            PrintPageEventArgs pa;
            if (1 == page)
            {
                m_printFirstCharOnPage = 0;
                percY += headerHeight;
                percY = printWidgetHeader(args.Graphics, percY, topArgs.MarginBounds.Left, topArgs.PageBounds.Width, false);
                pa = topArgs;
            }
            else
            {
                pa = restArgs;
            }

            m_printFirstCharOnPage = richTextBox.FormatRange(false, pa, m_printFirstCharOnPage, richTextBox.TextLength);
            // The result is true while the last printed character lies before the end of the text.
            bool more = m_printFirstCharOnPage < richTextBox.TextLength;
            if (!more)
                richTextBox.FormatRangeDone();
            return more;
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Disposing components also disposes timerUpdate, which was created inside that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WidgetNote));
            this.richTextBox = new RichTextBoxEx();
            this.timerUpdate = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // richTextBox
            // 
            this.richTextBox.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            resources.ApplyResources(this.richTextBox, "richTextBox");
            this.richTextBox.ForeColor = System.Drawing.Color.Blue;
            this.richTextBox.Name = "richTextBox";
            this.richTextBox.TextChanged += new System.EventHandler(this.richTextBox_TextChanged);
            // 
            // timerUpdate
            // 
            this.timerUpdate.Tick += new System.EventHandler(this.timerUpdate_Tick);
            // 
            // WidgetNote
            // 
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.Controls.Add(this.richTextBox);
            this.Name = "WidgetNote";
            this.Controls.SetChildIndex(this.richTextBox, 0);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
