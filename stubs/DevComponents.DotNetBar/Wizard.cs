// Stand-in for the outside DevComponents DotNetBar library (commercial, no package served): the
// Wizard (pages with Back / Next / Finish / Cancel / Help, a page-changing event that can cancel or
// redirect, hidden pages skipped), NavigationPane, the docking site and manager, and the editors'
// DateTimeInput. Built on standard WinForms controls; written from the calls in 001, 010 and 011.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public delegate void WizardCancelPageChangeEventHandler(object sender, WizardCancelPageChangeEventArgs e);

    public class WizardCancelPageChangeEventArgs : EventArgs
    {
        public WizardCancelPageChangeEventArgs(WizardPage newPage, WizardPage oldPage) { NewPage = newPage; OldPage = oldPage; }
        public WizardPage NewPage;
        public readonly WizardPage OldPage;
        public bool Cancel;
    }

    public class WizardPageCollection : CollectionBase
    {
        private readonly Wizard m_owner;
        internal WizardPageCollection(Wizard owner) { m_owner = owner; }
        public WizardPage this[int index] { get { return (WizardPage)List[index]; } }
        public int Add(WizardPage p) { return List.Add(p); }
        public void AddRange(WizardPage[] pages) { foreach (WizardPage p in pages) List.Add(p); }
        public void Remove(WizardPage p) { if (List.Contains(p)) List.Remove(p); }
        public bool Contains(WizardPage p) { return List.Contains(p); }
        public int IndexOf(WizardPage p) { return List.IndexOf(p); }
        protected override void OnInsertComplete(int index, object value) { m_owner.PageAdded((WizardPage)value); }
        protected override void OnRemoveComplete(int index, object value) { m_owner.PageRemoved((WizardPage)value); }
    }

    /// <summary>One page of a Wizard.</summary>
    public class WizardPage : Panel
    {
        private bool m_visible = true;
        internal Wizard Owner;

        public WizardPage()
        {
            Style = new ElementStyle();
        }

        public event CancelEventHandler NextButtonClick;
        public event CancelEventHandler BackButtonClick;
        public event CancelEventHandler FinishButtonClick;
        public event CancelEventHandler CancelButtonClick;
        public event EventHandler HelpButtonClick;

        public ElementStyle Style { get; private set; }
        public Color CanvasColor { get; set; }
        public bool AntiAlias { get; set; }
        /// <summary>
        /// InteriorPage is only stored in this stub, which draws no header. In DotNetBar, an
        /// interior page shows the wizard's header band, and an exterior page such as a welcome or
        /// completion page does not.
        /// </summary>
        public bool InteriorPage { get; set; }
        private eWizardButtonState m_backButtonEnabled;
        public eWizardButtonState BackButtonEnabled { get { return m_backButtonEnabled; } set { m_backButtonEnabled = value; if (Owner != null) Owner.UpdateButtons(); } }

        /// <summary>Whether the page takes part in the wizard; hidden pages are skipped.</summary>
        public new bool Visible
        {
            get { return m_visible; }
            set { m_visible = value; if (Owner != null) Owner.UpdateButtons(); }
        }

        internal bool Shown { get { return base.Visible; } set { base.Visible = value; } }

        internal void OnNext(CancelEventArgs e) { if (NextButtonClick != null) NextButtonClick(this, e); }
        internal void OnBack(CancelEventArgs e) { if (BackButtonClick != null) BackButtonClick(this, e); }
        internal void OnFinish(CancelEventArgs e) { if (FinishButtonClick != null) FinishButtonClick(this, e); }
        internal void OnCancel(CancelEventArgs e) { if (CancelButtonClick != null) CancelButtonClick(this, e); }
        internal void OnHelp(EventArgs e) { if (HelpButtonClick != null) HelpButtonClick(this, e); }
    }

    /// <summary>A wizard: the selected page above a row of
    /// Back / Next / Finish / Cancel / Help buttons that move through the visible pages.</summary>
    public class Wizard : ContainerControl
    {
        private readonly Panel m_footer = new Panel();
        private readonly Button m_back = new Button(), m_next = new Button(), m_finish = new Button(), m_cancel = new Button(), m_help = new Button();
        private readonly Panel m_body = new Panel();
        private WizardPage m_selected;

        public Wizard()
        {
            WizardPages = new WizardPageCollection(this);
            HeaderStyle = new ElementStyle();
            FooterStyle = new ElementStyle();

            m_footer.Dock = DockStyle.Bottom;
            m_footer.Height = 46;
            m_back.Text = "< Back";
            m_next.Text = "Next >";
            m_finish.Text = "Finish";
            m_cancel.Text = "Cancel";
            m_help.Text = "Help";
            foreach (Button b in new[] { m_help, m_back, m_next, m_finish, m_cancel })
            {
                b.Size = new Size(75, 23);
                m_footer.Controls.Add(b);
            }
            m_footer.Layout += delegate
            {
                // Cancel at the right, then Finish, Next and Back; Help at the left
                int x = m_footer.ClientSize.Width - 8, y = (m_footer.Height - 23) / 2;
                foreach (Button b in new[] { m_cancel, m_finish, m_next, m_back })
                {
                    if (!b.Visible) continue;
                    x -= 75;
                    b.Location = new Point(x, y);
                    x -= b == m_next ? 0 : 6;
                }
                m_help.Location = new Point(8, y);
            };
            m_back.Click += delegate { GoBack(); };
            m_next.Click += delegate { GoNext(); };
            m_finish.Click += delegate { Finish(); };
            m_cancel.Click += delegate { DoCancel(); };
            m_help.Click += delegate { DoHelp(); };

            m_body.Dock = DockStyle.Fill;
            Controls.Add(m_body);
            Controls.Add(m_footer);
            HelpButtonVisible = true;
        }

        public event CancelEventHandler NextButtonClick;
        public event CancelEventHandler BackButtonClick;
        public event CancelEventHandler FinishButtonClick;
        public event CancelEventHandler CancelButtonClick;
        public event EventHandler HelpButtonClick;
        public event WizardCancelPageChangeEventHandler WizardPageChanging;

        public WizardPageCollection WizardPages { get; private set; }
        /// <summary>
        /// HeaderStyle, FooterStyle and HeaderImageSize are kept but never applied, since this stub
        /// paints no header and leaves the footer a plain panel. DotNetBar draws the wizard's
        /// header and footer with these styles.
        /// </summary>
        public ElementStyle HeaderStyle { get; private set; }
        public ElementStyle FooterStyle { get; private set; }
        public string LicenseKey { get; set; }
        public Size HeaderImageSize { get; set; }
        public int FinishButtonTabIndex { get { return m_finish.TabIndex; } set { m_finish.TabIndex = value; } }
        public bool HelpButtonVisible { get { return m_help.Visible; } set { m_help.Visible = value; } }

        public WizardPage SelectedPage
        {
            get { return m_selected; }
            set { if (value != m_selected) Show(value, false); }
        }

        internal void PageAdded(WizardPage p)
        {
            p.Owner = this;
            p.Shown = false;
            if (p.Parent != m_body) m_body.Controls.Add(p);
            if (m_selected == null && p.Visible) Show(p, false);
            else UpdateButtons();
        }

        internal void PageRemoved(WizardPage p)
        {
            if (p.Parent == m_body) m_body.Controls.Remove(p);
            if (m_selected == p)
            {
                m_selected = null;
                WizardPage n = Step(-1, 1);
                if (n != null) Show(n, false);
            }
            UpdateButtons();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            // pages added to the wizard go to its page area
            if (e.Control is WizardPage)
            {
                Controls.Remove(e.Control);
                if (!WizardPages.Contains((WizardPage)e.Control)) WizardPages.Add((WizardPage)e.Control);
                else if (e.Control.Parent != m_body) m_body.Controls.Add(e.Control);
            }
        }

        /// <summary>Removing a page's control removes the page.</summary>
        public new ControlCollection Controls { get { return new PageAwareControls(this); } }

        private ControlCollection BaseControls { get { return base.Controls; } }

        private class PageAwareControls : ControlCollection
        {
            private readonly Wizard m_w;
            public PageAwareControls(Wizard w) : base(w) { m_w = w; }
            public override void Add(Control value) { m_w.BaseControls.Add(value); }
            public override void Remove(Control value)
            {
                WizardPage p = value as WizardPage;
                if (p != null && m_w.WizardPages.Contains(p)) m_w.WizardPages.Remove(p);
                else m_w.BaseControls.Remove(value);
            }
            public override int Count { get { return m_w.BaseControls.Count; } }
            public override Control this[int index] { get { return m_w.BaseControls[index]; } }
            public override void Clear() { m_w.BaseControls.Clear(); }
            public override IEnumerator GetEnumerator() { return m_w.BaseControls.GetEnumerator(); }
            public override void SetChildIndex(Control child, int newIndex) { m_w.BaseControls.SetChildIndex(child, newIndex); }
            public override int GetChildIndex(Control child, bool throwException) { return m_w.BaseControls.GetChildIndex(child, throwException); }
        }

        /// <summary>The next (dir 1) or previous (dir -1) visible page from index, or null.</summary>
        private WizardPage Step(int from, int dir)
        {
            for (int i = from + dir; i >= 0 && i < WizardPages.Count; i += dir)
                if (WizardPages[i].Visible) return WizardPages[i];
            return null;
        }

        private bool Show(WizardPage page, bool byButton)
        {
            WizardPage old = m_selected;
            if (byButton)
            {
                WizardCancelPageChangeEventArgs c = new WizardCancelPageChangeEventArgs(page, old);
                if (WizardPageChanging != null) WizardPageChanging(this, c);
                if (c.Cancel || c.NewPage == null) return false;
                page = c.NewPage;
            }
            m_selected = page;
            foreach (WizardPage p in WizardPages) p.Shown = p == page;
            if (page != null)
            {
                page.Dock = DockStyle.Fill;
                page.BringToFront();
            }
            UpdateButtons();
            return true;
        }

        private static bool State(eWizardButtonState s, bool auto)
        {
            return s == eWizardButtonState.Auto ? auto : s == eWizardButtonState.True;
        }

        internal void UpdateButtons()
        {
            WizardPage p = m_selected;
            int i = p == null ? -1 : WizardPages.IndexOf(p);
            bool hasPrev = p != null && Step(i, -1) != null, hasNext = p != null && Step(i, 1) != null;
            m_back.Enabled = p != null && State(p.BackButtonEnabled, hasPrev);
            m_next.Enabled = hasNext;
            m_finish.Enabled = p != null && !hasNext;
        }

        private void GoNext()
        {
            WizardPage p = m_selected;
            if (p == null) return;
            CancelEventArgs e = new CancelEventArgs();
            p.OnNext(e);
            if (!e.Cancel && NextButtonClick != null) NextButtonClick(this, e);
            // a handler that cancels stays; one that chose another page has moved already
            if (e.Cancel || m_selected != p) return;
            WizardPage n = Step(WizardPages.IndexOf(p), 1);
            if (n != null) Show(n, true);
        }

        private void GoBack()
        {
            WizardPage p = m_selected;
            if (p == null) return;
            CancelEventArgs e = new CancelEventArgs();
            p.OnBack(e);
            if (!e.Cancel && BackButtonClick != null) BackButtonClick(this, e);
            if (e.Cancel || m_selected != p) return;
            WizardPage n = Step(WizardPages.IndexOf(p), -1);
            if (n != null) Show(n, true);
        }

        private void Finish()
        {
            CancelEventArgs e = new CancelEventArgs();
            if (m_selected != null) m_selected.OnFinish(e);
            if (!e.Cancel && FinishButtonClick != null) FinishButtonClick(this, e);
        }

        private void DoCancel()
        {
            CancelEventArgs e = new CancelEventArgs();
            if (m_selected != null) m_selected.OnCancel(e);
            if (!e.Cancel && CancelButtonClick != null) CancelButtonClick(this, e);
        }

        private void DoHelp()
        {
            if (m_selected != null) m_selected.OnHelp(EventArgs.Empty);
            if (HelpButtonClick != null) HelpButtonClick(this, EventArgs.Empty);
        }

    }

    // ---------------------------------------------------------------- navigation pane

    public class NavigationPanePanel : PanelEx
    {
        public BaseItem ParentItem { get; set; }
    }

    /// <summary>Buttons at the bottom choose which of the panels above them shows.</summary>
    public class NavigationPane : ContainerControl
    {
        private readonly RootItem m_root;
        private readonly ItemRows m_bar;

        public NavigationPane()
        {
            m_root = new RootItem(this) { CheckOnClick = true };
            m_bar = new ItemRows(m_root, true) { Dock = DockStyle.Bottom };
            m_root.HostControl = m_bar;
            TitlePanel = new PanelEx { Dock = DockStyle.Top, Height = 24 };
            Controls.Add(m_bar);
            Controls.Add(TitlePanel);
            m_root.SubItems.Changed += delegate { HookItems(); };
        }


        public SubItemsCollection Items { get { return m_root.SubItems; } }
        public PanelEx TitlePanel { get; private set; }
        /// <summary>
        /// The four Configure flags are only stored, and this stub shows no configure button or
        /// menu. In DotNetBar, they control which entries the pane's configure drop-down offers for
        /// adding, removing, showing or hiding items.
        /// </summary>
        public bool ConfigureAddRemoveVisible { get; set; }
        public bool ConfigureItemVisible { get; set; }
        public bool ConfigureNavOptionsVisible { get; set; }
        public bool ConfigureShowHideVisible { get; set; }
        public int ItemPaddingBottom { get; set; }
        public int ItemPaddingTop { get; set; }
        public int NavigationBarHeight { get; set; }
        public string LicenseKey { get; set; }

        private ButtonItem CheckedButton
        {
            get { foreach (BaseItem i in Items) if (i is ButtonItem && ((ButtonItem)i).Checked) return (ButtonItem)i; return null; }
        }

        private void HookItems()
        {
            foreach (BaseItem i in Items)
            {
                ButtonItem b = i as ButtonItem;
                if (b == null) continue;
                b.CheckedChanged -= ItemCheckedChanged;
                b.CheckedChanged += ItemCheckedChanged;
            }
            ShowChecked();
        }

        private void ItemCheckedChanged(object sender, EventArgs e)
        {
            if (((ButtonItem)sender).Checked) ShowChecked();
        }

        private void ShowChecked()
        {
            ButtonItem b = CheckedButton;
            if (b != null) TitlePanel.Text = b.Text;
            foreach (Control c in Controls)
            {
                NavigationPanePanel p = c as NavigationPanePanel;
                if (p != null) p.Visible = b != null && p.ParentItem == b;
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is NavigationPanePanel) { e.Control.BringToFront(); ShowChecked(); }
        }

        public void RecalcLayout() { m_bar.ItemsChanged(); PerformLayout(); }
    }

    // ---------------------------------------------------------------- docking

    public class DocumentDockContainer
    {
    }

    /// <summary>An edge of a form or user control where bars dock.</summary>
    public class DockSite : Panel
    {
        public DocumentDockContainer DocumentDockContainer { get; set; }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is Bar) e.Control.Dock = Dock == DockStyle.Left || Dock == DockStyle.Right ? DockStyle.Top : Dock;
        }
    }

    /// <summary>Keeps the dock sites of a form or user control and which shortcuts pass on to controls.</summary>
    public class DotNetBarManager : Component
    {
        public DotNetBarManager() { AutoDispatchShortcuts = new List<eShortcut>(); }
        public DotNetBarManager(IContainer container) : this() { container.Add(this); }

        /// <summary>
        /// The shortcut list is only kept here, and nothing in this stub reads it. DotNetBarManager
        /// in DotNetBar passes the listed shortcuts on to the focused control instead of handling
        /// them itself.
        /// </summary>
        public List<eShortcut> AutoDispatchShortcuts { get; private set; }
        public DockSite BottomDockSite { get; set; }
        public DockSite LeftDockSite { get; set; }
        public DockSite RightDockSite { get; set; }
        public DockSite TopDockSite { get; set; }
        public DockSite ToolbarBottomDockSite { get; set; }
        public DockSite ToolbarLeftDockSite { get; set; }
        public DockSite ToolbarRightDockSite { get; set; }
        public DockSite ToolbarTopDockSite { get; set; }
        public string DefinitionName { get; set; }
        public bool EnableFullSizeDock { get; set; }
        public string LicenseKey { get; set; }
        public Form ParentForm { get; set; }
        public UserControl ParentUserControl { get; set; }
        public eDotNetBarStyle Style { get; set; }
    }
}

