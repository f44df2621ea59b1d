/*
 * Drives the dashboard program end to end by calling its click handlers by name and answering the
 * dialogs they open with prepared callbacks. It then checks the dashboard files and user INI keys
 * those handlers leave behind. start, newDashboard and insert are shared with ProgramTests, and
 * each test builds its own IgssHost and disposes it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using AuditTrailLib;
using DevComponents.DotNetBar;
using Xunit;

namespace DashBoard.Tests
{
    /// <summary>
    /// The program's jobs through MainForm, WidgetContainer and the widgets as the program joins
    /// them, on the sample data of the stand-in host.
    /// </summary>
    public class JobTests : IDisposable
    {
        /// <summary>
        /// xUnit makes a new instance for each test, so each test gets a fresh host, and Dispose
        /// releases it after that test.
        /// </summary>
        private readonly IgssHost m_host = new IgssHost();

        public void Dispose()
        {
            m_host.Dispose();
        }

        private string report
        {
            // The folder where each dashboard is kept as Name.DASH.
            get { return Path.Combine(IgssHost.Home, "report"); }
        }

        internal static MainForm start()
        {
            MainForm form = new MainForm();
            form.Show();
            // Ui.Pump(100) is called after Show and before the form is handed back, so callers act
            // on a form that is already shown.
            Ui.Pump(100);
            return form;
        }

        /// <summary>New dashboard through the ribbon's New button and its name dialog.</summary>
        internal static void newDashboard(MainForm form, string name)
        {
            // The name dialog opened by the handler is answered with OK and the given name.
            Ui.Answering(Ui.Ok(name), () => Ui.Call(form, "buttonAddDash_Click", form, EventArgs.Empty));
        }

        internal static T insert<T>(MainForm form, string button) where T : WidgetBase
        {
            Ui.Call(form.m_widgetContainer, button, form, EventArgs.Empty);
            // Returns the first widget that listWidgets(false, false) lists, cast to T, so a
            // widget of another type in that position throws InvalidCastException.
            return (T) form.m_widgetContainer.listWidgets(false, false)[0];
        }

        [Fact]
        public void DashboardFilesAreCreatedSavedRenamedOpenedAndDeleted()
        {
            MainForm form = start();
            Assert.True(Ui.Get<bool>(form, "m_editMode"));

            newDashboard(form, "Plant");
            // Creating the dashboard writes its file at once, before any save.
            Assert.True(File.Exists(Path.Combine(report, "Plant.DASH")));
            Assert.Equal("Plant", form.m_widgetContainer.Name);
            insert<WidgetNote>(form, "butMemoWidget_Click");
            Ui.Call(form, "butSave_Click", form, EventArgs.Empty);

            // save as, then the copy is the open dashboard
            Ui.Answering(Ui.Ok("Copy"), () => Ui.Call(form, "buttonFileSaveAs_Click", form, EventArgs.Empty));
            // Save as switches the open dashboard to the copy, which carries the note inserted
            // into Plant.
            Assert.Equal("Copy", form.m_widgetContainer.Name);
            Assert.Single(form.m_widgetContainer.listWidgets(false, false));

            // rename
            Ui.Answering(Ui.Ok("Renamed"), () => Ui.Call(form, "butRenameDash_Click", form, EventArgs.Empty));
            Assert.True(File.Exists(Path.Combine(report, "Renamed.DASH")));
            // Renaming moves the file rather than leaving a copy behind.
            Assert.False(File.Exists(Path.Combine(report, "Copy.DASH")));

            // default
            Ui.Get<CheckBoxItem>(form, "checkDefault").Checked = true;
            Ui.Call(form, "checkDefault_Click", form, EventArgs.Empty);
            Assert.Equal("Renamed", Win32.myGetPrivateProfileString("DashBoard", "DefaultFile", "", Win32.REGISTRY_DESTINATION.INI_USER));

            // open "Renamed" in view mode from the open dialog (it is unsaved: the question
            // before opening is answered No)
            Ui.Answering(f =>
            {
                // One callback answers two dialogs. The one whose first control is not a ListBox
                // is the unsaved-changes question and gets No; the other is the open dialog.
                ListBox list = f.Controls.Count > 0 ? f.Controls[0] as ListBox : null;
                if (list == null)
                {
                    f.DialogResult = DialogResult.No;
                    return;
                }
                list.SelectedItem = "Renamed";
                foreach (Control c in f.Controls)
                {
                    if (c is RadioButton && c.Text == "View mode")
                    {
                        ((RadioButton) c).Checked = true;
                    }
                }
                f.DialogResult = DialogResult.OK;
            }, () => Ui.Call(form, "buttonFileOpen_Click", form, EventArgs.Empty));
            // Opening in view mode clears edit mode on both the form and the container.
            Assert.Equal("Renamed", form.m_widgetContainer.Name);
            Assert.False(Ui.Get<bool>(form, "m_editMode"));
            Assert.False(form.m_widgetContainer.editMode);

            // pick from the combo, then back through the recent-file list
            Ui.Get<ComboBoxItem>(form, "comboDashView").SelectedItem = "Plant";
            Ui.Call(form, "comboDashView_Click", form, EventArgs.Empty);
            Assert.Equal("Plant", form.m_widgetContainer.Name);
            Assert.Single(form.m_widgetContainer.listWidgets(false, false));
            // Opening Plant puts it first in the recent list and pushes Renamed to second, so the
            // MRU2 button reopens Renamed.
            Assert.Equal("Plant", Win32.myGetPrivateProfileString("DashBoard", "MRU_1", "", Win32.REGISTRY_DESTINATION.INI_USER));
            Ui.Call(form, "butMRU2_Click", form, EventArgs.Empty);
            Assert.Equal("Renamed", form.m_widgetContainer.Name);
            Ui.Get<ComboBoxItem>(form, "comboDashView").SelectedItem = "Plant";
            // Plant is opened again so that it is the dashboard deleted below.
            Ui.Call(form, "comboDashView_Click", form, EventArgs.Empty);

            // configuration mode, delete with the note selected
            Ui.Call(form, "buttonConfigMode_Click", form, EventArgs.Empty);
            Assert.True(form.m_widgetContainer.editMode);
            Ui.Call(form.m_widgetContainer.listWidgets(false, false)[0], "makeWidgetSelected");
            // Selecting the note shows the memo tab, which deleting the dashboard must hide again.
            Assert.True(form.ribbonTabMemo.Visible);
            Ui.Answering(Ui.Close(DialogResult.Yes), () => Ui.Call(form, "butDelDash_Click", form, EventArgs.Empty));
            // Answered with Yes, the delete closes the dashboard, hides its ribbon tabs and
            // removes its file.
            Assert.Null(form.m_widgetContainer);
            Assert.False(form.ribbonTabWidget.Visible);
            Assert.False(form.ribbonTabMemo.Visible);
            Assert.False(File.Exists(Path.Combine(report, "Plant.DASH")));

            // close with no dashboard open
            Ui.Get<ComboBoxItem>(form, "comboDashView").SelectedItem = "Renamed";
            Ui.Call(form, "comboDashView_Click", form, EventArgs.Empty);
            Ui.Call(form, "butClose_Click", form, EventArgs.Empty);
            Assert.Null(form.m_widgetContainer);
        }

        [Fact]
        public void TheDefaultDashboardOpensAtTheNextStart()
        {
            MainForm form = start();
            newDashboard(form, "Plant");
            insert<WidgetNote>(form, "butMemoWidget_Click");
            Ui.Call(form, "butSave_Click", form, EventArgs.Empty);
            Ui.Get<CheckBoxItem>(form, "checkDefault").Checked = true;
            Ui.Call(form, "checkDefault_Click", form, EventArgs.Empty);
            newDashboard(form, "Other");
            // Closing asks about the unsaved Other dashboard, and No discards it.
            Ui.Answering(Ui.Close(DialogResult.No), () => form.Close());

            // without the default the open dialog would show: it is cancelled
            MainForm again = null;
            // The Cancel answer only matters if a dialog appears. With a default set, Plant opens
            // with its note rather than Other, which was open at close.
            Ui.Answering(Ui.Close(DialogResult.Cancel), () => again = start());
            Assert.NotNull(again.m_widgetContainer);
            Assert.Equal("Plant", again.m_widgetContainer.Name);
            Assert.Single(again.m_widgetContainer.listWidgets(false, false));
        }
    }
}
