/*
 * Shows a small dialog with a status label and a progress bar while a background thread downloads
 * the files in DownloadList. DownloadList must be set and SetupCallbacks called before the form is
 * shown, because Load reads the list's count and Transfer passes the callbacks field on to
 * HttpUrlBackup. Every update coming from the worker goes through an Invoke wrapper, which
 * marshals to the UI thread or calls the plain setter directly when already there. Errors show up
 * in one of three places: in the label, in a warning box that leaves the form open, or in an error
 * box that closes the form.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;

using System.Drawing;
using System.Windows.Forms;
using System.IO;

using IGSS.Update.Core;
using IGSS.Update.Core.localhost;

namespace IgssUpdateStarter
{
    public class Form1 : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label lblUpdate;
        private System.Windows.Forms.ProgressBar progressUpdate;
        /// <summary>
        /// Prefix for the service key: Transfer appends "Client", so "V8.00.00" asks for
        /// "V8.00.00Client".
        /// </summary>
        private string m_strVersion;
        private string m_strUpdateDir;
        private UpdateIgssService m_service;
        /// <summary>
        /// Its Count becomes the initial progress maximum in Form1_Load, so it must not be null by
        /// then.
        /// </summary>
        private List<UpdateList> m_downloadList;
        /// <summary>
        /// Filled by SetupCallbacks and returned to the caller. The same instance is then passed to
        /// HttpUrlBackup in Transfer, so both report through these wrappers.
        /// </summary>
        private Callbacks callbacks;
        private HttpUrlBackup m_http;
        private System.ComponentModel.Container components = null;

        public List<UpdateList> DownloadList
        {
            get { return m_downloadList; }
            set { m_downloadList = value; }
        }

        public Form1(string version, string updatedir, UpdateIgssService service)
        {
            InitializeComponent();
            m_strVersion = version;
            m_service = service;
            m_strUpdateDir = updatedir;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Entry point. WinForms needs a single-threaded apartment. UpdaterStarter builds its own
        /// Form1 and drives the whole check.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            UpdaterStarter starter = new UpdaterStarter();
            starter.CheckVersion(args);
        }


        /// <summary>
        /// Reached from the worker thread, both from Transfer's catch and through
        /// HttpUrlBackup.m_reportException. Invoke is synchronous, so the worker waits until the
        /// error box is dismissed.
        /// </summary>
        private void InvokeShowException(object obj)
        {
            if (InvokeRequired)
            {
                ReportException report = new ReportException(ShowException);
                this.Invoke(report, obj);
                return;
            }

            ShowException(obj);
        }

        private void ShowException(object obj)
        {
            // The argument is expected to be an Exception; only its Message is shown.
            Exception e = obj as Exception;
            ErrorMessageBox.Show("IgssUpdateStarter", IGSS.Update.Core.Properties.Resources.TransferFailed, e.Message, MessageBoxIcon.Error);
            // Closing here ends the ShowDialog call in UpdaterStarter.TransferNewClient.
            InvokeClose();
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // One bar step per file, for example 12 files give a maximum of 12. The worker may
            // change this later through InvokeSetMax.
            progressUpdate.Maximum = m_downloadList.Count;
            progressUpdate.Value = 0;

            // Transfer runs on the new thread through StartTransfer, with DoneTransfer attached as
            // its end handler.
            StartTransfer startTransfer = new StartTransfer();
            startTransfer.StartDelegate = new StartDelegate(Transfer);
            startTransfer.EndDelegate += new EndDelegate(DoneTransfer);
            Thread transferThread = new Thread(new ThreadStart(startTransfer.StartTheTransfer));
            // As a background thread it does not keep the process alive once the foreground
            // threads end.
            transferThread.IsBackground = true;
            transferThread.Start();
        }

        /// <summary>
        /// Each delegate points at an Invoke wrapper rather than at a setter, so the receiver can
        /// call it from any thread.
        /// </summary>
        public Callbacks SetupCallbacks()
        {
            callbacks = new Callbacks();
            callbacks.setProgressMax = new SetProgressBarMaxCallback(InvokeSetMax);
            callbacks.incrementBar = new IncrementProgressBarPubCallback(InvokeIncrementProgressBar);
            callbacks.updatelabel = new UpdateDownloadLabelCallback(InvokeUpdateLabel);
            callbacks.setProgress = new SetProgressBarValCallback(InvokeSetVal);
            callbacks.handleError = new HandleErrorCallback(InvokeHandleError);
            callbacks.showContent = new ShowContentCallback(InvokeShowContent);

            return callbacks;
        }

        /// <summary>
        /// Runs on the worker thread. A failed URL lookup is logged and reported, which closes the
        /// form, and DoneTransfer closes the form only when true is returned.
        /// </summary>
        private bool Transfer()
        {
            string url = "";
            int errorCount = 0;
            Log log = Log.GetLogger();
            try
            {
                // With the version "V8.00.00" this asks for "V8.00.00Client". A failure here
                // returns before any file is touched.
                url = m_service.GetURL(m_strVersion + "Client");
            }
            catch (Exception ex)
            {
                log.WriteLogFile(-1, ex.Message);
                InvokeShowException(ex);
                return false;
            }

            m_http = new HttpUrlBackup(Reg.GetPath("V8.00.00"), callbacks, m_service);
            // Exceptions raised inside the transfer take the same path that shows an error and
            // closes the form.
            m_http.m_reportException = new ReportException(InvokeShowException);
            m_http.CreateBackupDir();

            // Files go to the "updates" subfolder of the registry install path. The boolean result
            // decides whether DoneTransfer closes the form.
            return m_http.TransferFiles(m_downloadList, Path.Combine(Reg.GetPath("V8.00.00"), "updates"), url, ref errorCount);
        }

        public void SetVal(int val)
        {
            progressUpdate.Value = val;
        }

        /// <summary>
        /// Invoke blocks the calling thread until SetVal has run on the UI thread, so the worker
        /// never runs ahead of the bar.
        /// </summary>
        public void InvokeSetVal(int val)
        {
            if (progressUpdate.InvokeRequired)
            {
                progressUpdate.Invoke(new SetProgressBarValCallback(SetVal), new object[] { val });
                return;
            }
            SetVal(val);
        }

        public void SetMax(int val)
        {
            progressUpdate.Maximum = val;
        }
        public void InvokeSetMax(int val)
        {
            if (progressUpdate.InvokeRequired)
            {
                progressUpdate.Invoke(new SetProgressBarMaxCallback(SetMax), new object[] { val });
                return;
            }
            SetMax(val);
        }

        public void InvokeIncrementProgressBar(int step)
        {
            if (progressUpdate.InvokeRequired)
            {
                progressUpdate.Invoke(new IncrementProgressBarPubCallback(IncrementProgressBar), new object[] { step });
                return;
            }
            IncrementProgressBar(step);
        }

        /// <summary>
        /// ProgressBar.Increment clamps at Maximum, so extra steps leave the bar full instead of
        /// throwing.
        /// </summary>
        public void IncrementProgressBar(int step)
        {

            progressUpdate.Increment(step);
        }

        /// <summary>
        /// Integer division truncates. For example, 1536 of 5,000,000 bytes reads "Downloaded 1 of
        /// 4882KB".
        /// </summary>
        public void UpdateLabel(String strName, Int64 size, Int64 bytes, double rate, LABELINFO labelinfo)
        {
            Int64 bytesKB = bytes / 1024;
            Int64 sizeKB = size / 1024;
            lblUpdate.Text = "Downloaded " + bytesKB.ToString() + " of " + sizeKB.ToString() + "KB";
        }

        public void InvokeUpdateLabel(String strName, Int64 size, Int64 bytes, double rate, LABELINFO labelinfo)
        {
            if (lblUpdate.InvokeRequired)
            {
                lblUpdate.Invoke(new UpdateDownloadLabelCallback(UpdateLabel), new object[] { strName, size, bytes, rate, labelinfo });
                return;
            }
            UpdateLabel(strName, size, bytes, rate, labelinfo);
        }

        /// <summary>
        /// Unlike ShowException, this only replaces the label text; the form stays open and the
        /// transfer continues.
        /// </summary>
        private void InvokeHandleError(string msg)
        {
            if (InvokeRequired)
            {
                HandleErrorCallback handleerror = new HandleErrorCallback(HandleError);
                this.Invoke(handleerror, msg);
                return;
            }
            HandleError(msg);

        }
        public void HandleError(string msg)
        {
            lblUpdate.Text = msg;
        }

        /// <summary>
        /// Files that could not be put in place (read-only, or the overwrite failed) are shown
        /// with their details; the transfer goes on with the next file once the box is closed.
        /// </summary>
        private void InvokeShowContent(string msg, bool bErase)
        {
            if (InvokeRequired)
            {
                this.Invoke(new ShowContentCallback(ShowContent), msg, bErase);
                return;
            }
            ShowContent(msg, bErase);
        }

        private void ShowContent(string msg, bool bErase)
        {
            // Uses a warning icon and does not close the form, unlike ShowException.
            ErrorMessageBox.Show("IgssUpdateStarter", IGSS.Update.Core.Properties.Resources.TransferFailed, msg, MessageBoxIcon.Warning);
        }

        /// <summary>
        /// EndCheckDelegate is used here just as a parameterless delegate for running CloseApp on
        /// the UI thread.
        /// </summary>
        private void InvokeClose()
        {
            if (InvokeRequired)
            {
                this.Invoke(new EndCheckDelegate(CloseApp));
                return;
            }
            CloseApp();
        }

        private void CloseApp()
        {
            this.Close();
        }

        /// <summary>
        /// Goes through InvokeClose, so it works from whichever thread raises EndDelegate.
        /// </summary>
        public void DoneTransfer(bool bStatus)
        {
            if (bStatus == true)
            {
                InvokeClose();
            }

        }



        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblUpdate = new System.Windows.Forms.Label();
            this.progressUpdate = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lblUpdate
            // 
            this.lblUpdate.Location = new System.Drawing.Point(10, 9);
            this.lblUpdate.Name = "lblUpdate";
            this.lblUpdate.Size = new System.Drawing.Size(316, 27);
            this.lblUpdate.TabIndex = 0;
            this.lblUpdate.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progressUpdate
            // 
            this.progressUpdate.Location = new System.Drawing.Point(10, 46);
            this.progressUpdate.Name = "progressUpdate";
            this.progressUpdate.Size = new System.Drawing.Size(326, 27);
            this.progressUpdate.TabIndex = 1;
            // 
            // Form1
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(343, 97);
            this.Controls.Add(this.progressUpdate);
            this.Controls.Add(this.lblUpdate);
            this.Name = "Form1";
            this.Text = "Update in progress";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
