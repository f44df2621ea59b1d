// Stand-in for the outside DevComponents DotNetBar library (commercial, no package served): forms,
// the ribbon (RibbonControl with its tabs and panels, RibbonBar), Bar, SuperTooltip, MessageBoxEx and
// the colour-scheme calls. Hosts lay their items out on standard ToolStrips; schemes and styles are
// kept as values only. Written from the calls in 001, 002, 004, 010 and 011.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevComponents.DotNetBar.Rendering;

namespace DevComponents.DotNetBar
{
    /// <summary>A form; the Shortcuts of the items on its bars click those items.</summary>
    public class Office2007Form : Form
    {
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            BaseItem item = FindShortcut(this, keyData);
            if (item != null)
            {
                if (item is CheckBoxItem) ((CheckBoxItem)item).Checked = !((CheckBoxItem)item).Checked;
                item.RaiseClick();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private static BaseItem FindShortcut(Control c, Keys keys)
        {
            IEnumerable roots = c is RibbonControl ? ((RibbonControl)c).Roots : c is RibbonBar ? ((RibbonBar)c).Items
                : c is Bar ? ((Bar)c).Items : c is NavigationPane ? (IEnumerable)((NavigationPane)c).Items : null;
            BaseItem found = roots == null ? null : Find(roots, keys);
            if (found != null) return found;
            foreach (Control ch in c.Controls)
            {
                found = FindShortcut(ch, keys);
                if (found != null) return found;
            }
            return null;
        }

        private static BaseItem Find(IEnumerable items, Keys keys)
        {
            foreach (BaseItem i in items)
            {
                if (!i.Visible || !i.Enabled) continue;
                foreach (eShortcut s in i.Shortcuts) if (ToKeys(s) == keys) return i;
                BaseItem f = Find(i.SubItems, keys);
                if (f != null) return f;
            }
            return null;
        }

        /// <summary>The keys of a shortcut named like CtrlShiftS, F5, Del or Ins.</summary>
        private static Keys ToKeys(eShortcut s)
        {
            string n = s.ToString();
            Keys k = Keys.None;
            foreach (KeyValuePair<string, Keys> m in new[] { new KeyValuePair<string, Keys>("Ctrl", Keys.Control),
                new KeyValuePair<string, Keys>("Shift", Keys.Shift), new KeyValuePair<string, Keys>("Alt", Keys.Alt) })
                if (n.StartsWith(m.Key) && n.Length > m.Key.Length) { k |= m.Value; n = n.Substring(m.Key.Length); }
            if (n == "Del") return k | Keys.Delete;
            if (n == "Ins") return k | Keys.Insert;
            if (n == "None") return Keys.None;
            return k | (Keys)Enum.Parse(typeof(Keys), n);
        }
    }

    public class Office2007RibbonForm : Office2007Form
    {
    }

    /// <summary>A hidden item whose sub-items a control shows.</summary>
    internal class RootItem : BaseItem
    {
        public RootItem(Control host) { HostControl = host; }
        /// <summary>Clicking a button among these items checks it (navigation buttons).</summary>
        public bool CheckOnClick;
    }

    /// <summary>Several item lists shown one after the other.</summary>
    internal class ChainedItems : IEnumerable
    {
        private readonly IEnumerable[] m_lists;
        public ChainedItems(params IEnumerable[] lists) { m_lists = lists; }
        public IEnumerator GetEnumerator()
        {
            foreach (IEnumerable l in m_lists) foreach (object o in l) yield return o;
        }
    }

    /// <summary>A bar of items: a ToolStrip showing Items, and its title under them.</summary>
    public class RibbonBar : ContainerControl
    {
        internal readonly ItemToolStrip m_strip;
        private readonly RootItem m_root;
        private readonly Label m_title = new Label();

