// Stand-in for the outside DevComponents DotNetBar library (commercial, no package served): panels
// (PanelEx, ExpandablePanel), buttons and labels (ButtonX, LabelX), tab controls (TabControl, TabStrip,
// TabItem, TabControlPanel), the style objects the designers fill, and the editors (ComboItem,
// DateTimeInput). Each is built on the nearest standard WinForms control. Written from the calls in
// 001, 002, 004, 010 and 011.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    /// <summary>A colour given directly or as a part of the current colour scheme.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ColorEx
    {
        private Color m_color = Color.Empty;
        private eColorSchemePart m_part;

        public Color Color { get { return m_color; } set { m_color = value; if (!value.IsEmpty) m_part = eColorSchemePart.None; } }
        public eColorSchemePart ColorSchemePart { get { return m_part; } set { m_part = value; } }

        /// <summary>The colour to draw with (a scheme part maps to a system colour).</summary>
        public Color GetColor()
        {
            if (!m_color.IsEmpty) return m_color;
            switch (m_part)
            {
                case eColorSchemePart.PanelBackground:
                case eColorSchemePart.BarBackground: return SystemColors.Control;
                case eColorSchemePart.PanelBackground2:
                case eColorSchemePart.BarBackground2: return ControlPaint.Light(SystemColors.Control);
                case eColorSchemePart.PanelBorder:
                case eColorSchemePart.BarDockedBorder:
                case eColorSchemePart.ItemHotBorder:
                case eColorSchemePart.ItemPressedBorder:
                case eColorSchemePart.ItemCheckedBorder: return SystemColors.ControlDark;
                case eColorSchemePart.ItemCheckedBackground:
                case eColorSchemePart.ItemCheckedBackground2: return SystemColors.ControlLight;
                case eColorSchemePart.None: return Color.Empty;
                default: return SystemColors.ControlText;
            }
        }
    }

    /// <summary>The look of a panel: colours, border, text alignment.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ItemStyle
    {
        public ItemStyle()
        {
            BackColor1 = new ColorEx(); BackColor2 = new ColorEx(); BorderColor = new ColorEx(); ForeColor = new ColorEx();
            Alignment = StringAlignment.Near; LineAlignment = StringAlignment.Center; BorderWidth = 1;
        }
        public ColorEx BackColor1 { get; set; }
        public ColorEx BackColor2 { get; set; }
        public ColorEx BorderColor { get; set; }
        public ColorEx ForeColor { get; set; }
        public int GradientAngle { get; set; }
        public eBorderType Border { get; set; }
        public eBorderSide BorderSide { get; set; }
        public int BorderWidth { get; set; }
        public StringAlignment Alignment { get; set; }
        public StringAlignment LineAlignment { get; set; }
        public Image BackgroundImage { get; set; }
        public eBackgroundImagePosition BackgroundImagePosition { get; set; }
        public eCornerType CornerType { get; set; }
        public int CornerDiameter { get; set; }
        public int MarginLeft { get; set; }
        public bool WordWrap { get; set; }
        public Font Font { get; set; }

        /// <summary>Paints the background, image and border into r.</summary>
        public void Paint(Graphics g, Rectangle r)
        {
            Paint(g, r, null, null);
        }

        /// <summary>Paints text into r with this style's colour and alignment.</summary>
        public void PaintText(Graphics g, string text, Rectangle r, Font font)
        {
            ItemStyle t = new ItemStyle { ForeColor = ForeColor, Alignment = Alignment, LineAlignment = LineAlignment, WordWrap = WordWrap, Font = Font, MarginLeft = MarginLeft };
            t.Paint(g, r, text, font);
        }

        internal void Paint(Graphics g, Rectangle r, string text, Font font)
        {
            if (r.Width <= 0 || r.Height <= 0) return;
            Color c1 = BackColor1.GetColor(), c2 = BackColor2.GetColor();
            if (!c1.IsEmpty)
            {
                if (c2.IsEmpty) c2 = c1;
                using (Brush b = new LinearGradientBrush(r, c1, c2, GradientAngle)) g.FillRectangle(b, r);
            }
            if (BackgroundImage != null)
            {
                Image im = BackgroundImage;
                Point p = BackgroundImagePosition == eBackgroundImagePosition.BottomRight ? new Point(r.Right - im.Width, r.Bottom - im.Height)
                    : BackgroundImagePosition == eBackgroundImagePosition.Center ? new Point(r.Left + (r.Width - im.Width) / 2, r.Top + (r.Height - im.Height) / 2)
                    : r.Location;
                if (BackgroundImagePosition == eBackgroundImagePosition.Stretch) g.DrawImage(im, r); else g.DrawImage(im, p);
            }
            if (Border != eBorderType.None)
            {
                Color bc = BorderColor.GetColor();
                if (bc.IsEmpty) bc = SystemColors.ControlDark;
                using (Pen p = new Pen(bc, Math.Max(1, BorderWidth)))
                {
                    eBorderSide s = BorderSide == eBorderSide.None ? eBorderSide.All : BorderSide;
                    if ((s & eBorderSide.Left) != 0) g.DrawLine(p, r.Left, r.Top, r.Left, r.Bottom - 1);
                    if ((s & eBorderSide.Right) != 0) g.DrawLine(p, r.Right - 1, r.Top, r.Right - 1, r.Bottom - 1);
                    if ((s & eBorderSide.Top) != 0) g.DrawLine(p, r.Left, r.Top, r.Right - 1, r.Top);
                    if ((s & eBorderSide.Bottom) != 0) g.DrawLine(p, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
                }
            }
            if (!string.IsNullOrEmpty(text))
            {
                Color fc = ForeColor.GetColor();
                if (fc.IsEmpty) fc = SystemColors.ControlText;
                using (StringFormat sf = new StringFormat { Alignment = Alignment, LineAlignment = LineAlignment, Trimming = StringTrimming.EllipsisCharacter })
                using (Brush b = new SolidBrush(fc))
                {
                    if (!WordWrap) sf.FormatFlags |= StringFormatFlags.NoWrap;
                    Rectangle tr = Rectangle.Inflate(r, -2, -1);
                    tr.X += MarginLeft; tr.Width -= MarginLeft;
                    // Mono's print Graphics (the one with no visible clip) lays text out in points, not in its
                    // 1/100 inch: there the text is scaled by 72/100, clipped to tr and not to its layout box.
                    GraphicsState st = g.Save();
                    if (g.IsVisibleClipEmpty) { g.SetClip(tr); g.ScaleTransform(0.72f, 0.72f); sf.FormatFlags |= StringFormatFlags.NoClip; }
                    g.DrawString(text, Font ?? font, b, tr, sf);
                    g.Restore(st);
                }
            }
        }
    }

    /// <summary>Background and padding of an item container or label.</summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class ElementStyle
    {
        public string Class { get; set; }
        public int PaddingTop { get; set; }
        public int PaddingBottom { get; set; }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public int BackColorGradientAngle { get; set; }
        public eStyleBorderType Border { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public Color BorderColor { get; set; }
        public Color BorderTopColor { get; set; }
        public int BorderWidth { get; set; }
        public int BorderTopWidth { get; set; }
        public int BorderBottomWidth { get; set; }
        public int BorderLeftWidth { get; set; }
        public int BorderRightWidth { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
        public eColorSchemePart BackColorSchemePart { get; set; }
        public eColorSchemePart BackColor2SchemePart { get; set; }
        public eColorSchemePart BorderTopColorSchemePart { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public bool CornerType { get; set; }
    }

    /// <summary>Colours a tab control or bar uses; kept as values.</summary>
    public class ColorScheme
    {
        public eDotNetBarStyle Style { get; set; }
        public Color TabBackground2 { get; set; }
        public int TabBackgroundGradientAngle { get; set; }
        public Color TabItemBackground { get; set; }
        public Color TabItemBackground2 { get; set; }
        public Color TabItemHotBackground2 { get; set; }
        public Color TabPanelBackground2 { get; set; }
        public int TabPanelBackgroundGradientAngle { get; set; }
        public BackgroundColorBlendCollection TabItemBackgroundColorBlend { get; } = new BackgroundColorBlendCollection();
        public BackgroundColorBlendCollection TabItemHotBackgroundColorBlend { get; } = new BackgroundColorBlendCollection();
        public BackgroundColorBlendCollection TabItemSelectedBackgroundColorBlend { get; } = new BackgroundColorBlendCollection();
    }

    public class BackgroundColorBlendCollection : List<BackgroundColorBlend> { }

    public class BackgroundColorBlend
    {
        public BackgroundColorBlend() { }
        public BackgroundColorBlend(Color color, float position) { Color = color; Position = position; }
        public Color Color { get; set; }
        public float Position { get; set; }
    }

    /// <summary>A panel that paints its Style (colours, border) and its text.</summary>
    public class PanelEx : Panel
    {
        public PanelEx()
        {
            Style = new ItemStyle(); StyleMouseOver = new ItemStyle(); StyleMouseDown = new ItemStyle();
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        public ItemStyle Style { get; set; }
        /// <summary>
        /// StyleMouseOver and StyleMouseDown are only stored in this stub, and only Style is ever
        /// painted. DotNetBar's PanelEx paints with these styles while the mouse is over the panel
        /// or pressed on it.
        /// </summary>
        public ItemStyle StyleMouseOver { get; set; }
        public ItemStyle StyleMouseDown { get; set; }
        public Color CanvasColor { get; set; }
        public eDotNetBarStyle ColorSchemeStyle { get; set; }
        public ColorScheme ColorScheme { get; } = new ColorScheme();
        public bool ThemeAware { get; set; }
        /// <summary>
        /// AntiAlias here, and on ButtonX, LabelX and TabControl, is only stored, so text is drawn
        /// with the default Graphics settings. DotNetBar anti-aliases the control's rendering when
        /// it is set.
        /// </summary>
        public bool AntiAlias { get; set; }
        public string LicenseKey { get; set; }

        [Browsable(true), EditorBrowsable(EditorBrowsableState.Always), DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public override string Text { get { return base.Text; } set { base.Text = value; Invalidate(); } }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            PaintStyle(e.Graphics, ClientRectangle);
        }

        protected virtual void PaintStyle(Graphics g, Rectangle r)
        {
            Style.Paint(g, r, Text, Font);
        }
    }

    /// <summary>A panel with a title bar whose button collapses it to the title or expands it.</summary>
    public class ExpandablePanel : PanelEx
    {
        private readonly PanelEx m_title = new PanelEx();
        private readonly Button m_button = new Button();
        private bool m_expanded = true;
        private int m_expandedHeight;

        public ExpandablePanel()
        {
            TitleStyle = m_title.Style;
            m_title.Dock = DockStyle.Top;
            m_title.Height = 26;
            m_button.Dock = DockStyle.Right;
            m_button.Width = 24;
            m_button.FlatStyle = FlatStyle.Flat;
            m_button.Text = "^";
            m_button.Click += delegate { Expanded = !Expanded; };
            m_title.Controls.Add(m_button);
            Controls.Add(m_title);
        }


        public ItemStyle TitleStyle { get; private set; }
        public string TitleText { get { return m_title.Text; } set { m_title.Text = value; } }
        public bool ExpandButtonVisible { get { return m_button.Visible; } set { m_button.Visible = value; } }

        public bool Expanded
        {
            get { return m_expanded; }
            set
            {
                if (value == m_expanded) return;
                m_expanded = value;
                if (!value) { m_expandedHeight = Height; Height = m_title.Height; }
                else if (m_expandedHeight > 0) Height = m_expandedHeight;
                m_button.Text = value ? "^" : "v";
                foreach (Control c in Controls) if (c != m_title) c.Visible = value;
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            m_title.SendToBack();
        }
    }

    /// <summary>A push button.</summary>
    public class ButtonX : Button
    {
        public ButtonX() { UseVisualStyleBackColor = true; }
        public eButtonColor ColorTable { get; set; }
        public bool AntiAlias { get; set; }
        public eButtonTextAlignment TextAlignment
        {
            get { return TextAlign == ContentAlignment.MiddleLeft ? eButtonTextAlignment.Left : TextAlign == ContentAlignment.MiddleRight ? eButtonTextAlignment.Right : eButtonTextAlignment.Center; }
            set { TextAlign = value == eButtonTextAlignment.Left ? ContentAlignment.MiddleLeft : value == eButtonTextAlignment.Right ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter; }
        }
        public eDotNetBarStyle Style { get; set; }
        public eImagePosition ImagePosition { get; set; }
        /// <summary>
        /// Checked is only stored in this stub, so a checked ButtonX looks the same as an unchecked
        /// one. DotNetBar draws a checked button in its checked state.
        /// </summary>
        public bool Checked { get; set; }
        public eShortcut Shortcuts { get; set; }
        /// <summary>
        /// Tooltip is shown nowhere in this stub. DotNetBar shows it when the mouse rests on the
        /// button.
        /// </summary>
        public string Tooltip { get; set; }
        public eButtonStyle ButtonStyle { get; set; }
        public string LicenseKey { get; set; }
        public SubItemsCollection SubItems { get; } = new SubItemsCollection(null);
    }

    /// <summary>A text label.</summary>
    public class LabelX : Label
    {
        public LabelX() { BackgroundStyle = new ElementStyle(); }
        public ElementStyle BackgroundStyle { get; private set; }
        public StringAlignment TextAlignment
        {
            get { return TextAlign == ContentAlignment.MiddleRight ? StringAlignment.Far : TextAlign == ContentAlignment.MiddleCenter ? StringAlignment.Center : StringAlignment.Near; }
            set { TextAlign = value == StringAlignment.Far ? ContentAlignment.MiddleRight : value == StringAlignment.Center ? ContentAlignment.MiddleCenter : ContentAlignment.MiddleLeft; }
        }
        /// <summary>
        /// WordWrap and the border and padding properties below are only stored in this stub, so
        /// they change neither the Label's layout nor its painting. DotNetBar's LabelX wraps, pads
        /// and draws the chosen border lines from them.
        /// </summary>
        public bool WordWrap { get; set; }
        public eBorderSide BorderSide { get; set; }
        public eBorderType BorderType { get; set; }
        public Color SingleLineColor { get; set; }
        public bool AntiAlias { get; set; }
        public Image Image { get { return base.Image; } set { base.Image = value; } }
        public int PaddingLeft { get; set; }
        public int PaddingRight { get; set; }
        public int PaddingTop { get; set; }
        public int PaddingBottom { get; set; }
    }

    // ---------------------------------------------------------------- tabs

    public delegate void TabStripTabChangedEventHandler(object sender, TabStripTabChangedEventArgs e);

    public class TabStripTabChangedEventArgs : EventArgs
    {
        public TabStripTabChangedEventArgs(TabItem oldTab, TabItem newTab, eEventSource source) { OldTab = oldTab; NewTab = newTab; EventSource = source; }
        public readonly TabItem OldTab;
        public readonly TabItem NewTab;
        public readonly eEventSource EventSource;
    }

    public class TabItem : Component
    {
        private string m_text = "";
        private bool m_visible = true;
        internal TabStrip Strip;

        public TabItem() { }
        public TabItem(IContainer container) { container.Add(this); }

        public event EventHandler Click;

        public string Name { get; set; }
        public object Tag { get; set; }
        public Control AttachedControl { get; set; }
        public Image Image { get; set; }
        public Icon Icon { get; set; }
        /// <summary>
        /// TabStrip's painting in this stub draws only Image. ImageIndex, which would look the
        /// image up in the strip's ImageList, and Icon show nothing here, unlike in DotNetBar,
        /// where either one gives the tab its picture.
        /// </summary>
        public int ImageIndex { get; set; }
        public string Tooltip { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }

        public string Text
        {
            get { return m_text; }
            set { m_text = value ?? ""; if (Strip != null) Strip.Invalidate(); }
        }

        public bool Visible
        {
            get { return m_visible; }
            set
            {
                m_visible = value;
                if (Strip == null) return;
                if (!value && Strip.SelectedTab == this)
                    foreach (TabItem t in Strip.Tabs) if (t.Visible) { Strip.SelectedTab = t; break; }
                Strip.Invalidate();
            }
        }

        public bool IsSelected { get { return Strip != null && Strip.SelectedTab == this; } }

        internal void RaiseClick() { if (Click != null) Click(this, EventArgs.Empty); }

        public override string ToString() { return m_text; }
    }

    public class TabsCollection : CollectionBase
    {
        private readonly TabStrip m_owner;
        internal TabsCollection(TabStrip owner) { m_owner = owner; }
        public TabItem this[int index] { get { return (TabItem)List[index]; } }
        public TabItem this[string name] { get { foreach (TabItem t in List) if (t.Name == name) return t; return null; } }
        public int Add(TabItem t) { return List.Add(t); }
        public void AddRange(TabItem[] tabs) { foreach (TabItem t in tabs) List.Add(t); }
        public void Remove(TabItem t) { List.Remove(t); }
        public void Insert(int index, TabItem t) { List.Insert(index, t); }
        public bool Contains(TabItem t) { return List.Contains(t); }
        public int IndexOf(TabItem t) { return List.IndexOf(t); }
        protected override void OnInsertComplete(int index, object value) { ((TabItem)value).Strip = m_owner; m_owner.TabsChanged(); }
        protected override void OnRemoveComplete(int index, object value) { m_owner.TabsChanged(); }
        protected override void OnClearComplete() { m_owner.TabsChanged(); }
    }

    /// <summary>A row of tabs; clicking one selects it.</summary>
    public class TabStrip : Control
    {
        private TabItem m_selected;
        private readonly List<KeyValuePair<TabItem, Rectangle>> m_rects = new List<KeyValuePair<TabItem, Rectangle>>();

        public TabStrip()
        {
            Tabs = new TabsCollection(this);
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            Height = 24;
            ColorScheme = new ColorScheme();
        }

        public event TabStripTabChangedEventHandler SelectedTabChanged;

        public TabsCollection Tabs { get; private set; }
        /// <summary>
        /// Style, TabLayoutType, CanReorderTabs, ShowFocusRectangle and ColorScheme are stored, but
        /// OnPaint ignores them and draws every tab as a plain box in system colours. DotNetBar
        /// draws the chosen style and colour scheme, and with CanReorderTabs it lets the user drag
        /// tabs into a new order.
        /// </summary>
        public eTabStripStyle Style { get; set; }
        public eTabLayoutType TabLayoutType { get; set; }
        public bool CanReorderTabs { get; set; }
        public ColorScheme ColorScheme { get; private set; }
        public bool ShowFocusRectangle { get; set; }
        public Font SelectedTabFont { get; set; }
        public ImageList ImageList { get; set; }

        internal void TabsChanged()
        {
            if (m_selected == null || !Tabs.Contains(m_selected))
            {
                TabItem first = null;
                foreach (TabItem t in Tabs) if (t.Visible) { first = t; break; }
                m_selected = null;
                if (first != null) Select(first, eEventSource.Code);
            }
            Invalidate();
        }

        public TabItem SelectedTab
        {
            get { return m_selected; }
            set { Select(value, eEventSource.Code); }
        }

        public int SelectedTabIndex
        {
            get { return m_selected == null ? -1 : Tabs.IndexOf(m_selected); }
            set { if (value >= 0 && value < Tabs.Count) SelectedTab = Tabs[value]; }
        }

        internal void Select(TabItem tab, eEventSource source)
        {
            if (tab == m_selected) return;
            TabItem old = m_selected;
            m_selected = tab;
            OnTabSelected(old, tab);
            Invalidate();
            if (SelectedTabChanged != null) SelectedTabChanged(this, new TabStripTabChangedEventArgs(old, tab, source));
        }

        internal virtual void OnTabSelected(TabItem oldTab, TabItem newTab)
        {
            foreach (TabItem t in Tabs) if (t.AttachedControl != null) t.AttachedControl.Visible = t == newTab;
            if (newTab != null && newTab.AttachedControl != null) newTab.AttachedControl.BringToFront();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Graphics g = e.Graphics;
            g.Clear(SystemColors.Control);
            m_rects.Clear();
            int x = 2;
            foreach (TabItem t in Tabs)
            {
                if (!t.Visible) continue;
                Font f = t == m_selected && SelectedTabFont != null ? SelectedTabFont : Font;
                int w = (int)g.MeasureString(t.Text, f).Width + 16 + (t.Image != null ? 18 : 0);
                Rectangle r = new Rectangle(x, 2, w, Height - 3);
                m_rects.Add(new KeyValuePair<TabItem, Rectangle>(t, r));
                using (Brush b = new SolidBrush(t == m_selected ? SystemColors.Window : SystemColors.ControlLight)) g.FillRectangle(b, r);
                g.DrawRectangle(SystemPens.ControlDark, r);
                int tx = r.X + 8;
                if (t.Image != null) { g.DrawImage(t.Image, tx, r.Y + (r.Height - 16) / 2, 16, 16); tx += 18; }
                TextRenderer.DrawText(g, t.Text, f, new Rectangle(tx, r.Y, r.Right - tx, r.Height), SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
                x += w + 1;
            }
            g.DrawLine(SystemPens.ControlDark, 0, Height - 1, Width, Height - 1);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            foreach (KeyValuePair<TabItem, Rectangle> p in m_rects)
                if (p.Value.Contains(e.Location))
                {
                    Select(p.Key, eEventSource.Mouse);
                    p.Key.RaiseClick();
                    return;
                }
        }

        public void RecalcLayout() { Invalidate(); }
    }

    /// <summary>Tabs above panels: the selected tab's TabControlPanel shows.</summary>
    public class TabControl : Panel, System.ComponentModel.ISupportInitialize
    {
        private readonly TabStrip m_strip = new TabStrip();

        // designer code (010 ActionsPane1) wraps the control's set-up in BeginInit/EndInit
        void System.ComponentModel.ISupportInitialize.BeginInit() { }
        void System.ComponentModel.ISupportInitialize.EndInit() { }

        public TabControl()
        {
            m_strip.Dock = DockStyle.Top;
            m_strip.SelectedTabChanged += delegate(object s, TabStripTabChangedEventArgs e) { if (SelectedTabChanged != null) SelectedTabChanged(this, e); };
            Controls.Add(m_strip);
        }

        public event TabStripTabChangedEventHandler SelectedTabChanged;

        public TabsCollection Tabs { get { return m_strip.Tabs; } }
        public TabStrip TabStrip { get { return m_strip; } }
        public TabItem SelectedTab { get { return m_strip.SelectedTab; } set { m_strip.SelectedTab = value; } }
        public TabControlPanel SelectedPanel
        {
            get { return m_strip.SelectedTab == null ? null : m_strip.SelectedTab.AttachedControl as TabControlPanel; }
            set { foreach (TabItem t in Tabs) if (t.AttachedControl == value) { SelectedTab = t; return; } }
        }
        public int SelectedTabIndex { get { return m_strip.SelectedTabIndex; } set { m_strip.SelectedTabIndex = value; } }
        public Font SelectedTabFont { get { return m_strip.SelectedTabFont; } set { m_strip.SelectedTabFont = value; } }
        public eTabStripStyle Style { get { return m_strip.Style; } set { m_strip.Style = value; } }
        public eTabLayoutType TabLayoutType { get { return m_strip.TabLayoutType; } set { m_strip.TabLayoutType = value; } }
        public bool CanReorderTabs { get; set; }
        public bool ThemeAware { get; set; }
        public bool AntiAlias { get; set; }
        public bool Animate { get; set; }
        public bool ShowFocusRectangle { get { return m_strip.ShowFocusRectangle; } set { m_strip.ShowFocusRectangle = value; } }
        public ColorScheme ColorScheme { get { return m_strip.ColorScheme; } }
        public ImageList ImageList { get { return m_strip.ImageList; } set { m_strip.ImageList = value; } }

        public void RecalcLayout() { m_strip.Invalidate(); }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (e.Control is TabControlPanel)
            {
                e.Control.Visible = ((TabControlPanel)e.Control).TabItem == m_strip.SelectedTab;
                m_strip.SendToBack();
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            foreach (TabItem t in Tabs) if (t.AttachedControl != null) t.AttachedControl.Visible = t == SelectedTab;
        }
    }

    public class TabControlPanel : PanelEx
    {
        public TabItem TabItem { get; set; }
    }
}

namespace DevComponents.DotNetBar.Controls
{
    public class DataGridViewX : DataGridView
    {
        /// <summary>
        /// PaintEnhancedSelection is only stored in this stub, so selected cells look as they do in
        /// a standard DataGridView. DotNetBar's grid paints the selection in its own enhanced style
        /// when it is set.
        /// </summary>
        public bool PaintEnhancedSelection { get; set; }
    }
}

namespace DevComponents.Editors
{
    /// <summary>An entry of a combo box list.</summary>
    public class ComboItem
    {
        public ComboItem() { Text = ""; ImageIndex = -1; }
        public ComboItem(string text) : this() { Text = text; }
        public string Text { get; set; }
        public object Tag { get; set; }
        public int ImageIndex { get; set; }
        public Image Image { get; set; }
        public Color ForeColor { get; set; }
        public override string ToString() { return Text; }
    }
}
