using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Odbc;
using System.Windows.Forms;

namespace AuditTrailLib
{
	/// <summary>
	/// Grid of the audit records, read over ODBC from the table AUDITTRAIL with the connect string
	/// of [Environment] SqlServerAuditConnectString. The columns have fixed positions: 0 record id
	/// and 3 type number (both hidden), 1 Date, 2 Type, 4 Subtype, 5 Station, 6 User, 7 Area,
	/// 8 Object, 9 Atom, 10 Value, 11 String, 12 Note, 13 Comments, 14 ApprovedBy.
	/// </summary>
	public class AuditDataGrid : UserControl
	{
		public DataGridView dataGridView;

		private string m_connectString;
		private AuditTrailFilter m_lastFilter;
		private string m_lastState;
		private dbglog m_dbg = new dbglog(FACILITY.AUDITTRAIL);

		private const string SELECT = "SELECT ID, DATE, TYPE, SUBTYPE, STATION, USERNAME, AREA, OBJECT, ATOM, VALUE, STRING, NOTE, COMMENTS, APPROVEDBY FROM AUDITTRAIL";

		public AuditDataGrid()
		{
			dataGridView = new DataGridView();
			dataGridView.Dock = DockStyle.Fill;
			dataGridView.ReadOnly = true;
			dataGridView.AllowUserToAddRows = false;
			dataGridView.AllowUserToDeleteRows = false;
			dataGridView.RowHeadersVisible = false;
			dataGridView.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			// All cells, not the displayed ones: widths that follow the displayed rows make Mono's grid
			// show and hide its scroll bars without end at some sizes (a small dashboard widget).
			dataGridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells;

			string[] headers = { "Id", "Date", "Type", "Type number", "Subtype", "Station", "User", "Area", "Object", "Atom", "Value", "String", "Note", "Comments", "Approved by" };
			foreach (string h in headers)
			{
				dataGridView.Columns.Add(h.Replace(" ", ""), h);
			}
			dataGridView.Columns[0].Visible = false;
			dataGridView.Columns[3].Visible = false;
			dataGridView.Columns[1].DefaultCellStyle.Format = "yyyy-MM-dd HH:mm:ss";

			Controls.Add(dataGridView);
		}

		public void connectToDB(string connectString)
		{
			m_connectString = connectString;
		}

		private OdbcConnection openConnection()
		{
			OdbcConnection con = new OdbcConnection(m_connectString);
			con.Open();
			return con;
		}

		/// <summary>
		/// The WHERE clause of a filter, with its values in order. A period that ends now has no
		/// upper bound, the period ALL no bound at all; empty text filters and type NONE select all.
		/// </summary>
		internal static string buildWhere(AuditTrailFilter filter, List<object> values)
		{
			List<string> terms = new List<string>();
			AuditPeriod p = filter.m_auditPeriod;
			if (p.periodType != AuditPeriod.PERIODTYPE.ALL)
			{
				terms.Add("DATE >= ?");
				values.Add(p.periodStartUTC);
				if (!p.doesPeriodEndNow())
				{
					terms.Add("DATE < ?");
					values.Add(p.periodEndUTC);
				}
			}
			if (filter.m_auditType != AuditTrailDefns.AUDITTRAILTYPE.NONE)
			{
				terms.Add("TYPE = ?");
				values.Add((int) filter.m_auditType);
			}
			string[] columns = { "AREA", "OBJECT", "STATION", "USERNAME", "APPROVEDBY" };
			string[] texts = { filter.m_areaName, filter.m_objectID, filter.m_stationName, filter.m_userName, filter.m_approvedBy };
			for (int i = 0; i < columns.Length; i++)
			{
				if (texts[i] != "")
				{
					terms.Add(columns[i] + " = ?");
					values.Add(texts[i]);
				}
			}
			return terms.Count == 0 ? "" : " WHERE " + String.Join(" AND ", terms.ToArray());
		}

		/// <summary>
		/// Times go as the text 'yyyy-mm-dd hh:mm:ss' that the records hold (a bound timestamp
		/// would carry milliseconds and miss a record on the second of a bound).
		/// </summary>
		private static void addParameters(OdbcCommand cmd, List<object> values)
		{
			foreach (object v in values)
			{
				OdbcParameter par = cmd.Parameters.Add("?", v is int ? OdbcType.Int : OdbcType.VarChar);
				par.Value = v is DateTime ? ((DateTime) v).ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) : v;
			}
		}