        public RibbonBar()
        {
            m_root = new RootItem(this);
            m_strip = new ItemToolStrip(m_root.SubItems) { Dock = DockStyle.Fill, AutoSize = false, LayoutStyle = ToolStripLayoutStyle.Flow };
            m_root.HostControl = m_strip;
            m_title.Dock = DockStyle.Bottom;
            m_title.Height = 16;
            m_title.TextAlign = ContentAlignment.MiddleCenter;
            // The title's mouse-down is relayed as DialogLauncherMouseDown wherever it lands on
            // the title, and whether or not DialogLauncherVisible is set. DotNetBar raises this
            // event only from the small dialog-launcher button in the corner of a bar's title, and
            // only when that button is shown.
            m_title.MouseDown += delegate(object s, MouseEventArgs e) { if (DialogLauncherMouseDown != null) DialogLauncherMouseDown(this, e); };
            Controls.Add(m_strip);
            Controls.Add(m_title);
            // Like the real bar it takes the width its items need: the strip would cut an item wider
            // than the bar's designed size (the dashboard's 200-pixel list in a 140-pixel bar).
            m_strip.Layout += delegate
            {
                int w = 0;
                foreach (ToolStripItem i in m_strip.Items) if (i.Available) w = Math.Max(w, i.Width + i.Margin.Horizontal);
                w += m_strip.Padding.Horizontal + Width - m_strip.Width;
                if (Width < w) Width = w;
            };
            BackgroundStyle = new ElementStyle();
            TitleStyle = new ElementStyle();
        }

        public event MouseEventHandler DialogLauncherMouseDown;

        protected override Size DefaultSize { get { return new Size(200, 90); } }

        public SubItemsCollection Items { get { return m_root.SubItems; } }
        public string LicenseKey { get; set; }
        public bool AutoOverflowEnabled { get; set; }
        public bool DialogLauncherVisible { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public ElementStyle BackgroundStyle { get; private set; }
        public ElementStyle TitleStyle { get; private set; }
        public eOrientation LayoutOrientation { get; set; }
        public int ItemSpacing { get; set; }

        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; m_title.Text = value; }
        }

        public void RecalcLayout()
        {
            m_strip.ItemsChanged();
            m_strip.Build();
            PerformLayout();
        }
    }

    /// <summary>A bar of items (tool bar or status bar).</summary>
    public class Bar : ContainerControl, ISupportInitialize
    {
        private readonly ItemToolStrip m_strip;
        private readonly RootItem m_root;

        public Bar() : this("") { }

        public Bar(string text)
        {
            Text = text;
            m_root = new RootItem(this);
            m_strip = new ItemToolStrip(m_root.SubItems) { Dock = DockStyle.Fill, AutoSize = false };
            m_root.HostControl = m_strip;
            Controls.Add(m_strip);
            BackgroundStyle = new ElementStyle();
            ColorScheme = new ColorScheme();
        }


        protected override Size DefaultSize { get { return new Size(200, 25); } }

        public SubItemsCollection Items { get { return m_root.SubItems; } }
        public string LicenseKey { get; set; }
        public bool AntiAlias { get; set; }
        public eBarType BarType { get; set; }
        public eGrabHandleStyle GrabHandleStyle { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public bool Stretch { get; set; }
        public bool CanCustomize { get; set; }
        public int ItemSpacing { get; set; }
        public bool PaddingBottom { get; set; }
        public bool SingleLineColor { get; set; }
        public ElementStyle BackgroundStyle { get; private set; }
        public ColorScheme ColorScheme { get; private set; }

        public void BeginInit() { }
        public void EndInit() { }

        public void RecalcLayout()
        {
            m_strip.ItemsChanged();
            m_strip.Build();
        }
    }

    public class RibbonPanel : PanelEx
    {
        internal RibbonTabItem TabItem;

        // The real ribbon folds a group that does not fit; here the panel scrolls sideways to it.
        public RibbonPanel() { AutoScroll = true; }

        protected override void OnLayout(LayoutEventArgs e)
        {
            int w = 0;
            foreach (Control c in Controls)
                if (c.Visible) w = c.Dock == DockStyle.Left ? w + c.Width : Math.Max(w, c.Right - AutoScrollPosition.X);
            if (AutoScrollMinSize.Width != w) { AutoScrollMinSize = new Size(w, 0); if (Parent != null) Parent.PerformLayout(); }
            base.OnLayout(e);
        }

        // Mono puts the scroll bar back to its start when the panel shows again, not the groups:
        // a hidden tab's groups go back to their start too
        protected override void OnVisibleChanged(EventArgs e)
        {
            if (!Visible) AutoScrollPosition = Point.Empty;
            base.OnVisibleChanged(e);
        }
    }

