/*
 * Drives the WidgetContainer of a new dashboard through its ribbon and widget handlers, reached
 * with Ui.Call. It checks how the chosen period sets the date pickers, how freeze and refresh
 * change autoUpdate, and how widgets are added, moved, resized, maximized and deleted. The host
 * field is set up before the constructor body, so the form starts against the new host; Dispose
 * then closes all forms and removes the host folder.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Soap;
using System.Windows.Forms;
using AuditTrailLib;
using DevComponents.DotNetBar;
using Xunit;

namespace DashBoard.Tests
{
    /// <summary>
    /// The widget container: its period, freeze and refresh, and the widgets it holds.
    /// </summary>
    public class ContainerTests : IDisposable
    {
        /// <summary>
        /// Field initialisers run before the constructor body, so the host exists before the form
        /// starts.
        /// </summary>
        private readonly IgssHost m_host = new IgssHost();
        private readonly MainForm m_form;

        public ContainerTests()
        {
            m_form = JobTests.start();
            JobTests.newDashboard(m_form, "Plant");
        }

        public void Dispose()
        {
            m_host.Dispose();
        }

        /// <summary>
        /// Read from the form on every use, so it always gives the container of the dashboard now
        /// open.
        /// </summary>
        private WidgetContainer container
        {
            get { return m_form.m_widgetContainer; }
        }

        /// <summary>
        /// A single left-button event at the given point in the widget's own coordinates.
        /// </summary>
        private static MouseEventArgs at(int x, int y)
        {
            return new MouseEventArgs(MouseButtons.Left, 1, x, y, 0);
        }

        [Fact]
        public void PeriodFreezeRefreshAndTheWidgetsOnTheGrid()
        {
            // presets from the ribbon's combo
            ComboBoxItem combo = Ui.Get<ComboBoxItem>(m_form, "comboDashPeriod");
            container.m_period.selectDisplayItemInCombobox(combo, DashPeriod.PERIODTYPE.YESTERDAY);
            // Selecting in the combo does not call the container's handler here, so it is called
            // by hand.
            Ui.Call(container, "comboDashPeriod_SelectedIndexChanged", combo, EventArgs.Empty);
            Assert.Equal(DashPeriod.PERIODTYPE.YESTERDAY, container.m_period.periodType);
            Assert.Equal(DateTime.Today.AddDays(-1), m_form.dtpStartDate.Value.Date);
            Assert.False(m_form.dtpStartDate.Enabled);

            // start and span: the end follows
            container.m_period.selectDisplayItemInCombobox(combo, DashPeriod.PERIODTYPE.START_TIME_AND_TIME_SPAN);
            Ui.Call(container, "comboDashPeriod_SelectedIndexChanged", combo, EventArgs.Empty);
            // Five hours before today's midnight, plus a span of 2 hours, puts the end at 21:00
            // yesterday.
            DateTime start = DateTime.Today.AddHours(-5);
            m_form.dtpStartDate.Value = start;
            m_form.dtpStartTime.Value = start;
            m_form.timeSpanPicker.Value = TimeSpan.FromHours(2);
            Assert.Equal(start.AddHours(2), m_form.dtpEndDate.Value.Date + m_form.dtpEndTime.Value.TimeOfDay);

            // end now, UTC display
            container.m_period.selectDisplayItemInCombobox(combo, DashPeriod.PERIODTYPE.END_TIME_AND_TIME_SPAN);
            Ui.Call(container, "comboDashPeriod_SelectedIndexChanged", combo, EventArgs.Empty);
            // Ending now fixes the end, so its date picker is disabled.
            m_form.checkNow.Checked = true;
            Assert.True(container.m_period.periodEndNow);
            Assert.False(m_form.dtpEndDate.Enabled);
            m_form.checkUTC.Checked = true;
            Assert.True(container.m_period.showUTC);
            // The UTC choice also reaches IGSSTIME's global setting, which is why it is unchecked
            // again straight after.
            Assert.True(IGSSTIME.bGetShowUTCTime());
            m_form.checkUTC.Checked = false;

            // all eight widgets
            foreach (string button in new[] { "butMemoWidget_Click", "butLogWidget_Click", "butRedDataWidget_Click", "butOnlineWidget_Click",
                "butGraphWidget_Click", "butWebBrowserWidget_Click", "butAuditTrailWidget_Click", "butAlarmTrendWidget_Click" })
            {
                // Each handler adds one widget; the form is passed as the sender.
                Ui.Call(container, button, m_form, EventArgs.Empty);
            }
            List<WidgetBase> widgets = container.listWidgets(false, false);
            Assert.Equal(8, widgets.Count);

            // freeze stops the refresh; refresh queries again
            m_form.checkFreeze.Checked = true;
            Assert.False(container.autoUpdate);
            m_form.checkFreeze.Checked = false;
            Assert.True(container.autoUpdate);
            Ui.Call(container, "butRefresh_Click", m_form, EventArgs.Empty);

            // move by the caption and resize by the corner, on the 5-pixel grid
            WidgetBase note = widgets.Find(w => w is WidgetNote);
            Point loc = note.Location;
            // Pressing at (60, 10) grabs the caption. A move of (33, 41) then snaps the position
            // to the 5-pixel grid, so the widget moves by 30 to 35 and 40 to 45 depending on where
            // it started.
            Ui.Call(note, "WidgetBase_MouseDown", note, at(60, 10));
            Ui.Call(note, "WidgetBase_MouseMove", note, at(60 + 33, 10 + 41));
            Ui.Call(note, "WidgetBase_MouseUp", note, at(60 + 33, 10 + 41));
            Assert.Equal(0, note.Left % 5);
            Assert.Equal(0, note.Top % 5);
            Assert.InRange(note.Left - loc.X, 30, 35);
            Assert.InRange(note.Top - loc.Y, 40, 45);
            Size size = note.Size;
            // Two pixels inside the bottom-right corner is where a press resizes instead of
            // moving.
            Point corner = new Point(note.ClientSize.Width - 2, note.ClientSize.Height - 2);
            Ui.Call(note, "WidgetBase_MouseDown", note, at(corner.X, corner.Y));
            Ui.Call(note, "WidgetBase_MouseMove", note, at(corner.X + 52, corner.Y + 23));
            Ui.Call(note, "WidgetBase_MouseUp", note, at(corner.X + 52, corner.Y + 23));
            // A drag of (52, 23) snaps to the grid, giving growth of 50 to 55 and 20 to 25.
            Assert.InRange(note.Width - size.Width, 50, 55);
            Assert.InRange(note.Height - size.Height, 20, 25);

            // maximize one: the others hide; back again
            Ui.Call(note, "panelMax_Click", note, EventArgs.Empty);
            Assert.Equal(container.ClientSize, note.Size);
            Assert.All(widgets.FindAll(w => w != note), w => Assert.False(w.Visible));
            Ui.Call(note, "panelMax_Click", note, EventArgs.Empty);
            Assert.All(widgets, w => Assert.True(w.Visible));

            // delete the selected ones
            container.changeSelection(note, true);
            // Deleting asks for confirmation, answered Yes; only the selected note goes, leaving
            // 7.
            Ui.Answering(Ui.Close(DialogResult.Yes), () => Ui.Call(container, "butDelete_Click", m_form, EventArgs.Empty));
            Assert.Equal(7, container.listWidgets(false, false).Count);
            Assert.DoesNotContain(note, container.listWidgets(false, false));
        }
    }
}
