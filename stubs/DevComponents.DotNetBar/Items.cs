// Stand-in for the outside DevComponents DotNetBar library (commercial, no package served): the item
// model. BaseItem and its kinds (ButtonItem, CheckBoxItem, LabelItem, ComboBoxItem, TextBoxItem,
// ControlContainerItem, ProgressBarItem, ColorPickerDropDown, ItemContainer...) keep their values and
// show through standard ToolStrip items that their hosts (RibbonBar, Bar, RibbonControl) lay out;
// Click, CheckedChanged, SelectedIndexChanged and TextChanged come from the real ToolStrip items.
// Written from the calls in 001, 002, 004, 010 and 011; appearance values are kept, not drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class SubItemsCollection : CollectionBase
    {
        private readonly BaseItem m_owner;
        internal event EventHandler Changed;

        public SubItemsCollection(BaseItem owner) { m_owner = owner; }

        public BaseItem this[int index] { get { return (BaseItem)List[index]; } }
        public BaseItem this[string name]
        {
            get { foreach (BaseItem i in List) if (i.Name == name) return i; return null; }
        }
        public int Add(BaseItem item) { return List.Add(item); }
        public void AddRange(BaseItem[] items) { foreach (BaseItem i in items) List.Add(i); }
        public void Insert(int index, BaseItem item) { List.Insert(index, item); }
        public void Remove(BaseItem item) { List.Remove(item); }
        public bool Contains(BaseItem item) { return List.Contains(item); }
        public bool Contains(string name) { return this[name] != null; }
        public int IndexOf(BaseItem item) { return List.IndexOf(item); }

        protected override void OnInsertComplete(int index, object value)
        {
            ((BaseItem)value).Parent = m_owner;
            OnChanged();
        }
        protected override void OnRemoveComplete(int index, object value)
        {
            if (((BaseItem)value).Parent == m_owner) ((BaseItem)value).Parent = null;
            OnChanged();
        }
        protected override void OnClearComplete() { OnChanged(); }
        private void OnChanged()
        {
            if (Changed != null) Changed(this, EventArgs.Empty);
            if (m_owner != null) m_owner.StructureChanged();
        }
    }

    public class ShortcutsCollection : CollectionBase
    {
        public int Add(eShortcut s) { return List.Add(s); }
        public eShortcut this[int index] { get { return (eShortcut)List[index]; } }
    }

    [ToolboxItem(false), DesignTimeVisible(false)]
    public class BaseItem : Component
    {
        private string m_text = "";
        private bool m_visible = true, m_enabled = true, m_beginGroup;
        private string m_tooltip = "";
        internal ToolStripItem m_strip;
        internal bool m_stripInMenu;
        internal BaseItem Parent;
        internal Control HostControl;

        public BaseItem()
        {
            SubItems = new SubItemsCollection(this);
            Shortcuts = new ShortcutsCollection();
        }

        public event EventHandler Click;
        public event EventHandler TextChanged;
        internal event EventHandler TooltipShowing;

        public override string ToString() { return m_text; }

        public string Name { get; set; }
        public object Tag { get; set; }
        public SubItemsCollection SubItems { get; private set; }
        public ShortcutsCollection Shortcuts { get; private set; }
        public string Category { get; set; }
        public bool Stretch { get; set; }
        public eItemAlignment ItemAlignment { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public eMenuVisibility MenuVisibility { get; set; }
        public bool CanCustomize { get; set; }
        public bool RecentlyUsed { get; set; }
        public bool ShowSubItems { get; set; }
        public string KeyTips { get; set; }
        public AccessibleRole AccessibleRole { get; set; }

        public BaseItem ParentItem { get { return Parent; } }

        public virtual string Text
        {
            get { return m_text; }
            set
            {
                m_text = value ?? "";
                Update();
                if (TextChanged != null) TextChanged(this, EventArgs.Empty);
            }
        }

        public bool Visible
        {
            get { return m_visible; }
            set { m_visible = value; StructureChanged(); }
        }

        public bool Enabled
        {
            get { return m_enabled; }
            set { m_enabled = value; Update(); }
        }

        public bool BeginGroup
        {
            get { return m_beginGroup; }
            set { m_beginGroup = value; StructureChanged(); }
        }

        public string Tooltip
        {
            get { return m_tooltip; }
            set { m_tooltip = value ?? ""; Update(); }
        }

        /// <summary>The control that shows this item, or its host.</summary>
        public Control ContainerControl
        {
            get
            {
                for (BaseItem i = this; i != null; i = i.Parent) if (i.HostControl != null) return i.HostControl;
                return null;
            }
        }

        public virtual void RaiseClick()
        {
            OnClick(EventArgs.Empty);
        }

        protected virtual void OnClick(EventArgs e)
        {
            if (Click != null) Click(this, e);
        }

        public void Refresh() { Update(); }

        /// <summary>Lays the item out again after its content changed.</summary>
        public void RecalcSize() { StructureChanged(); }

        /// <summary>A change of sub-items or visibility: the host lays its items out again.</summary>
        internal void StructureChanged()
        {
            if (m_strip != null) m_strip.Visible = m_visible;
            for (BaseItem i = this; i != null; i = i.Parent)
            {
                IItemHost h = i.HostControl as IItemHost;
                if (h != null) { h.ItemsChanged(); return; }
            }
            if (m_strip != null && m_strip.Owner is IItemHost) ((IItemHost)m_strip.Owner).ItemsChanged();
        }

        /// <summary>Copies this item's values onto its ToolStrip item, if it is shown.</summary>
        protected void Update()
        {
            if (m_strip != null) Apply(m_strip);
        }

        protected virtual void Apply(ToolStripItem s)
        {
            if (!(s is ToolStripControlHost)) s.Text = m_text;
            s.Enabled = m_enabled;
            s.ToolTipText = m_tooltip;
            s.Name = Name;
            s.Available = m_visible;
            s.Alignment = ItemAlignment == eItemAlignment.Far ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
        }

        /// <summary>Builds the ToolStrip item that shows this item; inMenu when it sits in a drop-down.</summary>
        protected virtual ToolStripItem CreateStripItem(bool inMenu)
        {
            ToolStripButton b = new ToolStripButton();
            return b;
        }

        protected virtual bool StripMatches(ToolStripItem s, bool inMenu) { return m_stripInMenu == inMenu; }

        internal ToolStripItem GetStripItem(bool inMenu)
        {
            if (m_strip == null || !StripMatches(m_strip, inMenu))
            {
                if (m_strip != null && m_strip.Owner != null) m_strip.Owner.Items.Remove(m_strip);
                ToolStripItem old = m_strip;
                m_strip = CreateStripItem(inMenu);
                m_stripInMenu = inMenu;
                m_strip.Tag = this;
                HookStrip(m_strip);
                HookTooltip(m_strip);
                if (old != null && !(old is ToolStripControlHost)) old.Dispose();
                // Mono's ToolStripControlHost finalizer disposes the hosted control, which lives on
                else if (old != null) GC.SuppressFinalize(old);
            }
            Apply(m_strip);
            FillDropDown(m_strip);
            return m_strip;
        }

        protected virtual void HookStrip(ToolStripItem s)
        {
            s.Click += delegate
            {
                // A menu's click runs once the menu has closed: Mono's menu item fails when its own
                // click hides it (the dashboard's File > View mode / Configuration mode).
                Control host = ContainerControl;
                if (s.IsOnDropDown && host != null && host.IsHandleCreated) host.BeginInvoke((MethodInvoker)OnStripClick);
                else OnStripClick();
            };
        }

        private void HookTooltip(ToolStripItem s)
        {
            s.MouseEnter += delegate { if (TooltipShowing != null) TooltipShowing(this, EventArgs.Empty); };
        }

        internal virtual void OnStripClick()
        {
            if (SubItems.Count == 0 || this is ButtonItem) OnClick(EventArgs.Empty);
        }

        /// <summary>Puts the visible sub-items into a drop-down ToolStrip item.</summary>
        internal virtual void FillDropDown(ToolStripItem s)
        {
            ToolStripDropDownItem dd = s as ToolStripDropDownItem;
            if (dd == null) return;
            dd.DropDownItems.Clear();
            ItemStrips.AddTo(dd.DropDownItems, SubItems, true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_strip != null && !(m_strip is ToolStripControlHost)) m_strip.Dispose();
            base.Dispose(disposing);
        }
    }

    internal interface IItemHost
    {
        void ItemsChanged();
    }

    internal static class ItemStrips
    {
        /// <summary>Adds the ToolStrip items of the given items, separators where groups begin.</summary>
        public static void AddTo(ToolStripItemCollection target, IEnumerable items, bool inMenu)
        {
            foreach (BaseItem i in items)
            {
                if (i is ItemContainer && inMenu && !(i is GalleryContainer && false))
                {
                    if (i.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator());
                    if (i.Visible) AddTo(target, i.SubItems, true);
                    continue;
                }
                if (i.BeginGroup && target.Count > 0) target.Add(new ToolStripSeparator { Visible = i.Visible });
                ToolStripItem s = i.GetStripItem(inMenu);
                if (s.Owner != null && !s.Owner.Items.Equals(target)) s.Owner.Items.Remove(s);
                target.Add(s);
                s.Available = i.Visible;
            }
        }
    }

    /// <summary>A ToolStrip that shows BaseItems and tells them when they change.</summary>
    internal class ItemToolStrip : ToolStrip, IItemHost
    {
        private readonly IEnumerable m_items;
        private bool m_dirty = true, m_building;

        public ItemToolStrip(IEnumerable items)
        {
            m_items = items;
            GripStyle = ToolStripGripStyle.Hidden;
            RenderMode = ToolStripRenderMode.System;
            CanOverflow = true;
            // the items show in a control's font, as in the real bar, not in Mono's larger tool strip font
            Font = Control.DefaultFont;
        }

        protected override void OnItemAdded(ToolStripItemEventArgs e)
        {
            if (!(e.Item is ToolStripControlHost)) e.Item.Font = Font;
            base.OnItemAdded(e);
        }

        public void ItemsChanged()
        {
            m_dirty = true;
            if (IsHandleCreated && !m_building) BeginInvoke((MethodInvoker)Build);
        }

        public void Build()
        {
            if (!m_dirty || m_building) return;
            m_building = true;
            try
            {
                m_dirty = false;
                SuspendLayout();
                Items.Clear();
                ItemStrips.AddTo(Items, m_items, false);
                ResumeLayout(true);
            }
            finally { m_building = false; }
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            Build();
        }

        protected override void OnVisibleChanged(EventArgs e)
        {
            if (Visible) Build();
            base.OnVisibleChanged(e);
        }
    }

    public class ButtonItem : BaseItem
    {
        private Image m_image;
        private Icon m_icon;
        private bool m_checked;

        public ButtonItem() { }
        public ButtonItem(string name) { Name = name; }
        public ButtonItem(string name, string text) { Name = name; Text = text; }

        public event EventHandler CheckedChanged;

        public Image Image { get { return m_image; } set { m_image = value; Update(); } }
        public Icon Icon { get { return m_icon; } set { m_icon = value; Update(); } }
        /// <summary>
        /// ImageIndex is only kept here: Apply shows Image, or else Icon, and never looks an index
        /// up, whereas DotNetBar's ButtonItem takes its picture from its container's image list by
        /// this index.
        /// </summary>
        public int ImageIndex { get; set; }
        public int ImagePaddingHorizontal { get; set; }
        public int ImagePaddingVertical { get; set; }
        public eImagePosition ImagePosition { get; set; }
        public Size ImageFixedSize { get; set; }
        public eButtonStyle ButtonStyle { get; set; }
        public eButtonColor ColorTable { get; set; }
        public eHotTrackingStyle HotTrackingStyle { get; set; }
        public int SubItemsExpandWidth { get; set; }
        public bool AutoExpandOnClick { get; set; }
        public string OptionGroup { get; set; }
        public Color ForeColor { get; set; }
        public int MinimumSize { get; set; }

        public bool Checked
        {
            get { return m_checked; }
            set
            {
                if (m_checked == value) return;
                m_checked = value;
                if (value && !string.IsNullOrEmpty(OptionGroup) && Parent != null)
                    foreach (BaseItem i in Parent.SubItems)
                    {
                        ButtonItem b = i as ButtonItem;
                        if (b != null && b != this && b.OptionGroup == OptionGroup) b.Checked = false;
                    }
                Update();
                if (CheckedChanged != null) CheckedChanged(this, EventArgs.Empty);
            }
        }

        protected override bool StripMatches(ToolStripItem s, bool inMenu)
        {
            bool dd = SubItems.Count > 0;
            if (inMenu) return s is ToolStripMenuItem;
            if (dd && !AutoExpandOnClick) return s is ToolStripSplitButton;
            return dd ? s is ToolStripDropDownButton : s is ToolStripButton;
        }

        protected override ToolStripItem CreateStripItem(bool inMenu)
        {
            if (inMenu) return new ToolStripMenuItem();
            // a button that does not expand on click runs its own click on its main part; its arrow opens the sub-items
            if (SubItems.Count > 0 && !AutoExpandOnClick) return new ToolStripSplitButton();
            if (SubItems.Count > 0) return new ToolStripDropDownButton();
            return new ToolStripButton();
        }

        protected override void HookStrip(ToolStripItem s)
        {
            if (s is ToolStripSplitButton) ((ToolStripSplitButton)s).ButtonClick += delegate { OnStripClick(); };
            else base.HookStrip(s);
        }

        internal override void OnStripClick()
        {
            if (SubItems.Count > 0 && m_strip is ToolStripDropDownButton) return;
            if (Parent is RootItem && ((RootItem)Parent).CheckOnClick) Checked = true;
            OnClick(EventArgs.Empty);
        }

        protected override void Apply(ToolStripItem s)
        {
            base.Apply(s);
            s.Image = m_image ?? (m_icon != null ? m_icon.ToBitmap() : null);
            s.DisplayStyle = ButtonStyle == eButtonStyle.Default && s.Image != null && !(s is ToolStripMenuItem)
                ? ToolStripItemDisplayStyle.Image
                : (s.Image != null ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Text);
            if (ButtonStyle == eButtonStyle.ImageAndText && ImagePosition == eImagePosition.Top) s.TextImageRelation = TextImageRelation.ImageAboveText;
            if (s is ToolStripButton) ((ToolStripButton)s).Checked = m_checked;
            if (s is ToolStripMenuItem) ((ToolStripMenuItem)s).Checked = m_checked;
        }
    }

    public class Office2007StartButton : ButtonItem
    {
        public bool CanCustomize { get; set; }
    }

    public class QatCustomizeItem : BaseItem
    {
        protected override ToolStripItem CreateStripItem(bool inMenu) { return new ToolStripLabel(); }
    }

    public class LabelItem : BaseItem
    {
        private Image m_image;
        public Image Image { get { return m_image; } set { m_image = value; Update(); } }
        public int Width { get; set; }
        public int Height { get; set; }
        public StringAlignment TextAlignment { get; set; }
        private Color m_foreColor;
        public Color ForeColor { get { return m_foreColor; } set { m_foreColor = value; Update(); } }
        public Color BackColor { get; set; }
        public Color SingleLineColor { get; set; }
        public eBorderType BorderType { get; set; }
        public eBorderSide BorderSide { get; set; }
        public int PaddingBottom { get; set; }
        public int PaddingTop { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
        public bool WordWrap { get; set; }
        public eImagePosition ImagePosition { get; set; }

        protected override ToolStripItem CreateStripItem(bool inMenu) { return new ToolStripLabel(); }

        protected override void Apply(ToolStripItem s)
        {
            base.Apply(s);
            s.Image = m_image;
            s.ForeColor = ForeColor.IsEmpty ? SystemColors.ControlText : ForeColor;
            // a label is at least as wide as its text, as in the real bar
            if (Width > 0) { s.AutoSize = false; s.Width = Math.Max(Width, TextRenderer.MeasureText(Text, Control.DefaultFont).Width + s.Padding.Horizontal); s.Height = Math.Max(s.Height, 18); }
            s.TextAlign = TextAlignment == StringAlignment.Far ? ContentAlignment.MiddleRight
                : TextAlignment == StringAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft;
        }
    }

    public delegate void CheckBoxChangeEventHandler(object sender, CheckBoxChangeEventArgs e);

    public class CheckBoxChangeEventArgs : EventArgs
    {
        public CheckBoxChangeEventArgs(eEventSource source) { EventSource = source; }
        public readonly eEventSource EventSource;
    }

    /// <summary>A check box or (CheckBoxStyle RadioButton) an option among the radio items of the same parent.</summary>
    public class CheckBoxItem : BaseItem
    {
        private bool m_checked, m_setting;
        private eEventSource m_source = eEventSource.Code;

        public event CheckBoxChangeEventHandler CheckedChanged;

        public eCheckBoxStyle CheckBoxStyle { get; set; }
        public eCheckBoxPosition CheckBoxPosition { get; set; }

        public CheckState CheckState
        {
            get { return m_checked ? CheckState.Checked : CheckState.Unchecked; }
            set { Checked = value != CheckState.Unchecked; }
        }

        public bool Checked
        {
            get { return m_checked; }
            set
            {
                if (m_checked == value || m_setting) return;
                CheckBoxItem other = null;
                if (CheckBoxStyle == eCheckBoxStyle.RadioButton && value && Parent != null)
                    foreach (BaseItem i in Parent.SubItems)
                    {
                        CheckBoxItem c = i as CheckBoxItem;
                        if (c != null && c != this && c.CheckBoxStyle == eCheckBoxStyle.RadioButton && c.m_checked) other = c;
                    }
                CheckBoxChangeEventArgs e = new CheckBoxChangeEventArgs(m_source);
                m_setting = true;
                try
                {
                    m_checked = value;
                    Update();
                    if (other != null)
                    {
                        other.m_checked = false;
                        other.Update();
                        if (other.CheckedChanged != null) other.CheckedChanged(other, e);
                    }
                    if (CheckedChanged != null) CheckedChanged(this, e);
                }
                finally { m_setting = false; }
            }
        }

        protected override ToolStripItem CreateStripItem(bool inMenu)
        {
            ButtonBase c;
            if (CheckBoxStyle == eCheckBoxStyle.RadioButton) c = new RadioButton { AutoCheck = false };
            else c = new CheckBox { AutoCheck = false };
            c.AutoSize = true;
            c.Click += delegate { UserToggle(); };
            return new ToolStripControlHost(c);
        }

        protected override void HookStrip(ToolStripItem s) { }

        private void UserToggle()
        {
            if (CheckBoxStyle == eCheckBoxStyle.RadioButton && m_checked) { OnClick(EventArgs.Empty); return; }
            m_source = eEventSource.Mouse;
            try { Checked = !Checked; }
            finally { m_source = eEventSource.Code; }
            OnClick(EventArgs.Empty);
        }

        protected override void Apply(ToolStripItem s)
        {
            base.Apply(s);
            Control c = ((ToolStripControlHost)s).Control;
            c.Text = Text;
            s.AutoSize = false;
            // the box too: Mono keeps a check box's larger size when its text gets shorter, and centres it
            s.Size = c.Size = c.PreferredSize;
            if (c is CheckBox) ((CheckBox)c).Checked = m_checked;
            if (c is RadioButton) ((RadioButton)c).Checked = m_checked;
            if (CheckBoxPosition == eCheckBoxPosition.Right)
                ((ButtonBase)c).GetType().GetProperty("CheckAlign").SetValue(c, ContentAlignment.MiddleRight, null);
        }
    }

    public class ComboBoxItem : BaseItem
    {
        private readonly ToolStripComboBox m_box = new ToolStripComboBox();

        public ComboBoxItem()
        {
            m_box.SelectedIndexChanged += delegate { if (SelectedIndexChanged != null) SelectedIndexChanged(this, EventArgs.Empty); };
            m_box.TextChanged += delegate { if (ComboBoxTextChanged != null) ComboBoxTextChanged(this, EventArgs.Empty); };
            // Click tells of a chosen item, as the parts' handlers expect.
            m_box.SelectedIndexChanged += delegate { OnClick(EventArgs.Empty); };
            m_box.ComboBox.DisplayMember = "";
        }

        public ComboBoxItem(string name, string text) : this() { Name = name; Text = text; }

        public event EventHandler SelectedIndexChanged;
        public event EventHandler ComboBoxTextChanged;

        public ComboBox.ObjectCollection Items { get { return m_box.Items; } }
        public int SelectedIndex { get { return m_box.SelectedIndex; } set { m_box.SelectedIndex = value; } }
        public object SelectedItem { get { return m_box.SelectedItem; } set { m_box.SelectedItem = value; } }
        public string ControlText { get { return m_box.Text; } set { m_box.Text = value; } }
        public ComboBoxStyle DropDownStyle { get { return m_box.DropDownStyle; } set { m_box.DropDownStyle = value; } }
        public int ComboWidth { get { return m_box.Width; } set { m_box.AutoSize = false; m_box.Width = value; } }
        public int DropDownHeight { get { return m_box.DropDownHeight; } set { if (value > 0) m_box.DropDownHeight = value; } }
        public int DropDownWidth { get { return m_box.DropDownWidth; } set { if (value > 0) m_box.DropDownWidth = value; } }
        public int ItemHeight { get; set; }
        public bool Sorted { get { return m_box.Sorted; } set { m_box.Sorted = value; } }
        public bool FormattingEnabled { get; set; }
        public ImageList Images { get; set; }
        public string Caption { get; set; }

        protected override bool StripMatches(ToolStripItem s, bool inMenu) { return true; }
        protected override ToolStripItem CreateStripItem(bool inMenu) { m_box.AutoSize = false; return m_box; }
        protected override void HookStrip(ToolStripItem s) { }

        protected override void Apply(ToolStripItem s)
        {
            s.Enabled = Enabled;
            s.ToolTipText = Tooltip;
            s.Name = Name;
            s.Available = Visible;
            s.Alignment = ItemAlignment == eItemAlignment.Far ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
        }
    }

    public class TextBoxItem : BaseItem
    {
        private readonly ToolStripTextBox m_box = new ToolStripTextBox();

        public delegate void TextChangedEventHandler(object sender);

        public TextBoxItem()
        {
            m_box.TextChanged += delegate { if (InputTextChanged != null) InputTextChanged(this); };
            m_box.KeyDown += delegate(object s, KeyEventArgs e) { if (KeyDown != null) KeyDown(this, e); };
            m_box.KeyPress += delegate(object s, KeyPressEventArgs e) { if (KeyPress != null) KeyPress(this, e); };
            m_box.KeyUp += delegate(object s, KeyEventArgs e) { if (KeyUp != null) KeyUp(this, e); };
            m_box.LostFocus += delegate { if (LostFocus != null) LostFocus(this, EventArgs.Empty); };
            TextBoxWidth = m_box.Width;
        }

        public event EventHandler LostFocus;

        public TextBoxItem(string name, string text) : this() { Name = name; Text = text; }

        public event TextChangedEventHandler InputTextChanged;
        public event KeyEventHandler KeyDown;
        public event KeyEventHandler KeyUp;
        public event KeyPressEventHandler KeyPress;

        public string ControlText { get { return m_box.Text; } set { m_box.Text = value; } }
        public TextBox TextBox { get { return m_box.TextBox; } }
        public int TextBoxWidth
        {
            get { return m_box.Width; }
            // Mono's strip sizes a hosted text box to its text: the box keeps its designed width, as in the real bar
            set { m_box.AutoSize = false; m_box.Width = value; m_box.TextBox.MinimumSize = m_box.TextBox.MaximumSize = new Size(value, 0); }
        }
        public int MaxLength { get { return m_box.MaxLength; } set { m_box.MaxLength = value; } }
        public string Caption { get; set; }

        protected override bool StripMatches(ToolStripItem s, bool inMenu) { return true; }
        protected override ToolStripItem CreateStripItem(bool inMenu) { m_box.AutoSize = false; return m_box; }
        protected override void HookStrip(ToolStripItem s) { }

        protected override void Apply(ToolStripItem s)
        {
            s.Enabled = Enabled;
            s.ToolTipText = Tooltip;
            s.Name = Name;
            s.Available = Visible;
        }
    }

    public class ControlContainerItem : BaseItem
    {
        private Control m_control;
        private ToolStripControlHost m_host;

        public ControlContainerItem() { }
        public ControlContainerItem(string name) { Name = name; }

        public bool AllowItemResize { get; set; }
        public bool ThemeAware { get; set; }

        public Control Control
        {
            get { return m_control; }
            set { m_control = value; m_host = null; if (m_strip != null) { m_strip = null; StructureChanged(); } }
        }

        protected override bool StripMatches(ToolStripItem s, bool inMenu) { return s == m_host && m_host != null; }

        protected override ToolStripItem CreateStripItem(bool inMenu)
        {
            if (m_control == null) return new ToolStripLabel();
            // Mono's strip sizes a hosted control to its preferred size (20 pixels for a NumericUpDown):
            // the control keeps its designed size, as in the real bar.
            m_control.MinimumSize = m_control.Size;
            // Mono's UpDownBase leaves typed text uncommitted when the focus leaves it; .NET commits it.
            UpDownBase upDown = m_control as UpDownBase;
            if (upDown != null) upDown.Leave += delegate { typeof(UpDownBase).GetMethod("ValidateEditText", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(upDown, null); };
            m_host = new ToolStripControlHost(m_control);
            m_host.AutoSize = false;
            m_host.Size = m_control.Size;
            return m_host;
        }

        protected override void HookStrip(ToolStripItem s) { }

        protected override void Apply(ToolStripItem s)
        {
            s.Name = Name;
            s.Available = Visible;
            s.ToolTipText = Tooltip;
            s.Alignment = ItemAlignment == eItemAlignment.Far ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
            if (m_control != null) m_control.Enabled = Enabled;
        }
    }

    public class ProgressBarItem : BaseItem
    {
        private readonly ToolStripProgressBar m_bar = new ToolStripProgressBar();

        public int Value { get { return m_bar.Value; } set { m_bar.Value = Math.Max(m_bar.Minimum, Math.Min(m_bar.Maximum, value)); } }
        public int Minimum { get { return m_bar.Minimum; } set { m_bar.Minimum = value; } }
        public int Maximum { get { return m_bar.Maximum; } set { m_bar.Maximum = value; } }
        public int Width { get { return m_bar.Width; } set { m_bar.AutoSize = false; m_bar.Width = value; } }
        public int Height { get; set; }
        public float ChunkGradientAngle { get; set; }
        public void Increment(int value) { m_bar.Increment(value); }

        protected override bool StripMatches(ToolStripItem s, bool inMenu) { return true; }
        protected override ToolStripItem CreateStripItem(bool inMenu) { return m_bar; }
        protected override void HookStrip(ToolStripItem s) { }
        protected override void Apply(ToolStripItem s)
        {
            s.Name = Name; s.Available = Visible; s.Enabled = Enabled; s.ToolTipText = Tooltip;
            s.Alignment = ItemAlignment == eItemAlignment.Far ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
        }
    }

    /// <summary>A button whose drop-down picks a colour from a palette or the colour dialog.</summary>
    public class ColorPickerDropDown : ButtonItem
    {
        private Color m_color = Color.Empty;

        public event EventHandler SelectedColorChanged;
        public event ColorPreviewEventHandler ColorPreview;
        public event PopupOpenEventHandler PopupOpen;
        public event EventHandler PopupFinalized;

        public Color SelectedColor
        {
            get { return m_color; }
            set { m_color = value; Update(); }
        }


        private static readonly Color[] Palette = {
            Color.Black, Color.White, Color.Gray, Color.Silver, Color.Red, Color.DarkRed, Color.Orange, Color.Yellow,
            Color.Lime, Color.Green, Color.Cyan, Color.Teal, Color.Blue, Color.Navy, Color.Magenta, Color.Purple };

        protected override bool StripMatches(ToolStripItem s, bool inMenu) { return inMenu ? s is ToolStripMenuItem : s is ToolStripDropDownButton; }

        protected override ToolStripItem CreateStripItem(bool inMenu)
        {
            return inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
        }

        protected override void Apply(ToolStripItem s)
        {
            base.Apply(s);
            if (!m_color.IsEmpty)
            {
                Bitmap b = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(b))
                {
                    if (Image != null) g.DrawImage(Image, 0, 0, 16, 16);
                    using (Brush br = new SolidBrush(m_color)) g.FillRectangle(br, 0, 12, 16, 4);
                }
                s.Image = b;
            }
        }

        protected override void HookStrip(ToolStripItem s)
        {
            ToolStripDropDownItem dd = (ToolStripDropDownItem)s;
            dd.DropDownOpening += delegate
            {
                PopupOpenEventArgs e = new PopupOpenEventArgs();
                if (PopupOpen != null) PopupOpen(this, e);
                FillColors(dd);
            };
            dd.DropDownClosed += delegate { if (PopupFinalized != null) PopupFinalized(this, EventArgs.Empty); };
        }

        internal override void FillDropDown(ToolStripItem s)
        {
            ToolStripDropDownItem dd = (ToolStripDropDownItem)s;
            if (dd.DropDownItems.Count == 0) dd.DropDownItems.Add(new ToolStripMenuItem("..."));
        }

        /// <summary>
        /// The drop-down here is a plain menu holding the 16 fixed named colours, one item each,
        /// then the standard colour dialog, unlike DotNetBar's picker, which draws its colours as a
        /// grid of swatches.
        /// </summary>
        private void FillColors(ToolStripDropDownItem dd)
        {
            dd.DropDownItems.Clear();
            foreach (Color c in Palette)
            {
                Bitmap b = new Bitmap(16, 16);
                using (Graphics g = Graphics.FromImage(b)) g.Clear(c);
                Color col = c;
                ToolStripMenuItem mi = new ToolStripMenuItem(c.Name, b, delegate { Pick(col); });
                mi.MouseEnter += delegate { if (ColorPreview != null) ColorPreview(this, new ColorPreviewEventArgs(col)); };
                dd.DropDownItems.Add(mi);
            }
            dd.DropDownItems.Add(new ToolStripSeparator());
            dd.DropDownItems.Add(new ToolStripMenuItem("More Colors...", null, delegate
            {
                using (ColorDialog d = new ColorDialog { Color = m_color })
                    if (d.ShowDialog() == DialogResult.OK) Pick(d.Color);
            }));
            foreach (BaseItem i in SubItems) { ToolStripItem si = i.GetStripItem(true); dd.DropDownItems.Add(si); }
        }

        private void Pick(Color c)
        {
            SelectedColor = c;
            if (SelectedColorChanged != null) SelectedColorChanged(this, EventArgs.Empty);
            RaiseClick();
        }

        internal override void OnStripClick() { }
    }

    public delegate void ColorPreviewEventHandler(object sender, ColorPreviewEventArgs e);

    public class ColorPreviewEventArgs : EventArgs
    {
        public ColorPreviewEventArgs(Color color) { Color = color; }
        public readonly Color Color;
    }

    public delegate void PopupOpenEventHandler(object sender, PopupOpenEventArgs e);

    public class PopupOpenEventArgs : EventArgs
    {
    }

    public class SliderItem : BaseItem
    {
        private readonly TrackBar m_bar = new TrackBar { AutoSize = false, Height = 22, TickStyle = TickStyle.None };
        private ToolStripControlHost m_host;

        public SliderItem() { m_bar.ValueChanged += delegate { if (ValueChanged != null) ValueChanged(this, EventArgs.Empty); }; }

        public event EventHandler ValueChanged;

        public int Value { get { return m_bar.Value; } set { m_bar.Value = Math.Max(m_bar.Minimum, Math.Min(m_bar.Maximum, value)); } }
        public int Minimum { get { return m_bar.Minimum; } set { m_bar.Minimum = value; } }
        public int Maximum { get { return m_bar.Maximum; } set { m_bar.Maximum = value; } }
        public int Width { get { return m_bar.Width; } set { m_bar.Width = value; } }

        protected override bool StripMatches(ToolStripItem s, bool inMenu) { return s == m_host && m_host != null; }
        protected override ToolStripItem CreateStripItem(bool inMenu) { return m_host = new ToolStripControlHost(m_bar); }
        protected override void HookStrip(ToolStripItem s) { }
    }

    /// <summary>Groups items; in a bar a vertical container stacks them in a column of its own.</summary>
    public class ItemContainer : BaseItem
    {
        private ItemRows m_rows;
        private ToolStripControlHost m_host;

        public eOrientation LayoutOrientation { get; set; }
        public int ItemSpacing { get; set; }
        public eHorizontalItemsAlignment HorizontalItemAlignment { get; set; }
        public Size MinimumSize { get; set; }
        public ElementStyle BackgroundStyle { get; private set; }
        public ItemContainer() { BackgroundStyle = new ElementStyle(); }

        protected override bool StripMatches(ToolStripItem s, bool inMenu) { return s == m_host && m_host != null; }

        protected override ToolStripItem CreateStripItem(bool inMenu)
        {
            m_rows = new ItemRows(this);
            HostControl = m_rows;
            m_host = new ToolStripControlHost(m_rows) { AutoSize = false };
            return m_host;
        }

        protected override void HookStrip(ToolStripItem s) { }

        protected override void Apply(ToolStripItem s)
        {
            s.Name = Name;
            s.Available = Visible;
            m_rows.ItemsChanged();
        }

        internal void Fit(Size sz)
        {
            if (m_host == null) return;
            // a container in a container: the outer one lays its rows out again for the new size
            if (m_host.Size != sz) { m_host.Size = sz; if (Parent is ItemContainer) Parent.StructureChanged(); }
            // Mono places a hosted control by the size it had when its item was last laid out
            m_rows.Bounds = new Rectangle(m_host.Bounds.Location, sz);
        }
    }

    /// <summary>The items of a container: one ToolStrip row, or (vertical) one row per item.</summary>
    internal class ItemRows : Panel, IItemHost
    {
        private readonly BaseItem m_owner;
        private readonly bool m_vertical;
        private bool m_building;

        public ItemRows(ItemContainer owner) : this(owner, owner.LayoutOrientation == eOrientation.Vertical) { }

        public ItemRows(BaseItem owner, bool vertical) { m_owner = owner; m_vertical = vertical; Margin = Padding.Empty; }

        public void ItemsChanged()
        {
            if (m_building) return;
            m_building = true;
            try
            {
                SuspendLayout();
                List<Control> old = new List<Control>();
                foreach (Control c in Controls) old.Add(c);
                Controls.Clear();
                List<IEnumerable> rows = new List<IEnumerable>();
                if (m_vertical)
                    foreach (BaseItem i in m_owner.SubItems) { if (i.Visible) rows.Add(new BaseItem[] { i }); }
                else rows.Add(m_owner.SubItems);
                int y = 0, w = 0;
                foreach (IEnumerable r in rows)
                {
                    ItemToolStrip t = new ItemToolStrip(r) { Dock = DockStyle.None, AutoSize = false, CanOverflow = false, Padding = Padding.Empty };
                    t.Build();
                    Size sz = Measure(t);
                    t.Bounds = new Rectangle(0, y, sz.Width, sz.Height);
                    if (Dock != DockStyle.None) t.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
                    Controls.Add(t);
                    y += sz.Height;
                    w = Math.Max(w, sz.Width);
                }
                foreach (Control c in old) { ((ToolStrip)c).Items.Clear(); c.Dispose(); }
                Size all = Dock == DockStyle.None ? new Size(w, y) : new Size(Width, y);
                // the host first: Mono sizes a hosted control back to its item when the strip lays it out
                if (m_owner is ItemContainer) ((ItemContainer)m_owner).Fit(all);
                Size = all;
                foreach (Control c in Controls) if (Dock != DockStyle.None) c.Width = Math.Max(c.Width, Width);
                ResumeLayout(true);
            }
            finally { m_building = false; }
        }

        private static Size Measure(ToolStrip t)
        {
            int w = 4, h = 0;
            foreach (ToolStripItem i in t.Items)
            {
                if (!i.Available) continue;
                Size p = i is ToolStripControlHost ? ((ToolStripControlHost)i).Control.GetPreferredSize(Size.Empty) : i.GetPreferredSize(Size.Empty);
                if (!i.AutoSize) p = new Size(Math.Max(p.Width, i.Width), Math.Max(p.Height, i.Height));
                w += p.Width + i.Margin.Horizontal;
                h = Math.Max(h, p.Height + i.Margin.Vertical);
            }
            return new Size(w, Math.Max(h, 22) + 2);
        }
    }

    public class GalleryContainer : ItemContainer
    {
        public bool EnableGalleryPopup { get; set; }
        public Size DefaultSize { get; set; }
    }
}