    public class RibbonTabItem : ButtonItem
    {
        private RibbonPanel m_panel;

        public RibbonPanel Panel
        {
            get { return m_panel; }
            set { m_panel = value; if (value != null) value.TabItem = this; }
        }


        public new eRibbonTabColor ColorTable { get; set; }

        public void Select()
        {
            RibbonControl rc = Ribbon;
            if (rc != null) rc.SelectedRibbonTabItem = this;
            else Checked = true;
        }

        internal RibbonControl Ribbon
        {
            get
            {
                for (BaseItem i = this; i != null; i = i.Parent)
                    if (i is RootItem && i.HostControl != null && i.HostControl.Parent is RibbonControl) return (RibbonControl)i.HostControl.Parent;
                return null;
            }
        }

        internal override void OnStripClick()
        {
            Select();
            OnClick(EventArgs.Empty);
        }

        protected override bool StripMatches(ToolStripItem s, bool inMenu) { return s is ToolStripButton; }
        protected override ToolStripItem CreateStripItem(bool inMenu) { return new ToolStripButton(); }
    }

    /// <summary>The ribbon: a strip with the start button, quick-access items, the tabs and other items;
    /// under it the panel of the selected tab.</summary>
    public class RibbonControl : ContainerControl
    {
        private readonly ItemToolStrip m_strip;
        private readonly RootItem m_root, m_qat;
        private RibbonTabItem m_selected;
        private readonly List<string> m_layoutPending = new List<string>();
        private int m_scrollRoom;

        public RibbonControl()
        {
            m_root = new RootItem(this);
            m_qat = new RootItem(this);
            m_strip = new ItemToolStrip(new ChainedItems(m_qat.SubItems, m_root.SubItems)) { Dock = DockStyle.Top };
            m_root.HostControl = m_strip;
            m_qat.HostControl = m_strip;
            Controls.Add(m_strip);
            m_root.SubItems.Changed += delegate { SelectFirstIfNone(); };
            m_qat.SubItems.Changed += delegate { if (Created) QatLayoutChanged = true; };
            SystemText = new RibbonLocalization();
        }

        public event EventHandler SelectedRibbonTabChanged;

        protected override Size DefaultSize { get { return new Size(200, 150); } }