		/// <summary>
		/// Reads the records of the filter into the grid, newest first. keepSort keeps the column
		/// the user sorted by, selectId selects that record ("" keeps the selected record) and
		/// keepScroll keeps the scroll position, so a refresh leaves the view where it was.
		/// </summary>
		public void fillUsingFilter(AuditTrailFilter filter, bool keepSort, string selectId, bool keepScroll)
		{
			m_lastFilter = new AuditTrailFilter(filter);

			DataGridViewColumn sortColumn = dataGridView.SortedColumn;
			ListSortDirection direction = dataGridView.SortOrder == SortOrder.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending;
			if (selectId == "" && dataGridView.SelectedRows.Count > 0)
			{
				selectId = Convert.ToString(dataGridView.SelectedRows[0].Cells[0].Value);
			}
			int firstRow = dataGridView.FirstDisplayedScrollingRowIndex;

			List<object[]> rows = new List<object[]>();
			try
			{
				m_lastState = readState();

				List<object> values = new List<object>();
				using (OdbcConnection con = openConnection())
				using (OdbcCommand cmd = new OdbcCommand(SELECT + buildWhere(filter, values) + " ORDER BY DATE DESC", con))
				{
					addParameters(cmd, values);
					using (OdbcDataReader rdr = cmd.ExecuteReader())
					{
						while (rdr.Read())
						{
							DateTime date = DateTime.SpecifyKind(rdr.GetDateTime(1), DateTimeKind.Utc);
							int type = rdr.GetInt32(2);
							object[] row = new object[15];
							row[0] = rdr.GetInt32(0);
							row[1] = filter.m_auditPeriod.showUTC ? date : date.ToLocalTime();
							row[2] = AuditTrailDefns.GetTypeText((AuditTrailDefns.AUDITTRAILTYPE) type);
							row[3] = type;
							for (int i = 3; i < 14; i++)
							{
								row[i + 1] = rdr.IsDBNull(i) ? "" : Convert.ToString(rdr.GetValue(i));
							}
							rows.Add(row);
						}
					}
				}
			}
			catch (Exception ex)
			{
				m_dbg.logException(0, ex, "Failed to read the audit trail");
			}

			dataGridView.SuspendLayout();
			dataGridView.Rows.Clear();
			foreach (object[] row in rows)
			{
				dataGridView.Rows.Add(row);
			}
			if (keepSort && sortColumn != null)
			{
				dataGridView.Sort(sortColumn, direction);
			}
			dataGridView.ClearSelection();
			foreach (DataGridViewRow r in dataGridView.Rows)
			{
				if (selectId != "" && Convert.ToString(r.Cells[0].Value) == selectId)
				{
					r.Selected = true;
				}
			}
			if (keepScroll && firstRow > 0 && firstRow < dataGridView.Rows.Count)
			{
				dataGridView.FirstDisplayedScrollingRowIndex = firstRow;
			}
			dataGridView.ResumeLayout();
		}

		/// <summary>
		/// Number of records and highest id; any insert or delete changes it.
		/// </summary>
		private string readState()
		{
			using (OdbcConnection con = openConnection())
			using (OdbcCommand cmd = new OdbcCommand("SELECT COUNT(*), MAX(ID) FROM AUDITTRAIL", con))
			using (OdbcDataReader rdr = cmd.ExecuteReader())
			{
				rdr.Read();
				return Convert.ToString(rdr.GetValue(0)) + ":" + Convert.ToString(rdr.GetValue(1));
			}
		}

		/// <summary>
		/// True when records were added or removed since the grid was last filled or checked.
		/// </summary>
		public bool hasDatabaseChanged()
		{
			try
			{
				string state = readState();
				bool changed = state != m_lastState;
				m_lastState = state;
				return changed;
			}
			catch (Exception ex)
			{
				m_dbg.logException(0, ex, "Failed to check the audit trail");
				return false;
			}
		}

		/// <summary>
		/// Asks for a note and stores it as a user note record of the application (Subtype),
		/// station and user, then shows it in the grid.
		/// </summary>
		public bool queryAndAddUserNote(string application, string station, string user, string caption)
		{
			string note = InputDialog.Query(FindForm(), caption, caption + ":", 255);
			if (note == null)
			{
				return false;
			}
			try
			{
				using (OdbcConnection con = openConnection())
				using (OdbcCommand cmd = new OdbcCommand("INSERT INTO AUDITTRAIL (DATE, TYPE, SUBTYPE, STATION, USERNAME, NOTE) VALUES (?, ?, ?, ?, ?, ?)", con))
				{
					addParameters(cmd, new List<object> { DateTime.UtcNow, (int) AuditTrailDefns.AUDITTRAILTYPE.USERNOTE, application, station ?? "", user ?? "", note });
					cmd.ExecuteNonQuery();
				}
			}
			catch (Exception ex)
			{
				m_dbg.logException(0, ex, "Failed to add a user note");
				MessageBox.Show(ex.Message, caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}
			if (m_lastFilter != null)
			{
				fillUsingFilter(m_lastFilter, true, "", true);
			}
			return true;
		}

		public void sortByDate(SortOrder order)
		{
			dataGridView.Sort(dataGridView.Columns[1], order == SortOrder.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending);
		}

		public void sortByFirstVisibleColumn(SortOrder order)
		{
			DataGridViewColumn c = dataGridView.Columns.GetFirstColumn(DataGridViewElementStates.Visible);
			if (c != null)
			{
				dataGridView.Sort(c, order == SortOrder.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending);
			}
		}
	}
}
