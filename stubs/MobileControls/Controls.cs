// Stand-in for the ASP.NET MobileControls (see MobilePage.cs): Form, Panel, Label, Command,
// TextBox, Image, StyleSheet, DeviceSpecific with its templates, Calendar. Each renders
// plain HTML and raises the events the portal's code handles.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Web;
using System.Web.Mobile;
using System.Web.UI;

namespace System.Web.UI.MobileControls
{
	public class MobileControl : Control
	{
		/// <summary>A line break follows the control unless set false.</summary>
		public bool BreakAfter
		{
			get { object o = ViewState["BreakAfter"]; return o == null || (bool)o; }
			set { ViewState["BreakAfter"] = value; }
		}

		/// <summary>The form this control sits in.</summary>
		public Form Form
		{
			get
			{
				for (Control c = Parent; c != null; c = c.Parent)
					if (c is Form)
						return (Form)c;
				return null;
			}
		}

		/// <summary>True when the control is drawn in this response: visible and in the active form.</summary>
		protected bool IsShown
		{
			get
			{
				MobilePage page = Page as MobilePage;
				return page != null && Visible && Form != null && page.ActiveForm == Form;
			}
		}

		protected void WriteBreak(HtmlTextWriter writer)
		{
			if (BreakAfter)
				writer.Write("<br />\n");
		}

		protected static void WriteAttr(HtmlTextWriter writer, string name, string value)
		{
			writer.Write(" " + name + "=\"");
			writer.WriteEncodedText(value ?? "");
			writer.Write("\"");
		}
	}

	public class PagerStyle
	{
		public string NextPageText { get; set; }
		public string PreviousPageText { get; set; }
		public string PageLabel { get; set; }
	}

	public class Panel : MobileControl
	{
		/// <summary>The content template of the first DeviceSpecific choice whose filter the browser passes goes in Controls[0].</summary>
		protected override void OnInit(EventArgs e)
		{
			foreach (Control c in Controls)
			{
				DeviceSpecific ds = c as DeviceSpecific;
				if (ds == null)
					continue;
				DeviceSpecificChoice choice = ds.SelectChoice(Context);
				if (choice != null && choice.ContentTemplate != null)
				{
					TemplateContainer container = new TemplateContainer();
					choice.ContentTemplate.InstantiateIn(container);
					Controls.AddAt(0, container);
				}
				break;
			}
			base.OnInit(e);
		}

		protected override void Render(HtmlTextWriter writer)
		{
			writer.Write("<div>");
			RenderChildren(writer);
			writer.Write("</div>\n");
		}
	}

	public class TemplateContainer : Panel, INamingContainer
	{
	}

	public class Form : Panel, IPostBackDataHandler
	{
		private PagerStyle pagerStyle = new PagerStyle();
		private int pageCount = 1;

		public PagerStyle PagerStyle
		{
			get { return pagerStyle; }
		}

		/// <summary>Page of the paged lists shown (0 = first).</summary>
		public int CurrentPage
		{
			get { object o = ViewState["CurrentPage"]; return o == null ? 0 : (int)o; }
			set { ViewState["CurrentPage"] = value; }
		}

		/// <summary>Called by paged lists while they render, with the number of pages they need.</summary>
		internal void NeedPages(int count)
		{
			if (count > pageCount)
				pageCount = count;
		}

		protected override void Render(HtmlTextWriter writer)
		{
			writer.Write("<div>");
			RenderChildren(writer);
			if (pageCount > 1)
			{
				writer.Write("<div>");
				if (!string.IsNullOrEmpty(PagerStyle.PageLabel))
					writer.WriteEncodedText(string.Format(PagerStyle.PageLabel, CurrentPage + 1, pageCount) + " ");
				if (CurrentPage > 0)
					writer.Write("<button type=\"submit\" name=\"" + UniqueID + "\" value=\"" + (CurrentPage - 1) + "\">" + HttpUtility.HtmlEncode(PagerStyle.PreviousPageText ?? "Previous") + "</button> ");
				if (CurrentPage < pageCount - 1)
					writer.Write("<button type=\"submit\" name=\"" + UniqueID + "\" value=\"" + (CurrentPage + 1) + "\">" + HttpUtility.HtmlEncode(PagerStyle.NextPageText ?? "Next") + "</button>");
				writer.Write("</div>\n");
			}
			writer.Write("</div>\n");
		}

		bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			int page;
			if (int.TryParse(postCollection[postDataKey], out page))
				CurrentPage = page;
			return false;
		}

