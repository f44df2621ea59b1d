/*
 * Modal picker around CtrlObjectBrowser. OK starts disabled and is enabled only while the browser
 * reports a selection index of 0 or more. Both the OK button and the browser's item-selected
 * callback go through pick, which stores the item in selection and closes the dialog with OK.
 * Cancel closes without touching selection, so it stays null.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using AuditTrailLib;

namespace AuditTrail
{
    /// <summary>
    /// Dialog hosting the object browser; OK or a double-click picks the selected object.
    /// </summary>
    public class ObjBrowseDlg : Form
    {
        private CtrlObjectBrowser m_browser;
        private Button m_ok;

        /// <summary>
        /// The object picked, set when the dialog closes with OK.
        /// </summary>
        public BrowseItem selection;

        public ObjBrowseDlg(Config conf, dbglog dbg, BROWSEPANE panes)
        {
            Text = Properties.Resources.IDS_BRHEAD_OBJECT;
            ClientSize = new Size(520, 440);
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            ShowInTaskbar = false;

            m_browser = new CtrlObjectBrowser();
            m_browser.SetBounds(0, 0, 520, 400);
            m_browser.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

            m_ok = new Button();
            m_ok.Text = "OK";
            m_ok.Enabled = false;
            m_ok.SetBounds(354, 408, 75, 24);
            m_ok.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            // If the browser returns no item, pick ignores it and the dialog stays open.
            m_ok.Click += delegate { pick(m_browser.selectedItem()); };

            Button cancel = new Button();
            cancel.Text = "Cancel";
            cancel.DialogResult = DialogResult.Cancel;
            cancel.SetBounds(436, 408, 75, 24);
            cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;

            Controls.AddRange(new Control[] { m_browser, m_ok, cancel });
            CancelButton = cancel;

            m_browser.initialize(conf, dbg, panes);
            m_browser.onItemSelected = pick;
            m_browser.onSelectionChanged = delegate(int index) { m_ok.Enabled = index >= 0; };
        }

        /// <summary>
        /// Reads the browser's current source, so it reflects the tab active when the dialog
        /// closed.
        /// </summary>
        public DATASOURCE dataSource
        {
            get { return m_browser.dataSource; }
        }

        private void pick(BrowseItem item)
        {
            if (item != null)
            {
                selection = item;
                // Setting DialogResult on a form shown with ShowDialog closes it.
                DialogResult = DialogResult.OK;
            }
        }
    }
}
