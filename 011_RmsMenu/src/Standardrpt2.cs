/*
 * User control that moves report sections between two tile-view lists, the left list
 * SectionInReprts and the right list SectionsAvailable, both public so hosting code can read them.
 * Each arrow button removes selected items from one list and re-adds their text to the other.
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
        /// Moves only the first selected item and does nothing when none is selected; only its text
        /// is carried over, into a newly created item.
        /// </summary>
        private void ShiftRight_Click(object sender, EventArgs e)
        {
            int ItemCount = SectionInReprts.SelectedIndices.Count;
            if (ItemCount > 0)
            {
                string ItemTobe = SectionInReprts.SelectedItems[0].Text;
                SectionInReprts.SelectedItems[0].Remove();
                SectionsAvailable.Items.Add(ItemTobe, ItemTobe);
            }
        }

        /// <summary>
        /// The count is read before the loop because each removal shrinks the selection, so index 0
        /// is the next still-selected item; three selected items take three passes.
        /// </summary>
        private void GroupShiftRt_Click(object sender, EventArgs e)
        {
            int ItemsCount = SectionInReprts.SelectedIndices.Count;
            for(; ItemsCount != 0; ItemsCount--)
            {
                string MultiItem = SectionInReprts.SelectedItems[0].Text;
                SectionInReprts.SelectedItems[0].Remove();
                SectionsAvailable.Items.Add(MultiItem, MultiItem);
            }
        }

        private void ShiftLeft_Click(object sender, EventArgs e)
        {
            int ItemCount = SectionsAvailable.SelectedIndices.Count;
            if (ItemCount > 0)
            {
                string ItemTobe = SectionsAvailable.SelectedItems[0].Text;
                SectionsAvailable.SelectedItems[0].Remove();
                SectionInReprts.Items.Add(ItemTobe, ItemTobe);
            }
        }

        /// <summary>
        /// Same as GroupShiftRt_Click, but moves the selection from the right list back to the left
        /// one.
        /// </summary>
        private void GroupShiftLf_Click(object sender, EventArgs e)
        {
            int ItemsCount = SectionsAvailable.SelectedIndices.Count;
            for (; ItemsCount != 0; ItemsCount--)
            {
                string MultiItem = SectionsAvailable.SelectedItems[0].Text;
                SectionsAvailable.SelectedItems[0].Remove();
                SectionInReprts.Items.Add(MultiItem, MultiItem);
            }
        }

        private void RMSMenuHelp_Click(object sender, EventArgs e)
        {
            DBAccess.ShowFormHelp(ActiveControl, Defines.HELP_SELECT_SEC);
        }
    }
}
