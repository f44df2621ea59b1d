/*
 * Shows the latest online value of one element atom, with optional lines for name, area,
 * description, atom text, unit, quality and timestamp. The element and atom are chosen through the
 * object browser dialog or by a drop; startUpdate then reads the scan interval and fetches a first
 * value. Later, refreshTime from the container calls refreshNowIfNeeded, which fetches again once
 * that interval has passed. Ribbon controls on the main form are subscribed in setupRibbon while
 * the widget is selected and unsubscribed when it is deselected; each handler changes a field,
 * marks the widget dirty and repaints. drawWidget serves both painting and printing, and settings
 * round-trip through GetObjectData and the deserialising constructor under revision 0.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;


using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

using DashBoard.Properties;

using System.Windows.Forms;
using System.Drawing;
using AuditTrailLib;
using AuditTrail;
using APPTHEME = IGSSdefines.APPTHEME;
using IGSS_ATOMIX = IGSSdefines.IGSS_ATOMIX;

namespace DashBoard
{
	//
	//! widget that shows simple current value of a single element/atom
	//
	[Serializable()]
	public class WidgetOnline : WidgetBase 
	{
		/// <summary>
		/// Element id being shown; it stays 0 until the browser dialog or a drop sets it, and is
		/// saved as an int under "OAN".
		/// </summary>
		private IGSSOBJOAN m_oan = 0;
		/// <summary>
		/// Atom index within the element; a drop resets it to 0, while the combo and the browser
		/// dialog set it explicitly.
		/// </summary>
		private IGSS_ATOMIX m_atom = 0;

		/// <summary>
		/// Time of the last fetch; Ticks of 0 means no fetch yet, which refreshNowIfNeeded treats
		/// like a forced refresh.
		/// </summary>
		private DateTime m_lastRequest = new DateTime(0);
		/// <summary>
		/// Refresh interval in milliseconds, set by startUpdate; it stays 0 when no element was
		/// found, and then only forced refreshes run.
		/// </summary>
		private int m_intervalMSecs = 0;
		/// <summary>
		/// Guards refreshNow against running a second fetch while one is in progress; it is cleared
		/// in a finally block.
		/// </summary>
		private bool m_inRequest = false;
		/// <summary>
		/// Held while refreshNow replaces m_val and while drawWidget formats it, so a record is
		/// never swapped in the middle of being drawn.
		/// </summary>
		private object m_lock = new object();
		/// <summary>
		/// Last fetched record; while it is null, nothing is drawn below the atom line.
		/// </summary>
		private LOGREC m_val = null;

		/// <summary>
		/// Both fonts are always Verdana; only their sizes are saved, and restoring rebuilds
		/// Verdana fonts at those sizes.
		/// </summary>
		private Font m_valFont = new Font("Verdana", 15);
		private Font m_infoFont = new Font("Verdana", 10);
		private Color m_valColor = Color.Black;
		private Color m_infoColor = Color.Black;

		/// <summary>
		/// Display flags, each mirrored by one ribbon checkbox and saved under its own key.
		/// </summary>
		private bool m_showName = true;
		private bool m_showArea = true;
		private bool m_showDescr = true;
		private bool m_showUnit = true;
		private bool m_showQual = true;
		private bool m_showTime = true;
		private bool m_showAtom = true;
		private System.ComponentModel.IContainer components;
		private Panel clientPanel;

		//
		//! constructor
		//
		public WidgetOnline() 
			: base()
		{
			// Must run before anything touches clientPanel, which it creates.
			InitializeComponent();

			// The caption is also passed to getOnlineData in startUpdate and refreshNow.
			m_caption = Properties.Resources.IDS_CAP_ONLINE;
			m_showCaption = true;
		}

		//
		//! deserialise from app storage
		//
		private WidgetOnline(SerializationInfo info, StreamingContext context) : base(info, context)  
		{
			// The base constructor has already restored the base state; this creates the panel
			// before the local fields are read.
			InitializeComponent();

			// Any read failure is logged; fields read before the failure keep their restored
			// values, and the rest keep their initializers.
			try {
				int rval = info.GetInt32("Revision");
				// Only revision 0 is understood; any other revision is logged and all defaults are
				// kept.
				if (rval == 0) {
					m_showName = info.GetBoolean("showName");
					m_showArea = info.GetBoolean("showArea");
					m_showDescr = info.GetBoolean("showDescr");
					m_showUnit = info.GetBoolean("showUnit");
					m_showQual = info.GetBoolean("showQual");
					m_showTime = info.GetBoolean("showTime");
					m_showAtom = info.GetBoolean("showAtom");
					float fsize;
					fsize = info.GetSingle("ValueFontSize");
					m_valFont = new Font("Verdana", fsize);
					fsize = info.GetSingle("InfoFontSize");
					m_infoFont = new Font("Verdana", fsize);
					m_valColor = (Color)info.GetValue("ValueColor", typeof(Color));
					m_infoColor = (Color)info.GetValue("ItemColor", typeof(Color));

					// Enum values were stored as ints and are cast back, mirroring GetObjectData.
					m_oan = (IGSSOBJOAN)info.GetInt32("OAN");
					m_atom = (IGSS_ATOMIX)info.GetInt32("Atom");
				}
				else {
					m_dbg.logEvent(0, "WidgetOnline: Unexpected revision {0}", rval);
				}
			}
			catch (Exception e) {
				m_dbg.logException(0, e, "Failed to deserialise WidgetOnline");
			}
		}

	
		//
		//! serialise to app storage
		//
		public override void GetObjectData(SerializationInfo info, StreamingContext context) {
			// Base data goes first; keys and types below must match the deserialising constructor
			// exactly.
			base.GetObjectData(info, context);

			// Revision 0 is the only value the deserialising constructor accepts.
			info.AddValue("Revision", 0);

			info.AddValue("showName", m_showName);
			info.AddValue("showArea", m_showArea);
			info.AddValue("showDescr", m_showDescr);
			info.AddValue("showUnit", m_showUnit);
			info.AddValue("showQual", m_showQual);
			info.AddValue("showTime", m_showTime);
			info.AddValue("showAtom", m_showAtom);
			// Only the sizes are stored, not the font family.
			info.AddValue("ValueFontSize", m_valFont.Size);
			info.AddValue("InfoFontSize", m_infoFont.Size);
			info.AddValue("ValueColor", m_valColor);
			info.AddValue("ItemColor", m_infoColor);

			info.AddValue("OAN", (int)m_oan);
			info.AddValue("Atom", (int)m_atom);
		}

		//
		//! setup for instance
		//
		public override void setup(WidgetContainer container, APPTHEME theme) {
			base.setup(container, theme);

			// Fetches an initial value right after base setup, so the first paint can already show
			// data when an element is configured.
			startUpdate();

		}

		//
		//! setup ribbon values
		//
		internal override void setupRibbon(bool selected)
		{
			base.setupRibbon(selected);

			if (selected) {
				// Ribbon values are filled in before this widget subscribes, so these assignments
				// do not reach its handlers and do not mark it dirty.
				initControls();
				// ribbon => values / formula

				MainForm.app.checkOnlArea.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.checkOnlArea_CheckedChanged);
				MainForm.app.checkOnlAtom.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.checkOnlAtom_CheckedChanged);
				MainForm.app.checkOnlDesc.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.checkOnlDesc_CheckedChanged);
				MainForm.app.checkOnlEname.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.checkOnlEname_CheckedChanged);
				MainForm.app.checkOnlQual.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.checkOnlQual_CheckedChanged);
				MainForm.app.checkOnlTime.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.checkOnlTime_CheckedChanged);
				MainForm.app.checkOnlUnit.CheckedChanged += new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.checkOnlUnit_CheckedChanged);
				MainForm.app.butOnlSelObj.Click += new EventHandler(this.butOnlSelObj_Click);
				MainForm.app.comboOnlAtom.SelectedIndexChanged += new EventHandler(this.comboOnlAtom_SelectedIndexChanged);
				MainForm.app.colorOnlInfo.SelectedColorChanged += new EventHandler(this.colorOnlInfo_SelectedColorChanged);
				MainForm.app.butOnlItemFontPlus.Click += new EventHandler(this.butOnlItemFontPlus_Click);
				MainForm.app.butOnlItemFontMinus.Click += new EventHandler(this.butOnlItemFontMinus_Click);
				MainForm.app.colorOnlFontValue.SelectedColorChanged += new EventHandler(this.colorOnlFontValue_SelectedColorChanged);
				MainForm.app.butOnlValueFontPlus.Click += new EventHandler(this.butOnlValueFontPlus_Click);
				MainForm.app.butOnlValueFontMinus.Click += new EventHandler(this.butOnlValueFontMinus_Click);

			}
			else {
				// Each subscription above has a matching removal here, so handlers do not pile up
				// over repeated selections; the two lists must stay in step.
				MainForm.app.checkOnlArea.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.checkOnlArea_CheckedChanged);
				MainForm.app.checkOnlAtom.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.checkOnlAtom_CheckedChanged);
				MainForm.app.checkOnlDesc.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.checkOnlDesc_CheckedChanged);
				MainForm.app.checkOnlEname.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.checkOnlEname_CheckedChanged);
				MainForm.app.checkOnlQual.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.checkOnlQual_CheckedChanged);
				MainForm.app.checkOnlTime.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.checkOnlTime_CheckedChanged);
				MainForm.app.checkOnlUnit.CheckedChanged -= new DevComponents.DotNetBar.CheckBoxChangeEventHandler(this.checkOnlUnit_CheckedChanged);
				MainForm.app.butOnlSelObj.Click -= new EventHandler(this.butOnlSelObj_Click);
				MainForm.app.comboOnlAtom.SelectedIndexChanged -= new EventHandler(this.comboOnlAtom_SelectedIndexChanged);
				MainForm.app.colorOnlInfo.SelectedColorChanged -= new EventHandler(this.colorOnlInfo_SelectedColorChanged);
				MainForm.app.butOnlItemFontPlus.Click -= new EventHandler(this.butOnlItemFontPlus_Click);
				MainForm.app.butOnlItemFontMinus.Click -= new EventHandler(this.butOnlItemFontMinus_Click);
				MainForm.app.colorOnlFontValue.SelectedColorChanged -= new EventHandler(this.colorOnlFontValue_SelectedColorChanged);
				MainForm.app.butOnlValueFontPlus.Click -= new EventHandler(this.butOnlValueFontPlus_Click);
				MainForm.app.butOnlValueFontMinus.Click -= new EventHandler(this.butOnlValueFontMinus_Click);
			}
		}

		//
		//! change selection
		//
		public override void select(bool sel) {
			base.select(sel);

			// The snapshot tab is shown only in edit mode, and only while this widget is selected.
			if (m_editMode && MainForm.app.ribbonTabSnapShot != null) {
				MainForm.app.ribbonTabSnapShot.Visible = sel;
			}
		}

		//
		//! time zone has been changed
		//
		public override void setupTimeZone(bool utc) {
			// Nothing is refetched; the timestamp text is rebuilt when the panel repaints.
			clientPanel.Invalidate();
		}

		//
		//! return ribbons shown by the widget - called once in its life cycle
		//
		internal override void getWidgetRibbons(List<RibbonTabItem> ribbonList)
		{
			// The snapshot tab is offered only in edit mode, ahead of the base tabs.
			if (m_editMode) {
				ribbonList.Add(MainForm.app.ribbonTabSnapShot);
			}

			base.getWidgetRibbons(ribbonList);
		}




		#region values event handlers


		private void butOnlValueFontMinus_Click(object sender, EventArgs e) {
			float size = m_valFont.Size;
			// Shrinks only while the size is above 2; for example 3 becomes 2, and further clicks
			// do nothing. The plus buttons have no upper limit.
			if (size > 2) {
				// A Font's size cannot be changed, so a new font is built with the same family.
				m_valFont = new Font(m_valFont.Name, size - 1);
				setDirty();
				clientPanel.Invalidate();
			}
		}

		private void butOnlValueFontPlus_Click(object sender, EventArgs e) {
			float size = m_valFont.Size;
			m_valFont = new Font(m_valFont.Name, size + 1);
			setDirty();
			clientPanel.Invalidate();
		}

		private void colorOnlFontValue_SelectedColorChanged(object sender, EventArgs e) {
			m_valColor = MainForm.app.colorOnlFontValue.SelectedColor;
			setDirty();
			clientPanel.Invalidate();
		}

		/// <summary>
		/// Same floor of 2 as the value font, applied to the info lines.
		/// </summary>
		private void butOnlItemFontMinus_Click(object sender, EventArgs e) {
			float size = m_infoFont.Size;
			if (size > 2) {
				m_infoFont = new Font(m_infoFont.Name, size - 1);
				setDirty();
				clientPanel.Invalidate();
			}

		}

		private void butOnlItemFontPlus_Click(object sender, EventArgs e) {
			float size = m_infoFont.Size;
			m_infoFont = new Font(m_infoFont.Name, size + 1);
			setDirty();
			clientPanel.Invalidate();
		}

		private void colorOnlInfo_SelectedColorChanged(object sender, EventArgs e) {
			m_infoColor = MainForm.app.colorOnlInfo.SelectedColor;
			setDirty();
			clientPanel.Invalidate();
		}

		private void comboOnlAtom_SelectedIndexChanged(object sender, EventArgs e) {
			comboItem cb = MainForm.app.comboOnlAtom.SelectedItem as comboItem;
			if (cb != null) {
				// With no combo item selected the atom is left unchanged, but the widget is still
				// marked dirty and refreshed.
				m_atom = (IGSS_ATOMIX)((int)cb.Value);
			}
			setDirty();
			// Fetches for the new atom at once instead of waiting for the interval to pass.
			refreshNow();
		}

		private void butOnlSelObj_Click(object sender, EventArgs e) {
			ObjBrowseDlg dlg = new ObjBrowseDlg(m_conf, m_dbg, BROWSEPANE.ONLINE);
			// On OK, startUpdate runs first to set the interval and value for the new element,
			// then initControls rebuilds the ribbon from it.
			if (DialogResult.OK == dlg.ShowDialog()) {
				Element elm = m_conf.Felms[dlg.selection.oan];
				m_oan = dlg.selection.oan;
				m_atom = dlg.selection.atom;
				startUpdate();
				initControls();
				clientPanel.Invalidate();
				setDirty();
			}
		}

		/// <summary>
		/// Each checkbox handler copies its box into the matching flag; painting reads the flags,
		/// so a repaint is enough and no data is fetched.
		/// </summary>
		private void checkOnlUnit_CheckedChanged(object sender, CheckBoxChangeEventArgs e) {
			m_showUnit = MainForm.app.checkOnlUnit.Checked;
			setDirty();
			clientPanel.Invalidate();

		}

		private void checkOnlTime_CheckedChanged(object sender, CheckBoxChangeEventArgs e) {
			m_showTime = MainForm.app.checkOnlTime.Checked;
			setDirty();
			clientPanel.Invalidate();
		}

		private void checkOnlQual_CheckedChanged(object sender, CheckBoxChangeEventArgs e) {
			m_showQual = MainForm.app.checkOnlQual.Checked;
			setDirty();
			clientPanel.Invalidate();
		}

		private void checkOnlEname_CheckedChanged(object sender, CheckBoxChangeEventArgs e) {
			m_showName = MainForm.app.checkOnlEname.Checked;
			setDirty();
			clientPanel.Invalidate();
		}

		private void checkOnlDesc_CheckedChanged(object sender, CheckBoxChangeEventArgs e) {
			m_showDescr = MainForm.app.checkOnlDesc.Checked;
			setDirty();
			clientPanel.Invalidate();
		}

		private void checkOnlAtom_CheckedChanged(object sender, CheckBoxChangeEventArgs e) {
			m_showAtom = MainForm.app.checkOnlAtom.Checked;
			setDirty();
			clientPanel.Invalidate();
		}

		private void checkOnlArea_CheckedChanged(object sender, CheckBoxChangeEventArgs e) {
			m_showArea = MainForm.app.checkOnlArea.Checked;
			setDirty();
			clientPanel.Invalidate();
		}

		#endregion


		//
		//! init the controls
		//
		private void initControls() {
			// When the element is not found, the object text and atom list stay empty, but the
			// checkboxes are still set from the flags.
			Element elm = m_conf.Felms[getCurOan()];

			MainForm.app.textOnlObj.TextBox.Text = "";
			MainForm.app.comboOnlAtom.Items.Clear();
			if (elm != null) {
				MainForm.app.textOnlObj.TextBox.Text = string.Format("{0}@{1}", elm.name, elm.area);

				int iatom = 0;
				// Tables offer up to Len atoms and other types up to 10; the loop also stops at
				// the first index whose text is "???". For example, a table with Len 4 lists
				// indices 0 to 3 unless an earlier index gives "???".
				int cnt = elm.type == ETYPE.MTAB ? ((Table)elm).Len : 10;
				string ss = Util.atomText(elm.type, (IGSS_ATOMIX)0);
				comboItem selItem = null;
				while (ss != "???" && iatom < cnt) {
					comboItem item = new comboItem(ss, iatom);
					MainForm.app.comboOnlAtom.Items.Add(item);
					// Preselects the stored atom when it is listed; otherwise the first entry is
					// selected.
					if ((IGSS_ATOMIX)iatom == m_atom) {
						selItem = item;
					}
					iatom++;
					ss = Util.atomText(elm.type, (IGSS_ATOMIX)iatom);
				}
				if (selItem != null) {
					MainForm.app.comboOnlAtom.SelectedItem = selItem;
				}
				else {
					MainForm.app.comboOnlAtom.SelectedIndex = 0;
				}
			}

			MainForm.app.checkOnlArea.Checked = m_showArea;
			MainForm.app.checkOnlAtom.Checked = m_showAtom;
			MainForm.app.checkOnlDesc.Checked = m_showDescr;
			MainForm.app.checkOnlEname.Checked = m_showName;
			MainForm.app.checkOnlQual.Checked = m_showQual;
			MainForm.app.checkOnlTime.Checked = m_showTime;
			MainForm.app.checkOnlUnit.Checked = m_showUnit;
		}

		//
		//! start online update - called when an element has been selected
		//
		private void startUpdate() {

			// Default interval, also used as the lower limit below.
			int scanTimeMSecs = 2000;

			Element elm = m_conf.Felms[getCurOan()];
			if (elm != null) {

				// Expects six space-separated values indexed by the element's scan_freq. With the
				// default text, scan_freq 3 gives 5000 ms, and scan_freq 0 gives 0, which is
				// raised to 2000.
				string freqStr = Win32.myGetPrivateProfileString("DefRun32_HKLM", "Scan frequency", "0 0 2000  5000  10000  30000", Win32.REGISTRY_DESTINATION.INI_USER);
				string[] freqArray = freqStr.Split(new Char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				// With any other number of entries, the 2000 ms default is kept.
				if (freqArray.Length == 6) {
					scanTimeMSecs = Convert.ToInt32(freqArray[elm.scan_freq]);
				}

				if (scanTimeMSecs < 2000) {
					scanTimeMSecs = 2000;
				}

				// Stamping the time here makes refreshNowIfNeeded wait a full interval from this
				// fetch; the record is stored directly, without the date check used in refreshNow.
				m_lastRequest = DateTime.Now;
				m_val = m_conf.Database.getOnlineData(elm.oan, m_atom, m_caption, false);
				m_intervalMSecs = scanTimeMSecs;
			}
		}

		//
		//! do the acrual drawing
		//
		private SizeF drawWidget(float xpos, float ypos, float width, Graphics g, bool bw, bool measureOnly) {

			// Info lines go left-aligned at xpos and the value right-aligned inside width. With
			// measureOnly, nothing is drawn, but ypos and maxW still advance, so the result gives
			// the widest line and the total height; bw forces black for printing.
			string s = "";
			float maxW = 0;
			SizeF sizef;
			{
				float vpStart = ypos;

				Element elm = m_conf.Felms[getCurOan()];
				if (elm != null) {

					// With both flags set, the line reads name@area; with only one set, just that
					// part is shown.
					if (m_showName || m_showArea) {
						if (m_showName && m_showArea) {
							s = string.Format("{0}@{1}", elm.name, elm.area);
						}
						else if (m_showName) {
							s = elm.name;
						}
						else {
							s = elm.area;
						}
						outputInfoString(g, xpos, ref ypos, s, ref maxW, bw, measureOnly);
					}

					if (m_showDescr) {
						outputInfoString(g, xpos, ref ypos, elm.description, ref maxW, bw, measureOnly);
					}

					if (m_showAtom) {
						outputInfoString(g, xpos, ref ypos, Util.atomText(elm.type, m_atom), ref maxW, bw, measureOnly);
					}

					// Gap of 5 units between the info lines and the value.
					ypos += 5f;

					if (m_val != null) {

						// format
						string frmtStr;
						// Quality and time are read inside the same lock, so they come from the
						// same record as the value.
						lock (m_lock) {

							// decimals selects a fixed-point format; decimals 2 gives "f2", which
							// shows 3.14159 as "3.14".
							frmtStr = string.Format("f{0}", elm.decimals);
							switch (elm.type) {
							case ETYPE.MANA:
							case ETYPE.MTAB:
							case ETYPE.MCNT:
								s = m_val.dval.ToString(frmtStr);
								break;
							case ETYPE.MDIG:
							case ETYPE.MSTR:
								s = m_val.sval;
								break;
							}

							// unit
							if (m_showUnit && elm.unit > 0) {
								s += string.Format(" {0}", m_conf.m_units[elm.unit]);
							}

							// output value - right aligned
							sizef = g.MeasureString(s, m_valFont);
							if (!measureOnly) {
								Brush brush = new SolidBrush(bw ? Color.Black : m_valColor);
								// Right edge sits 2 units inside width; with width 200 and text 60
								// wide, x is xpos + 138.
								printString(g, s, m_valFont, brush, new RectangleF(xpos + width - sizef.Width - 2, ypos, 0, 0), null);
							}
							if (sizef.Width > maxW) {
								maxW = sizef.Width;
							}
							ypos += sizef.Height + 2;

							ypos += 5f;

							// quality, time
							if (m_showQual) {
								outputInfoString(g, xpos, ref ypos, m_val.quality.ToString(), ref maxW, bw, measureOnly);
							}

							if (m_showTime) {
								outputInfoString(g, xpos, ref ypos, string.Format("{0} {1}", IGSSTIME.vFormatDate((IGSSTIME)(m_val.date)), IGSSTIME.vFormatTime((IGSSTIME)(m_val.date))), ref maxW, bw, measureOnly);
							}

						}
					}
				}

				// Height is measured from the starting ypos, so callers get the block's own size
				// wherever it was placed.
				return new SizeF(maxW, ypos - vpStart);
			}
		}

		//
		//! output info string
		//
		private void outputInfoString(Graphics gr, float xpos, ref float ypos, string str, ref float maxW, bool bw, bool measureOnly) {
			// Lines are left-aligned at xpos, and each one moves ypos down by its height plus 2
			// and widens maxW when needed.
			Brush brush = new SolidBrush(bw ? Color.Black : m_infoColor);
			SizeF sizef = gr.MeasureString(str, m_infoFont);
			if (!measureOnly) {
				printString(gr, str, m_infoFont, brush, new RectangleF(xpos, ypos, 0, 0), null);
			}
			if (sizef.Width > maxW) {
				maxW = sizef.Width;
			}
			ypos += sizef.Height + 2;
		}

		//
		//! return current elelement id to use
		//
		private IGSSOBJOAN getCurOan() {
			return m_oan;
		}

		//
		//! refresh the display - query database for the current online value
		//
		private void refreshNow() {

			// The time is stamped even when a fetch is already running, so the interval restarts
			// from this call.
			m_lastRequest = DateTime.Now;
			if (!m_inRequest) {
				m_inRequest = true;
				try {
					LOGREC val;
					lock (m_lock) {
						val = m_conf.Database.getOnlineData(getCurOan(), m_atom, m_caption, false);
						// only keep updated records
						if (m_val == null || val == null || val.date != m_val.date) {
							m_val = val;
						}
					}
				}
				finally {
					m_inRequest = false;
				}
			}

			// Repaints whether or not a fetch took place.
			clientPanel.Invalidate();
		}

		//
		//! update if interval has elapsed or we didnt have a refresh
		//
		private void refreshNowIfNeeded(bool forceUpdate) {
			// Forced calls and the first call after construction fetch at once.
			if (forceUpdate || m_lastRequest.Ticks == 0) {
				refreshNow();
			}
			else {
				TimeSpan timeSpan = DateTime.Now - m_lastRequest;
				// An interval of 0 turns off timed refreshes; with 2000 and 2500 ms elapsed, a
				// fetch runs.
				if (m_intervalMSecs > 0 && timeSpan.TotalMilliseconds >= m_intervalMSecs) {
					refreshNow();
				}
			}
		}

		//
		//! refresh this widget if active
		//
		public override void refreshTime(IGSSTIME itStart, IGSSTIME itEnd, bool forceUpdate) {
			// The time range is passed only to the base; the online value uses the
			// elapsed-interval check.
			base.refreshTime(itStart, itEnd, forceUpdate);
			refreshNowIfNeeded(forceUpdate);
		}

		//
		//! load the widget
		//
		private void WidgetOnline_Load(object sender, EventArgs e) {
			// The object text box is display-only; the element is chosen through the browse button
			// or by dropping.
			MainForm.app.textOnlObj.Enabled = false;
		}

		#region clientpanel events

		private void clientPanel_Paint(object sender, PaintEventArgs e) {
			// Passing the panel width lets the value align to the panel's right edge.
			drawWidget(0, 0, clientPanel.Width, e.Graphics, false, false);
		}

		#endregion region


		#region drag drop support

		//
		//! dragging over widget - show drop shape
		//
		private void WidgetOnline_DragOver(object sender, DragEventArgs e) {
			// make sure they are actually over our table
			if (m_editMode && ClipFmt_ObjBrowse.isFmtSupported(e)) {
				// A copy effect is accepted only in edit mode for the object-browser format;
				// anything else shows no drop.
				e.Effect = DragDropEffects.Copy;
			}
			else {
				e.Effect = DragDropEffects.None;
			}
		}

		//
		//! objects were dropped, update the widget
		//
		private void WidgetOnline_DragDrop(object sender, DragEventArgs e) {
			if (m_editMode) {
				// data we are working with
				OBJBROWSE_DRAGHEAD data = ClipFmt_ObjBrowse.getData(e);

				if (data != null) {
					// Only the first dropped item is used, and the atom starts again at 0.
					m_oan = data.items[0].oan;
					m_atom = 0;

					startUpdate();
					initControls();
					clientPanel.Invalidate();
					setDirty();
				}
			}
		}

		#endregion


		#region print

		//
		//! return true if printing is supported
		//
		public override bool supportsPrint {
			get {
				return true;
			}
		}

		//
		//! return number of pages to print
		//
		public override int pagesNeeded(System.Drawing.Printing.PrintPageEventArgs args, float headerHeight, float footerHeight) {
			// The widget always fits on a single page.
			return 1;
		}


		/// <summary>
		/// print the widget
		/// </summary>
		/// <param name="page">page to print</param>
		/// <param name="args">graphics and bounds</param>
		/// <param name="headerHeight">size needed at top for headers</param>
		/// <param name="footerHeight">size needed at bottom for footers</param>
		/// <returns>true if more pages are to follow</returns>
		public override bool print(int page, System.Drawing.Printing.PrintPageEventArgs args, float headerHeight, float footerHeight) {
			// Printing takes two passes: a measuring pass at the origin with width 0, then a
			// drawing pass below the header at the margin.
			float ypos = args.MarginBounds.Top + headerHeight;
			float xpos = args.MarginBounds.Left;

			// find print size
			SizeF printsize = drawWidget(0, 0, 0, args.Graphics, true, true);

			// header
			float hh = printWidgetHeader(args.Graphics, ypos, xpos, args.MarginBounds.Width, false);
			ypos += hh;

			// Capping the width keeps the right-aligned value inside the margins.
			if (printsize.Width > args.MarginBounds.Width) {
				printsize.Width = args.MarginBounds.Width;
			}
			drawWidget(xpos, ypos, printsize.Width, args.Graphics, true, false);

			// No further pages follow.
			return false;
		}
		#endregion

		private void clientPanel_Resize(object sender, EventArgs e) {
			// Right alignment depends on the panel width, so a resize needs a repaint.
			clientPanel.Invalidate();
		}

		protected override void Dispose(bool disposing) {
			// Releases designer components before the base disposes the control.
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}


		#region Windows Form Designer generated code



		//
		// autogenerated
		//
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WidgetOnline));
			this.clientPanel = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// clientPanel
			// 
			this.clientPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.clientPanel, "clientPanel");
			this.clientPanel.Name = "clientPanel";
			this.clientPanel.Paint += new System.Windows.Forms.PaintEventHandler(this.clientPanel_Paint);
			this.clientPanel.Resize += new System.EventHandler(this.clientPanel_Resize);
			// 
			// WidgetOnline
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.clientPanel);
			this.Name = "WidgetOnline";
			this.Load += new System.EventHandler(this.WidgetOnline_Load);
			this.DragOver += new System.Windows.Forms.DragEventHandler(this.WidgetOnline_DragOver);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.WidgetOnline_DragDrop);
			this.Controls.SetChildIndex(this.clientPanel, 0);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
