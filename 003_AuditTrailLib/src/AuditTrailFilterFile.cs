using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using DevComponents.DotNetBar;

namespace AuditTrailLib
{
	/// <summary>
	/// The saved views (named filters) in the file AuditTrail.FILTERS, an XML file shared by the
	/// audit trail program and the dashboard's audit trail widget: one Filter element a view, the
	/// default view named by the root's Default attribute.
	/// </summary>
	public class AuditTrailFilterFile
	{
		public delegate void invokePopulateToCombobox(ComboBoxItem combo, AuditTrailFilter activeFilter, bool clear);

		private string m_fileName;
		private List<AuditTrailFilter> m_filters = new List<AuditTrailFilter>();
		private string m_defaultName = "";

		public AuditTrailFilterFile(string fileName)
		{
			m_fileName = fileName;
		}

		#region File

		/// <summary>
		/// False when the file is missing or can't be read; the views are then empty.
		/// </summary>
		public bool loadFromFile()
		{
			m_filters.Clear();
			m_defaultName = "";
			try
			{
				XElement root = XDocument.Load(m_fileName).Root;
				m_defaultName = (string) root.Attribute("Default") ?? "";
				foreach (XElement x in root.Elements("Filter"))
				{
					AuditTrailFilter f = new AuditTrailFilter();
					f.m_filterName = (string) x.Attribute("Name") ?? "";
					f.m_auditType = (AuditTrailDefns.AUDITTRAILTYPE) (int) x.Attribute("Type");
					f.m_areaName = (string) x.Attribute("Area") ?? "";
					f.m_objectID = (string) x.Attribute("Object") ?? "";
					f.m_stationName = (string) x.Attribute("Station") ?? "";
					f.m_userName = (string) x.Attribute("User") ?? "";
					f.m_approvedBy = (string) x.Attribute("ApprovedBy") ?? "";

					AuditPeriod p = f.m_auditPeriod;
					p.beginUpdate();
					p.periodType = (AuditPeriod.PERIODTYPE) Enum.Parse(typeof(AuditPeriod.PERIODTYPE), (string) x.Attribute("Period"));
					p.showUTC = (bool) x.Attribute("ShowUTC");
					p.periodStartUTC = DateTime.Parse((string) x.Attribute("StartUTC"), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);
					p.periodEndUTC = DateTime.Parse((string) x.Attribute("EndUTC"), CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal);
					p.periodTimeSpan = TimeSpan.FromSeconds((double) x.Attribute("SpanSeconds"));
					p.periodEndNow = (bool) x.Attribute("EndNow");
					p.endUpdate();

					m_filters.Add(f);
				}
				return true;
			}
			catch
			{
				return false;
			}
		}

		public bool saveToFile()
		{
			XElement root = new XElement("AuditTrailFilters", new XAttribute("Default", m_defaultName));
			foreach (AuditTrailFilter f in m_filters)
			{
				AuditPeriod p = f.m_auditPeriod;
				root.Add(new XElement("Filter",
					new XAttribute("Name", f.m_filterName),
					new XAttribute("Period", p.periodType.ToString()),
					new XAttribute("ShowUTC", p.showUTC),
					new XAttribute("StartUTC", p.periodStartUTC.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)),
					new XAttribute("EndUTC", p.periodEndUTC.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)),
					new XAttribute("SpanSeconds", (long) p.periodTimeSpan.TotalSeconds),
					new XAttribute("EndNow", p.periodEndNow),
					new XAttribute("Type", (int) f.m_auditType),
					new XAttribute("Area", f.m_areaName),
					new XAttribute("Object", f.m_objectID),
					new XAttribute("Station", f.m_stationName),
					new XAttribute("User", f.m_userName),
					new XAttribute("ApprovedBy", f.m_approvedBy)));
			}
			try
			{
				new XDocument(root).Save(m_fileName);
				return true;
			}
			catch
			{
				return false;
			}
		}

		public bool isEqual(AuditTrailFilterFile other)
		{
			if (other == null || m_defaultName != other.m_defaultName || m_filters.Count != other.m_filters.Count)
			{
				return false;
			}
			for (int i = 0; i < m_filters.Count; i++)
			{
				if (m_filters[i].m_filterName != other.m_filters[i].m_filterName || !m_filters[i].isEqual(other.m_filters[i]))
				{
					return false;
				}
			}
			return true;
		}

		#endregion

		#region Views

		private AuditTrailFilter find(string name)
		{
			return m_filters.Find(f => f.m_filterName == name);
		}

		/// <summary>
		/// A copy of the default view, or null when there is none.
		/// </summary>
		public AuditTrailFilter getDefaultFilter()
		{
			return getFilterByName(m_defaultName);
		}

		/// <summary>
		/// A copy of the named view, or null when there is none.
		/// </summary>
		public AuditTrailFilter getFilterByName(string name)
		{
			AuditTrailFilter f = find(name);
			return f == null ? null : new AuditTrailFilter(f);
		}

		/// <summary>
		/// Asks for a name and saves the filter under it (replacing a view of that name); the
		/// filter then carries the new name.
		/// </summary>
		public bool queryNameAndSaveAsNewFilter(IWin32Window owner, string caption, AuditTrailFilter theFilter)
		{
			string name = InputDialog.Query(owner, caption, "Name of the view:", 64);
			if (name == null)
			{
				return false;
			}
			AuditTrailFilter old = find(name);
			if (old != null)
			{
				m_filters.Remove(old);
			}
			theFilter.m_filterName = name;
			m_filters.Add(new AuditTrailFilter(theFilter));
			return true;
		}

		public bool updateFilter(AuditTrailFilter theFilter)
		{
			AuditTrailFilter f = find(theFilter.m_filterName);
			if (f == null)
			{
				return false;
			}
			f.copyFrom(theFilter);
			return true;
		}

		public bool deleteFilter(AuditTrailFilter theFilter)
		{
			AuditTrailFilter f = find(theFilter.m_filterName);
			if (f == null)
			{
				return false;
			}
			m_filters.Remove(f);
			if (m_defaultName == f.m_filterName)
			{
				m_defaultName = "";
			}
			return true;
		}

		public bool setDefaultFilter(AuditTrailFilter theFilter)
		{
			if (find(theFilter.m_filterName) == null)
			{
				return false;
			}
			m_defaultName = theFilter.m_filterName;
			return true;
		}

		#endregion

		#region Combo boxes

		/// <summary>
		/// Adds the view names (after clearing the combo when clear is set) and selects the
		/// active filter's view.
		/// </summary>
		public void populateToCombobox(ComboBoxItem combo, AuditTrailFilter activeFilter, bool clear)
		{
			if (clear)
			{
				combo.Items.Clear();
			}
			foreach (AuditTrailFilter f in m_filters)
			{
				combo.Items.Add(f.m_filterName);
			}
			combo.SelectedIndex = combo.Items.IndexOf(activeFilter.m_filterName);
		}

		public void populateToCombobox(ComboBox combo, AuditTrailFilter activeFilter, bool clear)
		{
			if (clear)
			{
				combo.Items.Clear();
			}
			foreach (AuditTrailFilter f in m_filters)
			{
				combo.Items.Add(f.m_filterName);
			}
			combo.SelectedIndex = combo.Items.IndexOf(activeFilter.m_filterName);
		}

		#endregion
	}
}
