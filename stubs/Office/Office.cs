// Stand-in for the Office core type library (Microsoft.Office.Core): command bars with their buttons
// and the custom document properties of a workbook, as plain in-memory objects.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Core
{
    public enum MsoTriState { msoTrue = -1, msoFalse = 0, msoCTrue = 1, msoTriStateMixed = -2, msoTriStateToggle = -3 }

    public enum MsoControlType { msoControlButton = 1 }

    public enum MsoDocProperties
    {
        msoPropertyTypeNumber = 1, msoPropertyTypeBoolean = 2, msoPropertyTypeDate = 3,
        msoPropertyTypeString = 4, msoPropertyTypeFloat = 5
    }

    public class DocumentProperty
    {
        internal DocumentProperties Owner;
        public string Name { get; set; }
        public object Value { get; set; }
        public MsoDocProperties Type { get; set; }
        public bool LinkToContent { get; set; }
        public object LinkSource { get; set; }

        public void Delete()
        {
            if (Owner != null)
                Owner.Items.Remove(this);
            Owner = null;
        }
    }

    public class DocumentProperties : IEnumerable
    {
        internal readonly List<DocumentProperty> Items = new List<DocumentProperty>();

        public int Count { get { return Items.Count; } }

        /// <summary>By 1-based position or by name, as in Office.</summary>
        public DocumentProperty this[object Index]
        {
            get
            {
                if (Index is string)
                {
                    foreach (DocumentProperty p in Items)
                        if (string.Equals(p.Name, (string)Index, StringComparison.OrdinalIgnoreCase))
                            return p;
                    throw new ArgumentException("No document property named " + Index);
                }
                return Items[Convert.ToInt32(Index) - 1];
            }
        }

        public DocumentProperty Add(string Name, bool LinkToContent, object Type, object Value, object LinkSource)
        {
            foreach (DocumentProperty p in Items)
                if (string.Equals(p.Name, Name, StringComparison.OrdinalIgnoreCase))
                    throw new ArgumentException("A document property named " + Name + " exists already");
            DocumentProperty prop = new DocumentProperty();
            prop.Owner = this;
            prop.Name = Name;
            prop.LinkToContent = LinkToContent;
            prop.Type = Type is MsoDocProperties ? (MsoDocProperties)Type : MsoDocProperties.msoPropertyTypeString;
            prop.Value = Value;
            prop.LinkSource = LinkSource;
            Items.Add(prop);
            return prop;
        }

        public IEnumerator GetEnumerator()
        {
            return new List<DocumentProperty>(Items).GetEnumerator();
        }
    }

    public delegate void _CommandBarButtonEvents_ClickEventHandler(CommandBarButton Ctrl, ref bool CancelDefault);

    public class CommandBarControl
    {
        internal CommandBarControls Owner;
        public string Caption { get; set; }
        public bool Temporary { get; set; }
        public bool Visible { get; set; }
        public bool Enabled { get; set; }
        public object Tag { get; set; }

        public CommandBarControl() { Visible = true; Enabled = true; }

        /// <summary>
        /// The Temporary argument is ignored and the control is always removed from its collection,
        /// whereas in Office a true value deletes it only for the current session.
        /// </summary>
        public void Delete(object Temporary = null)
        {
            if (Owner != null)
                Owner.Items.Remove(this);
            Owner = null;
        }
    }

    public class CommandBarButton : CommandBarControl
    {
        public event _CommandBarButtonEvents_ClickEventHandler Click;

        /// <summary>Runs the Click handlers as a click of the button does.</summary>
        public void Execute()
        {
            bool cancel = false;
            if (Click != null)
                Click(this, ref cancel);
        }
    }

    public class CommandBarControls : IEnumerable
    {
        internal readonly List<CommandBarControl> Items = new List<CommandBarControl>();

        public int Count { get { return Items.Count; } }

        public CommandBarControl this[object Index] { get { return Items[Convert.ToInt32(Index) - 1]; } }

        /// <summary>
        /// This always creates a CommandBarButton and ignores Type, Id and Parameter. Office
        /// instead builds the kind of control that Type names (an edit box, a drop-down, a popup)
        /// and copies a built-in control when Id is given.
        /// </summary>
        public CommandBarControl Add(object Type, object Id, object Parameter, object Before, object Temporary)
        {
            CommandBarButton button = new CommandBarButton();
            button.Owner = this;
            button.Temporary = Temporary is bool && (bool)Temporary;
            if (Before is int && (int)Before >= 1 && (int)Before <= Items.Count)
                Items.Insert((int)Before - 1, button);
            else
                Items.Add(button);
            return button;
        }

        public IEnumerator GetEnumerator() { return new List<CommandBarControl>(Items).GetEnumerator(); }
    }

    public class CommandBar
    {
        public CommandBar(string name) { Name = name; Controls = new CommandBarControls(); Visible = true; Enabled = true; }

        public string Name { get; set; }
        public bool Visible { get; set; }
        public bool Enabled { get; set; }
        public CommandBarControls Controls { get; private set; }

        /// <summary>Back to the built-in state: the stand-in's bars have no built-in controls.</summary>
        public void Reset()
        {
            Controls.Items.Clear();
        }
    }

    public class CommandBars : IEnumerable
    {
        readonly List<CommandBar> bars = new List<CommandBar>();

        public CommandBars(params string[] names)
        {
            foreach (string name in names)
                bars.Add(new CommandBar(name));
        }

        public int Count { get { return bars.Count; } }

        public CommandBar this[object Index]
        {
            get
            {
                if (Index is string)
                {
                    foreach (CommandBar bar in bars)
                        if (string.Equals(bar.Name, (string)Index, StringComparison.OrdinalIgnoreCase))
                            return bar;
                    throw new ArgumentException("No command bar named " + Index);
                }
                return bars[Convert.ToInt32(Index) - 1];
            }
        }

        public IEnumerator GetEnumerator() { return bars.GetEnumerator(); }
    }
}