namespace DevComponents.Editors
{
    /// <summary>Settings of one of an input's buttons.</summary>
    public class InputButtonSettings
    {
        public int DisplayPosition { get; set; }
        public Image Image { get; set; }
        public string Text { get; set; }
        public bool Visible { get; set; }
    }
}

namespace DevComponents.Editors.DateTimeAdv
{
    using DevComponents.DotNetBar;
    using DevComponents.Editors;

    /// <summary>Look and marked days of the drop-down calendar; kept as values.</summary>
    public class MonthCalendarItem
    {
        public MonthCalendarItem()
        {
            CommandsBackgroundStyle = new ElementStyle();
            NavigationBackgroundStyle = new ElementStyle();
        }
        public DateTime[] AnnuallyMarkedDates { get; set; }
        public DateTime[] MarkedDates { get; set; }
        public DateTime[] MonthlyMarkedDates { get; set; }
        public string Category { get; set; }
        public string Description { get; set; }
        public bool ClearButtonVisible { get; set; }
        public bool TodayButtonVisible { get; set; }
        public ElementStyle CommandsBackgroundStyle { get; private set; }
        public ElementStyle NavigationBackgroundStyle { get; private set; }
        public string[] DayNames { get; set; }
        public DateTime DisplayMonth { get; set; }
        public DayOfWeek FirstDayOfWeek { get; set; }
        public object Tag { get; set; }
        public string Text { get; set; }
        public string Tooltip { get; set; }
    }