        public SubItemsCollection Items { get { return m_root.SubItems; } }
        public SubItemsCollection QuickToolbarItems { get { return m_qat.SubItems; } }
        internal IEnumerable Roots { get { return new ChainedItems(m_qat.SubItems, m_root.SubItems); } }
        public eOffice2007ColorScheme Office2007ColorTable { get; set; }
        public bool CaptionVisible { get; set; }
        public Font KeyTipsFont { get; set; }
        public bool MdiSystemItemVisible { get; set; }
        public int TabGroupHeight { get; set; }
        public bool TabGroupsVisible { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public bool CanCustomize { get; set; }
        public bool QatPositionedBelowRibbon { get; set; }
        /// <summary>Whether the quick-access toolbar changed since the ribbon was shown.</summary>
        public bool QatLayoutChanged { get; set; }
        public string LicenseKey { get; set; }
        public ElementStyle BackgroundStyle { get; } = new ElementStyle();
        public RibbonLocalization SystemText { get; private set; }

        /// <summary>The quick-access toolbar's layout as text: the names of its items.</summary>
        public string QatLayout
        {
            get
            {
                List<string> n = new List<string>();
                foreach (BaseItem i in m_qat.SubItems) if (!(i is QatCustomizeItem)) n.Add(i.Name);
                return string.Join(",", n.ToArray());
            }
            set
            {
                if (string.IsNullOrEmpty(value)) return;
                List<BaseItem> keep = new List<BaseItem>();
                foreach (string name in value.Split(','))
                {
                    BaseItem i = FindItem(name);
                    if (i != null && !keep.Contains(i)) keep.Add(i);
                }
                if (keep.Count == 0) return;
                BaseItem cust = null;
                foreach (BaseItem i in m_qat.SubItems) if (i is QatCustomizeItem) cust = i;
                m_qat.SubItems.Clear();
                foreach (BaseItem i in keep) m_qat.SubItems.Add(i);
                if (cust != null) m_qat.SubItems.Add(cust);
            }
        }

        private BaseItem FindItem(string name)
        {
            foreach (BaseItem i in m_qat.SubItems) if (i.Name == name) return i;
            BaseItem found = Find(m_root.SubItems, name);
            // the items of the ribbon bars on the tabs' panels
            foreach (Control p in Controls)
                foreach (Control b in p.Controls)
                    if (found == null && b is RibbonBar) found = Find(((RibbonBar)b).Items, name);
            return found;
        }

        private static BaseItem Find(SubItemsCollection items, string name)
        {
            foreach (BaseItem i in items)
            {
                if (i.Name == name) return i;
                BaseItem f = Find(i.SubItems, name);
                if (f != null) return f;
            }
            return null;
        }

        public RibbonTabItem SelectedRibbonTabItem
        {
            get { return m_selected; }
            set
            {
                if (value == m_selected) return;
                m_selected = value;
                foreach (BaseItem i in m_root.SubItems)
                {
                    RibbonTabItem t = i as RibbonTabItem;
                    if (t == null) continue;
                    t.Checked = t == value;
                    if (t.Panel != null) t.Panel.Visible = t == value;
                }
                if (value != null && value.Panel != null) value.Panel.BringToFront();
                if (SelectedRibbonTabChanged != null) SelectedRibbonTabChanged(this, EventArgs.Empty);
            }
        }

        private void SelectFirstIfNone()
        {
            if (m_selected != null && m_root.SubItems.Contains(m_selected) && m_selected.Visible) return;
            foreach (BaseItem i in m_root.SubItems)
                if (i is RibbonTabItem && i.Visible) { SelectedRibbonTabItem = (RibbonTabItem)i; return; }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is RibbonPanel)
            {
                e.Control.Dock = DockStyle.Fill;
                e.Control.Visible = ((RibbonPanel)e.Control).TabItem != null && ((RibbonPanel)e.Control).TabItem == m_selected;
                m_strip.SendToBack();
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            RibbonTabItem sel = null;
            foreach (BaseItem i in m_root.SubItems)
                if (i is RibbonTabItem && ((RibbonTabItem)i).Checked && i.Visible) sel = (RibbonTabItem)i;
            if (sel != null && sel != m_selected) { m_selected = null; SelectedRibbonTabItem = sel; }
            else if (m_selected == null) SelectFirstIfNone();
            else foreach (BaseItem i in m_root.SubItems)
                    if (i is RibbonTabItem && ((RibbonTabItem)i).Panel != null) ((RibbonTabItem)i).Panel.Visible = i == m_selected;
        }

        // The selected tab's scroll bar goes below its groups: the ribbon grows by the bar's height.
        protected override void OnLayout(LayoutEventArgs e)
        {
            RibbonPanel p = m_selected != null ? m_selected.Panel : null;
            int room = p != null && p.AutoScrollMinSize.Width > Width ? SystemInformation.HorizontalScrollBarHeight : 0;
            if (room != m_scrollRoom && IsHandleCreated)
            {
                int grow = room - m_scrollRoom;
                m_scrollRoom = room;
                BeginInvoke((MethodInvoker)delegate { Height += grow; });
            }
            base.OnLayout(e);
        }

        public void RecalcLayout()
        {
            SelectFirstIfNone();
            m_strip.ItemsChanged();
            m_strip.Build();
            PerformLayout();
        }
    }

    /// <summary>Texts the ribbon shows in its own menus.</summary>
    public class RibbonLocalization
    {
        /// <summary>
        /// This stub builds no quick-access customize menu, customize dialog or minimize command,
        /// so these texts are only stored. DotNetBar's ribbon shows them in those menus and in that
        /// dialog.
        /// </summary>
        public string QatAddItemText { get; set; }
        public string QatCustomizeText { get; set; }
        public string QatDialogAddButton { get; set; }
        public string QatDialogCancelButton { get; set; }
        public string QatDialogCaption { get; set; }
        public string QatDialogCategoriesLabel { get; set; }
        public string QatDialogOkButton { get; set; }
        public string QatDialogPlacementCheckbox { get; set; }
        public string QatDialogRemoveButton { get; set; }
        public string QatPlaceAboveRibbonText { get; set; }
        public string QatPlaceBelowRibbonText { get; set; }
        public string QatRemoveItemText { get; set; }
        public string MinimizeRibbonText { get; set; }
        public string MaximizeRibbonText { get; set; }
    }

