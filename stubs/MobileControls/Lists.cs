// Stand-in for the ASP.NET MobileControls lists (see MobilePage.cs): List, SelectionList and
// ObjectList with their items, fields and event types. Items (and an ObjectList's fields) are
// kept in the view state, so they survive postbacks without binding again.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Web;
using System.Web.UI;

namespace System.Web.UI.MobileControls
{
	public class MobileListItem
	{
		public MobileListItem(string text) : this(text, text)
		{
		}

		public MobileListItem(string text, string value)
		{
			Text = text;
			Value = value;
		}

		public string Text { get; set; }
		public string Value { get; set; }
		public bool Selected { get; set; }
		public int Index { get; internal set; }
	}

	public class MobileListItemCollection : IEnumerable
	{
		private ArrayList items = new ArrayList();

		public int Count { get { return items.Count; } }

		public MobileListItem this[int index] { get { return (MobileListItem)items[index]; } }

		public void Add(string text)
		{
			Add(new MobileListItem(text));
		}

		public void Add(MobileListItem item)
		{
			item.Index = items.Count;
			items.Add(item);
		}

		public void Clear()
		{
			items.Clear();
		}

		public IEnumerator GetEnumerator()
		{
			return items.GetEnumerator();
		}
	}

	public class ListCommandEventArgs : EventArgs
	{
		public ListCommandEventArgs(MobileListItem item)
		{
			ListItem = item;
		}

		public MobileListItem ListItem { get; private set; }
	}

	public delegate void ListCommandEventHandler(object sender, ListCommandEventArgs e);

	/// <summary>Shared part of List and SelectionList: items bound from a data source and kept in the view state.</summary>
	public abstract class ListBase : MobileControl
	{
		private MobileListItemCollection items = new MobileListItemCollection();

		public object DataSource { get; set; }
		public string DataTextField { get; set; }
		public string DataValueField { get; set; }

		public MobileListItemCollection Items { get { return items; } }

		protected override void OnDataBinding(EventArgs e)
		{
			base.OnDataBinding(e);
			IEnumerable source = DataSource as IEnumerable;
			if (source == null)
				return;
			items.Clear();
			foreach (object o in source)
			{
				string text = Field(o, DataTextField);
				string value = string.IsNullOrEmpty(DataValueField) ? text : Field(o, DataValueField);
				items.Add(new MobileListItem(text, value));
			}
		}

		internal static string Field(object o, string name)
		{
			if (o == null)
				return "";
			if (string.IsNullOrEmpty(name))
				return o.ToString();
			PropertyDescriptor pd = TypeDescriptor.GetProperties(o).Find(name, true);
			if (pd == null)
				throw new HttpException("DataBinding: '" + o.GetType() + "' does not contain a property with the name '" + name + "'.");
			object v = pd.GetValue(o);
			return v == null ? "" : v.ToString();
		}

		protected override object SaveViewState()
		{
			string[] t = new string[items.Count], v = new string[items.Count];
			bool[] s = new bool[items.Count];
			for (int i = 0; i < items.Count; i++)
			{
				t[i] = items[i].Text;
				v[i] = items[i].Value;
				s[i] = items[i].Selected;
			}
			return new object[] { base.SaveViewState(), t, v, s };
		}

		protected override void LoadViewState(object savedState)
		{
			object[] state = (object[])savedState;
			base.LoadViewState(state[0]);
			string[] t = (string[])state[1], v = (string[])state[2];
			bool[] s = (bool[])state[3];
			items.Clear();
			for (int i = 0; i < t.Length; i++)
			{
				MobileListItem item = new MobileListItem(t[i], v[i]);
				item.Selected = s[i];
				items.Add(item);
			}
		}
	}

	/// <summary>A list whose items, when ItemCommand is handled, are buttons that raise it.</summary>
	public class List : ListBase, IPostBackDataHandler
	{
		private static readonly object EventItemCommand = new object();
		private int clicked = -1;

		public int ItemsPerPage
		{
			get { object o = ViewState["ItemsPerPage"]; return o == null ? 0 : (int)o; }
			set { ViewState["ItemsPerPage"] = value; }
		}

		public event ListCommandEventHandler ItemCommand
		{
			add { Events.AddHandler(EventItemCommand, value); }
			remove { Events.RemoveHandler(EventItemCommand, value); }
		}

		bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			return int.TryParse(postCollection[postDataKey], out clicked) && clicked >= 0 && clicked < Items.Count;
		}