    /// <summary>A date/time input: the standard DateTimePicker.</summary>
    public class DateTimeInput : DateTimePicker, ISupportInitialize
    {
        private eDateTimePickerFormat m_format = eDateTimePickerFormat.Long;

        public DateTimeInput()
        {
            BackgroundStyle = new ElementStyle();
            ButtonClear = new InputButtonSettings();
            ButtonCustom = new InputButtonSettings();
            ButtonCustom2 = new InputButtonSettings();
            ButtonDropDown = new InputButtonSettings();
            MonthCalendar = new MonthCalendarItem();
        }

        /// <summary>
        /// AllowEmptyState is only stored, because the underlying DateTimePicker always holds a
        /// date. DotNetBar's DateTimeInput, when this is set, lets the value be empty and shows a
        /// blank input.
        /// </summary>
        public bool AllowEmptyState { get; set; }
        public ElementStyle BackgroundStyle { get; private set; }
        public InputButtonSettings ButtonClear { get; private set; }
        public InputButtonSettings ButtonCustom { get; private set; }
        public InputButtonSettings ButtonCustom2 { get; private set; }
        public InputButtonSettings ButtonDropDown { get; private set; }
        public MonthCalendarItem MonthCalendar { get; private set; }

        public new eDateTimePickerFormat Format
        {
            get { return m_format; }
            set
            {
                m_format = value;
                base.Format = value == eDateTimePickerFormat.Short ? DateTimePickerFormat.Short
                    : value == eDateTimePickerFormat.Time ? DateTimePickerFormat.Time
                    : value == eDateTimePickerFormat.Custom ? DateTimePickerFormat.Custom : DateTimePickerFormat.Long;
            }
        }

        /// <summary>
        /// BeginInit and EndInit do nothing in this stub, so property changes made during designer
        /// initialisation take effect at once rather than being deferred.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { }
    }
}
