/*
 * Moves section names between two tile-view lists, the public AvailableSections and
 * SectionsInReport fields, so other code can fill and read them. Each move takes a selected item's
 * text, removes the item from one list, and appends a new item using that text as both key and
 * label to the end of the other list. Single-arrow buttons move the first selected item,
 * double-arrow buttons move every selected item, and the help button passes the select-section
 * help topic to DBAccess.
 */
using System;
using System.Collections.Generic;
using System.Data.Odbc;
using System.Data.SqlClient;
using System.Windows.Forms;
using RMS;

namespace RmsMenu
{
    public partial class Standardrpt2 : UserControl
    {
        public Standardrpt2()
        {
            InitializeComponent();
        }

        /// <summary>
        /// "&gt;" moves a section from AvailableSections ("Available section") into SectionsInReport
        /// ("Sections in report"). Only the first selected item moves, and nothing happens when
        /// nothing is selected.
        /// </summary>
        private void ShiftRight_Click(object sender, EventArgs e)
        {
            int ItemCount = AvailableSections.SelectedIndices.Count;
            if (ItemCount > 0)
            {
                string ItemTobe = AvailableSections.SelectedItems[0].Text;
                AvailableSections.SelectedItems[0].Remove();
                SectionsInReport.Items.Add(ItemTobe, ItemTobe);
            }
        }

        private void GroupShiftRt_Click(object sender, EventArgs e)
        {
            int ItemsCount = AvailableSections.SelectedIndices.Count;
            // The count is read once. Each pass removes SelectedItems[0], which shrinks the
            // selection, so index 0 is always the next selected item. For example, three selected
            // items give three passes, and zero selected items give none.
            for(; ItemsCount != 0; ItemsCount--)
            {
                string MultiItem = AvailableSections.SelectedItems[0].Text;
                AvailableSections.SelectedItems[0].Remove();
                SectionsInReport.Items.Add(MultiItem, MultiItem);
            }
        }

        /// <summary>
        /// Mirror of ShiftRight_Click: moves the first selected item of SectionsInReport back to
        /// the end of AvailableSections.
        /// </summary>
        private void ShiftLeft_Click(object sender, EventArgs e)
        {
            int ItemCount = SectionsInReport.SelectedIndices.Count;
            if (ItemCount > 0)
            {
                string ItemTobe = SectionsInReport.SelectedItems[0].Text;
                SectionsInReport.SelectedItems[0].Remove();
                AvailableSections.Items.Add(ItemTobe, ItemTobe);
            }
        }

        private void GroupShiftLf_Click(object sender, EventArgs e)
        {
            // Same count-then-remove-index-0 loop as GroupShiftRt_Click, in the opposite
            // direction.
            int ItemsCount = SectionsInReport.SelectedIndices.Count;
            for (; ItemsCount != 0; ItemsCount--)
            {
                string MultiItem = SectionsInReport.SelectedItems[0].Text;
                SectionsInReport.SelectedItems[0].Remove();
                AvailableSections.Items.Add(MultiItem, MultiItem);
            }
        }

        private void RMSMenuHelp_Click(object sender, EventArgs e)
        {
            DBAccess.ShowFormHelp(ActiveControl, Defines.HELP_SELECT_SEC);
        }
    }
}