		void IPostBackDataHandler.RaisePostDataChangedEvent()
		{
		}
	}

	public class Label : MobileControl
	{
		public string Text
		{
			get { return (string)ViewState["Text"] ?? ""; }
			set { ViewState["Text"] = value; }
		}

		protected override void AddParsedSubObject(object obj)
		{
			if (obj is LiteralControl)
				Text = ((LiteralControl)obj).Text.Trim();
		}

		protected override void Render(HtmlTextWriter writer)
		{
			writer.Write("<span>");
			writer.WriteEncodedText(Text);
			writer.Write("</span>");
			WriteBreak(writer);
		}
	}

	public class Command : MobileControl, IPostBackEventHandler
	{
		private static readonly object EventClick = new object();

		public string Text
		{
			get { return (string)ViewState["Text"] ?? ""; }
			set { ViewState["Text"] = value; }
		}

		public string SoftkeyLabel
		{
			get { return (string)ViewState["SoftkeyLabel"] ?? ""; }
			set { ViewState["SoftkeyLabel"] = value; }
		}

		public event EventHandler Click
		{
			add { Events.AddHandler(EventClick, value); }
			remove { Events.RemoveHandler(EventClick, value); }
		}

		/// <summary>
		/// Only Click is raised here. The real Command also raises ItemCommand with its CommandName
		/// and CommandArgument, which this stub does not have.
		/// </summary>
		void IPostBackEventHandler.RaisePostBackEvent(string eventArgument)
		{
			EventHandler h = (EventHandler)Events[EventClick];
			if (h != null)
				h(this, EventArgs.Empty);
		}

		protected override void Render(HtmlTextWriter writer)
		{
			writer.Write("<button type=\"submit\"");
			WriteAttr(writer, "name", UniqueID);
			writer.Write(" value=\"1\">");
			writer.WriteEncodedText(Text);
			writer.Write("</button>");
			WriteBreak(writer);
		}
	}

	public class TextBox : MobileControl, IPostBackDataHandler
	{
		private static readonly object EventTextChanged = new object();

		public string Text
		{
			get { return (string)ViewState["Text"] ?? ""; }
			set { ViewState["Text"] = value; }
		}

		public bool Numeric
		{
			get { object o = ViewState["Numeric"]; return o != null && (bool)o; }
			set { ViewState["Numeric"] = value; }
		}

		public bool Password
		{
			get { object o = ViewState["Password"]; return o != null && (bool)o; }
			set { ViewState["Password"] = value; }
		}

		public int Size
		{
			get { object o = ViewState["Size"]; return o == null ? 0 : (int)o; }
			set { ViewState["Size"] = value; }
		}

		public event EventHandler TextChanged
		{
			add { Events.AddHandler(EventTextChanged, value); }
			remove { Events.RemoveHandler(EventTextChanged, value); }
		}

		bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			string s = postCollection[postDataKey];
			if (s == null || s == Text)
				return false;
			Text = s;
			return true;
		}

		void IPostBackDataHandler.RaisePostDataChangedEvent()
		{
			EventHandler h = (EventHandler)Events[EventTextChanged];
			if (h != null)
				h(this, EventArgs.Empty);
		}

		protected override void Render(HtmlTextWriter writer)
		{
			writer.Write("<input");
			WriteAttr(writer, "type", Password ? "password" : "text");
			if (Numeric)
				writer.Write(" inputmode=\"decimal\"");
			if (Size > 0)
				WriteAttr(writer, "size", Size.ToString());
			WriteAttr(writer, "name", UniqueID);
			WriteAttr(writer, "value", Password ? "" : Text);
			writer.Write(" />");
			WriteBreak(writer);
		}
	}

	public class Image : MobileControl
	{
		public string ImageUrl
		{
			get { return (string)ViewState["ImageUrl"] ?? ""; }
			set { ViewState["ImageUrl"] = value; }
		}

		public string AlternateText
		{
			get { return (string)ViewState["AlternateText"] ?? ""; }
			set { ViewState["AlternateText"] = value; }
		}

		protected override void Render(HtmlTextWriter writer)
		{
			writer.Write("<img");
			WriteAttr(writer, "src", ImageUrl);
			WriteAttr(writer, "alt", AlternateText);
			writer.Write(" />");
			WriteBreak(writer);
		}
	}

	/// <summary>Style sheet of the page; the plain HTML rendering has no styles to apply.</summary>
	public class StyleSheet : MobileControl
	{
		protected override void Render(HtmlTextWriter writer)
		{
		}
	}

	/// <summary>Picks one of its Choice elements by device filter; the enclosing Panel shows its template.</summary>
	[ParseChildren(false)]
	[ControlBuilder(typeof(DeviceSpecificBuilder))]
	public class DeviceSpecific : Control
	{
		internal DeviceSpecificChoice SelectChoice(HttpContext context)
		{
			MobileCapabilities caps = context.Request.Browser as MobileCapabilities;
			foreach (Control c in Controls)
			{
				DeviceSpecificChoice choice = c as DeviceSpecificChoice;
				if (choice == null)
					continue;
				// The filter is tested with a null argument, as this Choice has no Argument
				// property. The real DeviceSpecificChoice passes its Argument to HasCapability, so
				// filters that compare against an argument can only match there. A browser whose
				// capabilities are not MobileCapabilities gets only a choice with no filter.
				if (string.IsNullOrEmpty(choice.Filter) || (caps != null && caps.HasCapability(choice.Filter, null)))
					return choice;
			}
			return null;
		}

		protected override void Render(HtmlTextWriter writer)
		{
		}
	}

	public class DeviceSpecificBuilder : ControlBuilder
	{
		public override Type GetChildControlType(string tagName, IDictionary attribs)
		{
			if (string.Compare(tagName, "Choice", true, CultureInfo.InvariantCulture) == 0)
				return typeof(DeviceSpecificChoice);
			return null;
		}

		public override bool AllowWhitespaceLiterals()
		{
			return false;
		}
	}

	[ParseChildren(true)]
	public class DeviceSpecificChoice : Control
	{
		public string Filter { get; set; }

		[TemplateContainer(typeof(TemplateContainer))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public ITemplate ContentTemplate { get; set; }

		protected override void Render(HtmlTextWriter writer)
		{
		}
	}

	/// <summary>Month view with a button per day; picking a day sets SelectedDate and raises SelectionChanged.</summary>
	public class Calendar : MobileControl, IPostBackDataHandler
	{
		private static readonly object EventSelectionChanged = new object();

		public DateTime SelectedDate
		{
			get { object o = ViewState["SelectedDate"]; return o == null ? DateTime.MinValue : (DateTime)o; }
			// Setting SelectedDate also moves VisibleDate to the same month here. The real
			// Calendar leaves VisibleDate as it was, and with none set it shows today's month
			// rather than the selected one.
			set { ViewState["SelectedDate"] = value; ViewState["VisibleDate"] = value; }
		}

		public DateTime VisibleDate
		{
			get { object o = ViewState["VisibleDate"]; return o == null ? DateTime.Today : (DateTime)o; }
			set { ViewState["VisibleDate"] = value; }
		}

		public event EventHandler SelectionChanged
		{
			add { Events.AddHandler(EventSelectionChanged, value); }
			remove { Events.RemoveHandler(EventSelectionChanged, value); }
		}

		bool IPostBackDataHandler.LoadPostData(string postDataKey, NameValueCollection postCollection)
		{
			string s = postCollection[postDataKey];
			DateTime d;
			if (s == null)
				return false;
			if (s.StartsWith("m:"))
			{
				if (DateTime.TryParseExact(s.Substring(2), "yyyy-MM", CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
					VisibleDate = d;
				return false;
			}
			if (!DateTime.TryParseExact(s, "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None, out d))
				return false;
			SelectedDate = d;
			return true;
		}

		void IPostBackDataHandler.RaisePostDataChangedEvent()
		{
			EventHandler h = (EventHandler)Events[EventSelectionChanged];
			if (h != null)
				h(this, EventArgs.Empty);
		}

		protected override void Render(HtmlTextWriter writer)
		{
			DateTime first = new DateTime(VisibleDate.Year, VisibleDate.Month, 1);
			string name = UniqueID;
			writer.Write("<table><tr><td><button type=\"submit\" name=\"" + name + "\" value=\"m:" + first.AddMonths(-1).ToString("yyyy-MM", CultureInfo.InvariantCulture) + "\">&lt;</button></td><td colspan=\"5\">");
			writer.WriteEncodedText(first.ToString("MMMM yyyy"));
			writer.Write("</td><td><button type=\"submit\" name=\"" + name + "\" value=\"m:" + first.AddMonths(1).ToString("yyyy-MM", CultureInfo.InvariantCulture) + "\">&gt;</button></td></tr>\n<tr>");
			// Weeks always start on Monday in this stub: a month starting on a Sunday gets 6 empty
			// cells. The real Calendar starts them by FirstDayOfWeek, which by default follows the
			// culture.
			int offset = ((int)first.DayOfWeek + 6) % 7;
			for (int i = 0; i < offset; i++)
				writer.Write("<td></td>");
			for (DateTime d = first; d.Month == first.Month; d = d.AddDays(1))
			{
				if (d != first && d.DayOfWeek == DayOfWeek.Monday)
					writer.Write("</tr>\n<tr>");
				writer.Write("<td><button type=\"submit\" class=\"lnk\" name=\"" + name + "\" value=\"" + d.ToString("yyyy-MM-dd", CultureInfo.InvariantCulture) + "\">");
				writer.Write(d.Date == SelectedDate.Date ? "<b>" + d.Day + "</b>" : d.Day.ToString());
				writer.Write("</button></td>");
			}
			writer.Write("</tr></table>\n");
		}
	}
}