    /// <summary>Rich tooltips, shown through a standard ToolTip on controls and as item tooltips.</summary>
    [ProvideProperty("SuperTooltip", typeof(object))]
    public class SuperTooltip : Component
    {
        private readonly ToolTip m_tip = new ToolTip();
        private readonly Dictionary<object, SuperTooltipInfo> m_infos = new Dictionary<object, SuperTooltipInfo>();

        public SuperTooltip()
        {
            m_tip.Popup += delegate(object sender, PopupEventArgs e)
            {
                // the tip of a control is filled just before it shows
                SuperTooltipInfo info = e.AssociatedControl == null ? null : GetSuperTooltip(e.AssociatedControl);
                if (info == null) return;
                SuperTooltipEventArgs a = new SuperTooltipEventArgs(e.AssociatedControl, info);
                if (BeforeTooltipDisplay != null) BeforeTooltipDisplay(this, a);
                if (a.Cancel) { e.Cancel = true; return; }
                // The header becomes the standard ToolTip title, and the footer is appended to the
                // body after a line break. DotNetBar's SuperTooltip draws header, body and footer
                // as separate areas of its own tooltip window, with their images.
                m_tip.ToolTipTitle = info.HeaderText ?? "";
                string body = info.BodyText + (string.IsNullOrEmpty(info.FooterText) ? "" : Environment.NewLine + info.FooterText);
                if (m_tip.GetToolTip(e.AssociatedControl) != body) m_tip.SetToolTip(e.AssociatedControl, body);
            };
        }

        public SuperTooltip(IContainer container) : this() { container.Add(this); }

        public event SuperTooltipEventHandler BeforeTooltipDisplay;

        public string LicenseKey { get; set; }
        public Size MinimumTooltipSize { get; set; }
        public Font DefaultFont { get; set; }
        public bool AntiAlias { get; set; }

        internal SuperTooltipInfo GetSuperTooltip(object item)
        {
            SuperTooltipInfo i;
            return m_infos.TryGetValue(item, out i) ? i : null;
        }

        public void SetSuperTooltip(object item, SuperTooltipInfo info)
        {
            if (info == null) m_infos.Remove(item); else m_infos[item] = info;
            string text = info == null ? "" : info.Text;
            Control c = item as Control;
            if (c != null)
            {
                m_tip.SetToolTip(c, text);
                m_tip.ToolTipTitle = "";
                return;
            }
            BaseItem b = item as BaseItem;
            if (b != null)
            {
                b.Tooltip = text;
                b.TooltipShowing -= ItemTooltipShowing;
                if (info != null) b.TooltipShowing += ItemTooltipShowing;
            }
        }

        // the tip of an item is filled when the mouse comes over it
        private void ItemTooltipShowing(object sender, EventArgs e)
        {
            BaseItem b = (BaseItem)sender;
            SuperTooltipInfo info = GetSuperTooltip(b);
            if (info == null) return;
            SuperTooltipEventArgs a = new SuperTooltipEventArgs(b, info);
            if (BeforeTooltipDisplay != null) BeforeTooltipDisplay(this, a);
            b.Tooltip = a.Cancel ? "" : info.Text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) m_tip.Dispose();
            base.Dispose(disposing);
        }
    }

    public delegate void SuperTooltipEventHandler(object sender, SuperTooltipEventArgs e);

    public class SuperTooltipEventArgs : EventArgs
    {
        public SuperTooltipEventArgs(object source, SuperTooltipInfo info) { Source = source; TooltipInfo = info; }
        public readonly object Source;
        public SuperTooltipInfo TooltipInfo;
        public bool Cancel;
    }

    public class SuperTooltipInfo
    {
        public SuperTooltipInfo() { }

        /// <summary>
        /// The bodyImage and footerImage arguments are dropped in this stub. DotNetBar's
        /// SuperTooltipInfo keeps them as BodyImage and FooterImage and shows them in the tip.
        /// </summary>
        public SuperTooltipInfo(string headerText, string footerText, string bodyText, Image bodyImage, Image footerImage, eTooltipColor color)
        {
            HeaderText = headerText; FooterText = footerText; BodyText = bodyText;
            Color = color;
        }