		void IPostBackDataHandler.RaisePostDataChangedEvent()
		{
			ListCommandEventHandler h = (ListCommandEventHandler)Events[EventItemCommand];
			if (h != null)
				h(this, new ListCommandEventArgs(Items[clicked]));
		}

		protected override void Render(HtmlTextWriter writer)
		{
			bool commands = Events[EventItemCommand] != null;
			int first = 0, last = Items.Count;
			if (ItemsPerPage > 0 && Form != null)
			{
				Form.NeedPages((Items.Count + ItemsPerPage - 1) / ItemsPerPage);
				first = Math.Min(Form.CurrentPage * ItemsPerPage, Items.Count);
				last = Math.Min(first + ItemsPerPage, Items.Count);
			}
			writer.Write("<ul>");
			for (int i = first; i < last; i++)
			{
				writer.Write("<li>");
				if (commands)
					writer.Write("<button type=\"submit\" class=\"lnk\" name=\"" + UniqueID + "\" value=\"" + i + "\">");
				writer.WriteEncodedText(Items[i].Text);
				if (commands)
					writer.Write("</button>");
				writer.Write("</li>");
			}
			writer.Write("</ul>\n");
		}
	}

	public enum ListSelectType
	{
		DropDown,
		ListBox,
		Radio,
		MultiSelectListBox,
		CheckBox
	}

	/// <summary>A drop-down, list box, radio or check-box selection; the browser's choice is read back on postback.</summary>
	public class SelectionList : ListBase, IPostBackDataHandler
	{
		public ListSelectType SelectType
		{
			get { object o = ViewState["SelectType"]; return o == null ? ListSelectType.DropDown : (ListSelectType)o; }
			set { ViewState["SelectType"] = value; }
		}

		public int Rows
		{
			get { object o = ViewState["Rows"]; return o == null ? 4 : (int)o; }
			set { ViewState["Rows"] = value; }
		}

		public bool IsMultiSelect
		{
			get { return SelectType == ListSelectType.MultiSelectListBox || SelectType == ListSelectType.CheckBox; }
		}

		public int SelectedIndex
		{
			get
			{
				foreach (MobileListItem item in Items)
					if (item.Selected)
						return item.Index;
				return -1;
			}
			set
			{
				foreach (MobileListItem item in Items)
					item.Selected = item.Index == value;
			}
		}

		public MobileListItem Selection
		{
			get { int i = SelectedIndex; return i < 0 ? null : Items[i]; }
		}

		protected override void OnPreRender(EventArgs e)
		{
			base.OnPreRender(e);
			// So that an empty choice (no box ticked) also reaches LoadPostData next time.
			if (IsShown)
				Page.RegisterRequiresPostBack(this);
		}

		bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			string[] posted = postCollection.GetValues(postDataKey) ?? new string[0];
			foreach (MobileListItem item in Items)
				item.Selected = Array.IndexOf(posted, item.Index.ToString()) >= 0;
			return false;
		}

		/// <summary>
		/// Empty here, and LoadPostData always returns false, so no event follows a new choice. The
		/// real SelectionList raises SelectedIndexChanged when the posted selection differs from
		/// the previous one.
		/// </summary>
		void IPostBackDataHandler.RaisePostDataChangedEvent()
		{
		}

		protected override void Render(HtmlTextWriter writer)
		{
			ListSelectType type = SelectType;
			if (type == ListSelectType.Radio || type == ListSelectType.CheckBox)
			{
				foreach (MobileListItem item in Items)
				{
					writer.Write("<label><input type=\"" + (type == ListSelectType.Radio ? "radio" : "checkbox") + "\"");
					WriteAttr(writer, "name", UniqueID);
					writer.Write(" value=\"" + item.Index + "\"" + (item.Selected ? " checked" : "") + " />");
					writer.WriteEncodedText(item.Text);
					writer.Write("</label><br />\n");
				}
				return;
			}
			writer.Write("<select");
			WriteAttr(writer, "name", UniqueID);
			if (type != ListSelectType.DropDown)
				writer.Write(" size=\"" + Rows + "\"");
			if (type == ListSelectType.MultiSelectListBox)
				writer.Write(" multiple");
			writer.Write(">");
			int selected = SelectedIndex;
			foreach (MobileListItem item in Items)
			{
				bool sel = IsMultiSelect ? item.Selected : item.Index == selected;
				writer.Write("<option value=\"" + item.Index + "\"" + (sel ? " selected" : "") + ">");
				writer.WriteEncodedText(item.Text);
				writer.Write("</option>");
			}
			writer.Write("</select>");
			WriteBreak(writer);
		}
	}

	public class ObjectListField
	{
		public string DataField { get; set; }
		public string Title { get; set; }
		private bool visible = true;
		public bool Visible { get { return visible; } set { visible = value; } }
	}

	public class ObjectListFieldCollection : IEnumerable
	{
		private ArrayList fields = new ArrayList();

		public int Count { get { return fields.Count; } }

		public ObjectListField this[int index] { get { return (ObjectListField)fields[index]; } }

		public void Add(ObjectListField field)
		{
			fields.Add(field);
		}

		public void Clear()
		{
			fields.Clear();
		}

		public IEnumerator GetEnumerator()
		{
			return fields.GetEnumerator();
		}
	}

	/// <summary>One row of an ObjectList: its field values as text, by field index or field name.</summary>
	public class ObjectListItem
	{
		private readonly ObjectList owner;
		private readonly string[] values;

		internal ObjectListItem(ObjectList owner, string[] values, int index)
		{
			this.owner = owner;
			this.values = values;
			Index = index;
		}

		internal string[] Values { get { return values; } }

		public int Index { get; private set; }

		public string this[int index]
		{
			get { return values[index]; }
			set { values[index] = value; }
		}

		public string this[string fieldName]
		{
			get
			{
				for (int i = 0; i < owner.Fields.Count; i++)
				{
					ObjectListField f = owner.Fields[i];
					if (string.Equals(f.DataField, fieldName, StringComparison.OrdinalIgnoreCase))
						return values[i];
				}
				return null;
			}
		}
	}

	public class ObjectListItemCollection : IEnumerable
	{
		private ArrayList items = new ArrayList();

		public int Count { get { return items.Count; } }

		public ObjectListItem this[int index] { get { return (ObjectListItem)items[index]; } }

		internal void Add(ObjectListItem item)
		{
			items.Add(item);
		}

		internal void Clear()
		{
			items.Clear();
		}

		public IEnumerator GetEnumerator()
		{
			return items.GetEnumerator();
		}
	}

	public enum ObjectListViewMode
	{
		List,
		Commands,
		Details
	}

	public class ObjectListCommandEventArgs : EventArgs
	{
		public ObjectListCommandEventArgs(ObjectListItem item, string commandName)
		{
			ListItem = item;
			CommandName = commandName;
		}

		public ObjectListItem ListItem { get; private set; }
		public string CommandName { get; private set; }
	}

	public delegate void ObjectListCommandEventHandler(object sender, ObjectListCommandEventArgs e);

	/// <summary>
	/// A table of bound objects: the label field of each row is a button raising ItemCommand with
	/// the DefaultCommand; TableFields (names separated by ';') adds columns.
	/// </summary>
	public class ObjectList : MobileControl, IPostBackDataHandler
	{
		private static readonly object EventItemCommand = new object();
		private ObjectListFieldCollection fields = new ObjectListFieldCollection();
		private ObjectListItemCollection items = new ObjectListItemCollection();
		private int clicked = -1;

		public object DataSource { get; set; }
		/// <summary>
		/// Stored but never read, and false unless set. The real ObjectList defaults it to true and
		/// builds a field for each property of the bound items. Here only the fields added to
		/// Fields, plus the hidden LabelField one, get values.
		/// </summary>
		public bool AutoGenerateFields { get; set; }
		/// <summary>
		/// Stored but never read: Render always draws the table of rows. The real ObjectList
		/// switches to its commands or details view according to this mode.
		/// </summary>
		public ObjectListViewMode ViewMode { get; set; }

		public string LabelField
		{
			get { return (string)ViewState["LabelField"] ?? ""; }
			set { ViewState["LabelField"] = value; }
		}

		public string TableFields
		{
			get { return (string)ViewState["TableFields"] ?? ""; }
			set { ViewState["TableFields"] = value; }
		}

		public string DefaultCommand
		{
			get { return (string)ViewState["DefaultCommand"] ?? ""; }
			set { ViewState["DefaultCommand"] = value; }
		}

		public int ItemsPerPage
		{
			get { object o = ViewState["ItemsPerPage"]; return o == null ? 0 : (int)o; }
			set { ViewState["ItemsPerPage"] = value; }
		}

		public ObjectListFieldCollection Fields { get { return fields; } }

		public ObjectListItemCollection Items { get { return items; } }

		public event ObjectListCommandEventHandler ItemCommand
		{
			add { Events.AddHandler(EventItemCommand, value); }
			remove { Events.RemoveHandler(EventItemCommand, value); }
		}

		private int FieldIndex(string name)
		{
			for (int i = 0; i < fields.Count; i++)
				if (string.Equals(fields[i].DataField, name, StringComparison.OrdinalIgnoreCase))
					return i;
			return -1;
		}

		protected override void OnDataBinding(EventArgs e)
		{
			base.OnDataBinding(e);
			items.Clear();
			IEnumerable source = DataSource as IEnumerable;
			if (source == null)
				return;
			if (FieldIndex(LabelField) < 0 && LabelField.Length > 0)
			{
				ObjectListField label = new ObjectListField();
				label.DataField = LabelField;
				label.Visible = false;
				fields.Add(label);
			}
			int n = 0;
			foreach (object o in source)
			{
				string[] values = new string[fields.Count];
				for (int i = 0; i < fields.Count; i++)
					values[i] = ListBase.Field(o, fields[i].DataField);
				items.Add(new ObjectListItem(this, values, n++));
			}
		}

		protected override object SaveViewState()
		{
			string[] names = new string[fields.Count], titles = new string[fields.Count];
			bool[] visible = new bool[fields.Count];
			for (int i = 0; i < fields.Count; i++)
			{
				names[i] = fields[i].DataField;
				titles[i] = fields[i].Title;
				visible[i] = fields[i].Visible;
			}
			object[] rows = new object[items.Count];
			for (int i = 0; i < items.Count; i++)
				rows[i] = items[i].Values;
			return new object[] { base.SaveViewState(), names, titles, visible, rows };
		}

		protected override void LoadViewState(object savedState)
		{
			object[] state = (object[])savedState;
			base.LoadViewState(state[0]);
			string[] names = (string[])state[1], titles = (string[])state[2];
			bool[] visible = (bool[])state[3];
			object[] rows = (object[])state[4];
			fields.Clear();
			for (int i = 0; i < names.Length; i++)
			{
				ObjectListField f = new ObjectListField();
				f.DataField = names[i];
				f.Title = titles[i];
				f.Visible = visible[i];
				fields.Add(f);
			}
			items.Clear();
			for (int i = 0; i < rows.Length; i++)
				items.Add(new ObjectListItem(this, (string[])rows[i], i));
		}

		bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			return int.TryParse(postCollection[postDataKey], out clicked) && clicked >= 0 && clicked < items.Count;
		}

		void IPostBackDataHandler.RaisePostDataChangedEvent()
		{
			ObjectListCommandEventHandler h = (ObjectListCommandEventHandler)Events[EventItemCommand];
			// ItemCommand fires with DefaultCommand even when that is empty. The real ObjectList,
			// with no DefaultCommand set, shows the picked item's details instead of raising the
			// event.
			if (h != null)
				h(this, new ObjectListCommandEventArgs(items[clicked], DefaultCommand));
		}

		protected override void Render(HtmlTextWriter writer)
		{
			// Without a LabelField the first field labels the rows.
			int label = LabelField.Length > 0 ? FieldIndex(LabelField) : (fields.Count > 0 ? 0 : -1);
			ArrayList columns = new ArrayList();
			foreach (string name in TableFields.Split(';'))
			{
				int i = FieldIndex(name.Trim());
				if (i >= 0 && i != label)
					columns.Add(i);
			}
			int first = 0, last = items.Count;
			if (ItemsPerPage > 0 && Form != null)
			{
				Form.NeedPages((items.Count + ItemsPerPage - 1) / ItemsPerPage);
				first = Math.Min(Form.CurrentPage * ItemsPerPage, items.Count);
				last = Math.Min(first + ItemsPerPage, items.Count);
			}
			writer.Write("<table border=\"1\" cellspacing=\"0\" cellpadding=\"2\"><tr>");
			if (label >= 0)
				writer.Write("<th>" + HttpUtility.HtmlEncode(fields[label].Title ?? "") + "</th>");
			foreach (int c in columns)
				writer.Write("<th>" + HttpUtility.HtmlEncode(fields[c].Title ?? "") + "</th>");
			writer.Write("</tr>\n");
			for (int r = first; r < last; r++)
			{
				writer.Write("<tr>");
				if (label >= 0)
					writer.Write("<td><button type=\"submit\" class=\"lnk\" name=\"" + UniqueID + "\" value=\"" + r + "\">" + HttpUtility.HtmlEncode(items[r][label]) + "</button></td>");
				foreach (int c in columns)
					writer.Write("<td>" + HttpUtility.HtmlEncode(items[r][c]) + "</td>");
				writer.Write("</tr>\n");
			}
			writer.Write("</table>\n");
		}
	}
}