        /// <summary>
        /// The headerVisible, footerVisible and customSize arguments are ignored in this stub, so a
        /// hidden header or footer still appears in the text and no size is set. DotNetBar keeps
        /// them as HeaderVisible, FooterVisible and CustomSize.
        /// </summary>
        public SuperTooltipInfo(string headerText, string footerText, string bodyText, Image bodyImage, Image footerImage, eTooltipColor color, bool headerVisible, bool footerVisible, Size customSize)
            : this(headerText, footerText, bodyText, bodyImage, footerImage, color) { }

        public string HeaderText { get; set; }
        public string FooterText { get; set; }
        public string BodyText { get; set; }
        public eTooltipColor Color { get; set; }

        internal string Text
        {
            get
            {
                List<string> p = new List<string>();
                foreach (string s in new[] { HeaderText, BodyText, FooterText }) if (!string.IsNullOrEmpty(s)) p.Add(s);
                return string.Join(Environment.NewLine, p.ToArray());
            }
        }
    }

    /// <summary>A message box: the standard one.</summary>
    public static class MessageBoxEx
    {
        public static DialogResult Show(string text) { return MessageBox.Show(text); }
        public static DialogResult Show(string text, string caption) { return MessageBox.Show(text, caption); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(text, caption, buttons); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(text, caption, buttons, icon); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) { return MessageBox.Show(text, caption, buttons, icon, defaultButton); }
        public static DialogResult Show(IWin32Window owner, string text) { return MessageBox.Show(owner, text); }
        public static DialogResult Show(IWin32Window owner, string text, string caption) { return MessageBox.Show(owner, text, caption); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(owner, text, caption, buttons); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(owner, text, caption, buttons, icon); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) { return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton); }
    }

    /// <summary>Keeps the colour scheme chosen for a form; the standard look stays.</summary>
    public static partial class RibbonPredefinedColorSchemes
    {
        public static void ChangeOffice2007ColorTable(Control form, eOffice2007ColorScheme scheme)
        {
            // Only the first RibbonControl found in a depth-first search of the form records the
            // scheme. A form without a ribbon keeps nothing, and nothing is redrawn. DotNetBar's
            // call switches the Office 2007 colours that the form's DotNetBar controls are drawn
            // with.
            RibbonControl rc = FindRibbon(form);
            if (rc != null) rc.Office2007ColorTable = scheme;
        }

        private static RibbonControl FindRibbon(Control c)
        {
            if (c == null) return null;
            if (c is RibbonControl) return (RibbonControl)c;
            foreach (Control ch in c.Controls)
            {
                RibbonControl r = FindRibbon(ch);
                if (r != null) return r;
            }
            return null;
        }
    }

    public static partial class RibbonPredefinedColorSchemes
    {
        // The application menu's containers get the look of their role, kept as the style class.
        public static void SetupFileMenuContainer(ItemContainer c) { c.BackgroundStyle.Class = "RibbonFileMenuContainer"; }
        public static void SetupMenuBottomContainer(ItemContainer c) { c.BackgroundStyle.Class = "RibbonFileMenuBottomContainer"; }
        public static void SetupTwoColumnMenuContainer(ItemContainer c) { c.BackgroundStyle.Class = "RibbonFileMenuTwoColumnContainer"; }
        public static void SetupMenuColumnOneContainer(ItemContainer c) { c.BackgroundStyle.Class = "RibbonFileMenuColumnOneContainer"; }
        public static void SetupMenuColumnTwoContainer(ItemContainer c) { c.BackgroundStyle.Class = "RibbonFileMenuColumnTwoContainer"; }
    }

    public static class GlobalManager
    {
        private static BaseRenderer s_renderer = new Office2007Renderer();
        public static BaseRenderer Renderer { get { return s_renderer; } set { s_renderer = value; } }
    }
}

namespace DevComponents.DotNetBar.Rendering
{
    public enum eOffice2007ColorScheme { Blue, Black, Silver, VistaGlass }

    public class BaseRenderer { }

    public class Office2007Renderer : BaseRenderer
    {
    }
}
