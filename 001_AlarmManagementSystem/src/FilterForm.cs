/*
 * Edits a caller-owned list of named alarm filters and the conditions inside each one. The filter
 * combo box and the name text box both pick the current filter: FilterName matches the name text
 * box and SelectedFilterName matches the combo text, and different handlers use different ones.
 * InitConditionList rebuilds the condition list box and the filter's FilterString from the filter
 * named in the text box. Edits in the value, token, property and AND/OR controls go through
 * ChangeSelectedCondition into the selected condition. Deleting a filter is refused while any
 * group uses it, and otherwise clears every operator, server and global reference to it. On close,
 * a typed name that was never added prompts to save it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Calendar;
using DevComponents.DotNetBar;

namespace AlarmManagementSystem
{
    public partial class FilterForm : DevComponents.DotNetBar.Office2007Form
    {
        #region Member Variables
        /// <summary>
        /// The constructor replaces this list with the caller's, so adds, renames and removals made
        /// here change the caller's collection in place.
        /// </summary>
        List<Filter> theFilters = new List<Filter>();
        /// <summary>
        /// Operators and servers are read only when a filter is deleted, to drop their references
        /// to it.
        /// </summary>
        List<Operator> theOperators = new List<Operator>();
        List<IGSSServer> theServers = new List<IGSSServer>();
        /// <summary>
        /// Filter last loaded from the combo box or assigned through TheFilter; FilterForm_Shown
        /// checks it to decide where focus goes.
        /// </summary>
        Filter theFilter;
        /// <summary>
        /// Set by the caller; when it is null, the group check on delete is skipped.
        /// </summary>
        List<FilterGroup> theGroups;
        /// <summary>
        /// Backing field for Cfg; bDeleteFilter_Click reads GlobalFilter from it.
        /// </summary>
        Configuration cfg;
        /// <summary>
        /// The designer caption of groupBox2, kept so the editing suffix can be added and later
        /// removed.
        /// </summary>
        string groupbox2Text;
        /// <summary>
        /// Combo text captured on key down, restored when a typed name matches another entry.
        /// </summary>
        string previousFilterName = null;
        /// <summary>
        /// Name last accepted by cBFilters_KeyUp; later key-ups with the same text do nothing.
        /// </summary>
        string lastAcceptedName = null;
        /// <summary>
        /// Condition row selected at the last change; selecting the same row again clears the
        /// selection, which makes a second click act as a toggle.
        /// </summary>
        int lastSelection = -1;
        /// <summary>
        /// True while cBFilters_SelectedIndexChanged fills the editors, so rBAnd_CheckedChanged
        /// does not write half-loaded values back into a condition.
        /// </summary>
        bool initializing = false;
        #endregion
        #region Constructors
        /// <summary>
        /// Keeps the caller's lists and fills the combo box with the filter names in list order.
        /// Sorting starts only once InitFilters runs.
        /// </summary>
        public FilterForm(ref List<Filter> Filters, ref List<Operator> Operators, ref List<IGSSServer> Servers)
        {
            theFilters = Filters;
            theOperators = Operators;
            theServers = Servers;
            InitializeComponent();

            groupbox2Text = groupBox2.Text;
            if (theFilters.Count > 0)
            {
                foreach (Filter theFilter in theFilters)
                    cBFilters.Items.Add(theFilter.Name);
                if (this.theFilter != null)
                    cBFilters.Text = this.theFilter.Name;
                else
                    cBFilters.Text = Properties.Resources.EnterNewFilter;
            }
            else
                cBFilters.Text = Properties.Resources.EnterNewFilter;
            // Preselects the first entries so the index-to-enum casts used when adding a condition
            // have a valid index. Setting these indexes also runs the change handlers that show
            // the matching value editors.
            cBCondition.SelectedIndex = 0;
            cBProperty.SelectedIndex = 0;
            cBStringCondition.SelectedIndex = 0;
            // Lists the conditions of the filter whose name equals the name text box, if there is
            // one.
            InitConditionList();

        }
        #endregion
        #region Events
        /// <summary>
        /// Each of the three help entry points opens the same help file for a topic keyed by the
        /// form's Name.
        /// </summary>
        private void buttonHelp_Click(object sender, EventArgs e)
        {
            AmsHelp.ShowFormHelp(this, this.Name, "AMS.chm");
        }

        private void FilterForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            AmsHelp.ShowFormHelp(this, this.Name, "AMS.chm");
        }
        private void FilterForm_HelpButtonClicked(object sender, CancelEventArgs e)
        {
            AmsHelp.ShowFormHelp(this, this.Name, "AMS.chm");
        }
        private void bAddFilter_Click(object sender, EventArgs e)
        {
            // Enter stops triggering this button once it has been used; tBFilterName_KeyUp assigns
            // it again when the typed name is new.
            this.AcceptButton = null;
            // Names made only of whitespace are ignored. The name is stored untrimmed, and the
            // duplicate check compares untrimmed text, so "A " and "A" count as different names.
            if (tBFilterName.Text.Trim().Length > 0)
            {
                // Exact, case-sensitive comparison against the name text box.
                Predicate<Filter> nameIsEqual = FilterName;
                if (theFilters.Exists(nameIsEqual))
                {
                    DevComponents.DotNetBar.MessageBoxEx.Show(Properties.Resources.FilterWithName + " \"" + tBFilterName.Text + "\" "
                        + Properties.Resources.alreadyExists, "Alarm Management System", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                Filter newFilter = new Filter();
                newFilter.Name = tBFilterName.Text;
                newFilter.NotFilter = cBActiveFalse.Checked;
                theFilters.Add(newFilter);
                // Rebuilds the sorted combo box and then selects the new entry by its text.
                InitFilters();
                cBFilters.Text = tBFilterName.Text;
            }
        }

        /// <summary>
        /// Works on the filter named in the combo box. In order: refuse if any group contains a
        /// filter of that name, confirm, remove it, then clear the references that operators,
        /// servers and Cfg hold to it.
        /// </summary>
        private void bDeleteFilter_Click(object sender, EventArgs e)
        {
            Filter delFilter = null;
            foreach (Filter fil in theFilters)
            {
                if (fil.Name == cBFilters.Text)
                {
                    if (theGroups != null)
                    {
                        foreach (FilterGroup flt in theGroups)
                        {
                            foreach (Filter flt2 in flt.Filters)
                            {
                                if (fil.Name == flt2.Name)
                                {
                                    DevComponents.DotNetBar.MessageBoxEx.Show(Properties.Resources.CantDeleteFilter_ + flt.Name,
                                        Properties.Resources.Warning, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                                    return;
                                }
                            }
                        }
                    }
                    // The DotNetBar message box is tried first; if it throws, a standard
                    // MessageBox asks the same question.
                    try
                    {
                        if (DevComponents.DotNetBar.MessageBoxEx.Show(Properties.Resources.DeleteFilter + " \"" + cBFilters.Text + "\" "
                            + Properties.Resources.fromConf,
                                   "AMS: " + Properties.Resources.DeleteWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            return;
                    }
                    catch
                    {
                        if (MessageBox.Show(Properties.Resources.DeleteFilter + " \"" + cBFilters.Text + "\" "
                            + Properties.Resources.fromConf,
                                   "AMS: " + Properties.Resources.DeleteWarning, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                            return;
                    }
                    // The break right after Remove is required, because continuing the foreach
                    // over the changed list would throw InvalidOperationException.
                    theFilters.Remove(fil);
                    delFilter = fil;
                    break;
                }
            }
            // Operators and servers are matched by the combo text and the global filter by the
            // deleted filter's name, which hold the same value at this point.
            if (delFilter != null)
            {
                foreach (Operator op in theOperators)
                {
                    if (op.OperatorFilter != null && op.OperatorFilter.Name == cBFilters.Text)
                        op.OperatorFilter = null;
                }
                foreach (IGSSServer server in theServers)
                {
                    if (server.Filter != null && server.Filter.Name == cBFilters.Text)
                        server.Filter = null;
                }
                // Cfg must have been set before a delete, or this line throws
                // NullReferenceException.
                if (Cfg.GlobalFilter != null && Cfg.GlobalFilter.Name == delFilter.Name)
                    Cfg.GlobalFilter = null;
            }
            InitFilters();
            // Selects the first name in sorted order, or resets every editor to the empty
            // new-filter state when no filters remain.
            if (cBFilters.Items.Count > 0)
                cBFilters.Text = cBFilters.Items[0].ToString();
            else
            {
                cBFilters.Text = Properties.Resources.EnterNewFilter;
                tBFilterName.Text = "";
                cBActiveFalse.Checked = false;
                lBConditions.Items.Clear();
                tBFilterName.Focus();
            }
        }

        private void bAddCondition_Click(object sender, EventArgs e)
        {
            // Adding the first condition under a name that is not in the list yet creates that
            // filter as well. Unlike the add button, this test does not trim the name.
            if (tBFilterName.Text.Length > 0)
            {
                Predicate<Filter> nameIsEqual = FilterName;
                // FindLast means that when names repeat, the last filter of that name gets the
                // condition, whereas Find in other handlers takes the first.
                Filter foundFilter = theFilters.FindLast(nameIsEqual);
                if (foundFilter == null)
                {
                    Filter fil = new Filter();
                    fil.NotFilter = cBActiveFalse.Checked;
                    fil.Name = tBFilterName.Text;
                    theFilters.Add(fil);
                    InitFilters();
                    cBFilters.Text = tBFilterName.Text;
                    foundFilter = fil;
                }

                foundFilter.conditions.Add(new Condition());
                foundFilter.conditions[foundFilter.conditions.Count - 1].And = rBAnd.Checked;
                // The property enum is cast straight from the combo index, so the order of the
                // combo items must match Condition.Properties.
                foundFilter.conditions[foundFilter.conditions.Count - 1].Property = (Condition.Properties)cBProperty.SelectedIndex;
                // For these text-valued properties, the token is the string-condition index plus
                // 5; for example, index 1 stores token value 6. Other properties use the numeric
                // condition index unchanged.
                if (foundFilter.conditions[foundFilter.conditions.Count - 1].Property.Equals(Condition.Properties.BATCH_ID) || foundFilter.conditions[foundFilter.conditions.Count - 1].Property.Equals(Condition.Properties.ITEM_NAME)
                    || foundFilter.conditions[foundFilter.conditions.Count - 1].Property.Equals(Condition.Properties.NAME) || foundFilter.conditions[foundFilter.conditions.Count - 1].Property.Equals(Condition.Properties.ALARM_GROUP)
                    || foundFilter.conditions[foundFilter.conditions.Count - 1].Property.Equals(Condition.Properties.ZONETEXT) || foundFilter.conditions[foundFilter.conditions.Count - 1].Property.Equals(Condition.Properties.PART)
                    || foundFilter.conditions[foundFilter.conditions.Count - 1].Property.Equals(Condition.Properties.DB_FIELD) || foundFilter.conditions[foundFilter.conditions.Count - 1].Property.Equals(Condition.Properties.SERIAL_NUMBER)
                    || foundFilter.conditions[foundFilter.conditions.Count - 1].Property.Equals(Condition.Properties.COMPANY))
                    foundFilter.conditions[foundFilter.conditions.Count - 1].Token = (Condition.Tokens)(cBStringCondition.SelectedIndex + 5);
                else
                    foundFilter.conditions[foundFilter.conditions.Count - 1].Token = (Condition.Tokens)cBCondition.SelectedIndex;
                // float.Parse uses the current culture; empty or unparseable text stores 0 for the
                // first value and 1 for the second.
                try { foundFilter.conditions[foundFilter.conditions.Count - 1].Value1 = float.Parse(tBValue1.Text); }
                catch { foundFilter.conditions[foundFilter.conditions.Count - 1].Value1 = 0.0f; }
                try { foundFilter.conditions[foundFilter.conditions.Count - 1].Value2 = float.Parse(tBValue2.Text); }
                catch { foundFilter.conditions[foundFilter.conditions.Count - 1].Value2 = 1.0f; }
                foundFilter.conditions[foundFilter.conditions.Count - 1].ValueText = tBValueText.Text;
                InitConditionList();
            }
            else
            {
                DevComponents.DotNetBar.MessageBoxEx.Show(Properties.Resources.PleaseSetFilterName, "Alarm Management System", MessageBoxButtons.OK, MessageBoxIcon.Information);
                tBFilterName.Focus();
            }
        }

        /// <summary>
        /// Removes the selected row from the filter named in the combo box, then reselects the same
        /// position or, failing that, the last row.
        /// </summary>
        private void bDeleteCondition_Click(object sender, EventArgs e)
        {
            Predicate<Filter> nameIsEqual = SelectedFilterName;
            Filter foundFilter = null;
            foundFilter = theFilters.Find(nameIsEqual);
            if (foundFilter != null && lBConditions.SelectedIndex != -1)
            {
                int conditionNumber = lBConditions.SelectedIndex;
                foundFilter.conditions.RemoveAt(lBConditions.SelectedIndex);
                InitConditionList();
                // For example, deleting row 2 of 3 leaves two rows, and row 1 is selected.
                if (lBConditions.Items.Count > conditionNumber)
                    lBConditions.SelectedIndex = conditionNumber;
                else
                    if (lBConditions.Items.Count > 0)
                        lBConditions.SelectedIndex = lBConditions.Items.Count - 1;
            }
        }
        /// <summary>
        /// Loads the chosen filter's name and NOT flag, and fills the editors from its first
        /// condition only. The initializing flag keeps rBAnd_CheckedChanged from writing those
        /// values back.
        /// </summary>
        private void cBFilters_SelectedIndexChanged(object sender, EventArgs e)
        {
            Predicate<Filter> nameIsEqual = SelectedFilterName;
            Filter foundFilter = null;
            foundFilter = theFilters.Find(nameIsEqual);
            if (foundFilter != null)
            {
                initializing = true;
                tBFilterName.Text = foundFilter.Name;
                cBActiveFalse.Checked = foundFilter.NotFilter;
                if (foundFilter.conditions != null && foundFilter.conditions.Count > 0)
                {
                    tBValue1.Text = foundFilter.conditions[0].Value1.ToString();
                    tBValue2.Text = foundFilter.conditions[0].Value2.ToString();
                    tBValueText.Text = foundFilter.conditions[0].ValueText;

                    rBAnd.Checked = foundFilter.conditions[0].And;
                    rBOr.Checked = !rBAnd.Checked;
                    // The reverse of the plus-5 mapping used when saving: the three string tokens
                    // come from the string-condition list at token value minus 5.
                    if (foundFilter.conditions[0].Token == Condition.Tokens.STR_CONTAINS || foundFilter.conditions[0].Token == Condition.Tokens.STR_EQUALS || foundFilter.conditions[0].Token == Condition.Tokens.STR_STARTS)
                        cBStringCondition.SelectedIndex = (int)foundFilter.conditions[0].Token - 5;
                    else
                        cBCondition.SelectedIndex = (int)foundFilter.conditions[0].Token;
                    cBProperty.SelectedIndex = (int)foundFilter.conditions[0].Property;
                }
                theFilter = foundFilter;
                InitConditionList();
                initializing = false;
            }
        }
        /// <summary>
        /// While the placeholder is shown, key presses are swallowed so it cannot be edited;
        /// otherwise the name from before the keystroke is recorded for a possible revert.
        /// </summary>
        private void cBFilters_KeyDown(object sender, KeyEventArgs e)
        {
            if (cBFilters.Text == Properties.Resources.EnterNewFilter)
            {
                e.SuppressKeyPress = true;
            }
            else
            {
                previousFilterName = cBFilters.Text;
            }
        }
        /// <summary>
        /// Renames the current filter as the user types in the combo box. Navigation keys and
        /// unchanged text are ignored.
        /// </summary>
        private void cBFilters_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.Equals(Keys.Down) || e.KeyCode.Equals(Keys.Up) || e.KeyCode.Equals(Keys.Next) || e.KeyCode.Equals(Keys.Prior) || e.KeyCode.Equals(Keys.End) || e.KeyCode.Equals(Keys.Home)
                || e.KeyCode.Equals(Keys.Left) || e.KeyCode.Equals(Keys.Right))
                return;
            if (previousFilterName == cBFilters.Text)
                return;
            if (lastAcceptedName == cBFilters.Text)
                return;
            // Text equal to an existing entry is reverted to the name from before the keystroke,
            // so a rename never produces a name that is already listed.
            int index = cBFilters.Items.IndexOf(cBFilters.Text);
            if (index != -1)
            {
                cBFilters.Text = previousFilterName;
                return;
            }
            lastAcceptedName = cBFilters.Text;
            Predicate<Filter> nameIsEqual = FilterName;
            Filter foundFilter = null;
            // The filter is found through the name text box, which still holds the old name; its
            // combo position is read before that box is overwritten, and the item is replaced at
            // that position.
            foundFilter = theFilters.FindLast(nameIsEqual);
            if (foundFilter != null)
            {
                int selIndex = cBFilters.Items.IndexOf(tBFilterName.Text);
                foundFilter.Name = cBFilters.Text;
                tBFilterName.Text = cBFilters.Text;
                cBFilters.Items.RemoveAt(selIndex);
                cBFilters.Items.Insert(selIndex, tBFilterName.Text);
            }
        }
        private bool FilterName(Filter Fi)
        {
            if (Fi.Name.Equals(tBFilterName.Text))
                return true;
            return false;
        }
        /// <summary>
        /// Same exact comparison as FilterName, but against the combo box text.
        /// </summary>
        private bool SelectedFilterName(Filter Fi)
        {
            if (Fi.Name.Equals(cBFilters.Text))
                return true;
            return false;
        }
        /// <summary>
        /// Clears and refills the combo box; Sorted is turned on only when there is at least one
        /// filter.
        /// </summary>
        private void InitFilters()
        {
            cBFilters.Items.Clear();
            if (theFilters.Count > 0)
            {
                foreach (Filter theFilter in theFilters)
                   cBFilters.Items.Add(theFilter.Name);
                cBFilters.Sorted = true;
            }
        }
        /// <summary>
        /// Builds one display row per condition and rebuilds FilterString as those rows joined by
        /// CRLF. A row after the first starts with AND or OR taken from its own flag, and the first
        /// condition's flag is ignored for this. Parentheses group runs joined by AND. For example,
        /// conditions 1, 2 (AND), 3 (OR), 4 (AND) display as "( 1", "AND 2 )", "OR ( 3", "AND 4 )".
        /// </summary>
        private void InitConditionList()
        {
            lBConditions.Items.Clear();
            Predicate<Filter> nameIsEqual = FilterName;
            Filter foundFilter = null;
            foundFilter = theFilters.FindLast(nameIsEqual);
            if (foundFilter != null && lBConditions.Items.Count == 0)
            {
                string filterString;
                int i = 0;
                foundFilter.FilterString = "";
                foreach (Condition theCondition in foundFilter.conditions)
                {
                    i++;
                    filterString = "";
                    if (i > 1)
                    {
                        if (theCondition.And)
                            filterString += Properties.Resources.AND_;
                        else
                            filterString += Properties.Resources.OR_;
                    }
                    // Opens a group when the next condition is AND and this one either is the
                    // first row or is joined by OR.
                    if ((theCondition.And == false && foundFilter.conditions.Count > i && foundFilter.conditions[i].And == true) ||
                        (foundFilter.conditions.Count > i && foundFilter.conditions[i].And == true && i == 1))
                        filterString += "( ";
                    // Display text comes from the combo items, indexed by the stored enum values.
                    filterString += cBProperty.Items[(int)theCondition.Property].ToString() + " ";
                    if (theCondition.Token.Equals(Condition.Tokens.STR_CONTAINS) || theCondition.Token.Equals(Condition.Tokens.STR_EQUALS) || theCondition.Token.Equals(Condition.Tokens.STR_STARTS))
                    {
                        filterString += cBStringCondition.Items[(int)theCondition.Token - 5].ToString() + " ";
                        filterString += theCondition.ValueText;
                    }
                    else
                    {
                        filterString += cBCondition.Items[(int)theCondition.Token].ToString() + " ";
                        filterString += theCondition.Value1;
                        // BETWEEN rows also show the second value after an AND.
                        if (theCondition.Token.Equals(Condition.Tokens.BETWEEN))
                            filterString += " " + Properties.Resources.AND_ + theCondition.Value2;
                    }
                    // Closes a group on an AND row that is not the first when it is the last row
                    // or the next row is OR.
                    if ((theCondition.And == true && foundFilter.conditions.Count == i && i != 1) ||
                        (theCondition.And == true && foundFilter.conditions.Count > i && foundFilter.conditions[i].And == false && i != 1))
                        filterString += " )";
                    lBConditions.Items.Add(filterString);
                    if (i > 1)
                        foundFilter.FilterString += "\r\n";
                    foundFilter.FilterString += filterString;
                }
            }
        }
        /// <summary>
        /// Stores the NOT flag on the filter named in the text box and switches the caption between
        /// passing and filtering out.
        /// </summary>
        private void cBActiveFalse_CheckedChanged(object sender, EventArgs e)
        {
            Predicate<Filter> nameIsEqual = FilterName;
            Filter foundFilter = null;
            foundFilter = theFilters.FindLast(nameIsEqual);
            if (foundFilter != null)
                foundFilter.NotFilter = cBActiveFalse.Checked;
            if (cBActiveFalse.Checked)
                groupBox1.Text = Properties.Resources.SpecificationsAlarmFilterPass;
            else
                groupBox1.Text = Properties.Resources.SpecificationsAlarmFilterOut;
        }
        private void FilterForm_Shown(object sender, EventArgs e)
        {
            // Focus starts in the name box when no filter was preselected.
            if (theFilters.Count == 0 || theFilter == null)
                tBFilterName.Focus();
        }
        /// <summary>
        /// Clicking the selected row again deselects it. A selected row enables delete, marks the
        /// group caption as editing, and loads that condition into the editors.
        /// </summary>
        private void lBConditions_SelectedIndexChanged(object sender, EventArgs e)
        {
            int index = lBConditions.SelectedIndex;
            if (lastSelection == index)
            {
                lBConditions.ClearSelected();
                index = -1;
            }
            if (index == -1)
            {
                bDeleteCondition.Enabled = false;
                groupBox2.Text = groupbox2Text;
            }
            else
            {
                bDeleteCondition.Enabled = true;
                groupBox2.Text = groupbox2Text + " " + Properties.Resources.Editing;
            }
            lastSelection = index;
            if (index >= 0)
            {
                Predicate<Filter> nameIsEqual = SelectedFilterName;
                Filter foundFilter = null;
                foundFilter = theFilters.Find(nameIsEqual);
                if (foundFilter != null)
                {
                    tBValue1.Text = foundFilter.conditions[index].Value1.ToString();
                    tBValue2.Text = foundFilter.conditions[index].Value2.ToString();
                    tBValueText.Text = foundFilter.conditions[index].ValueText;
                    // The handler is detached so that setting the radio buttons does not run
                    // ChangeSelectedCondition, which would overwrite the condition with editors
                    // that are only partly loaded. Setting the combo indexes does not raise
                    // SelectionChangeCommitted, so those lines write nothing back.
                    rBAnd.CheckedChanged -= rBAnd_CheckedChanged;
                    rBAnd.Checked = foundFilter.conditions[index].And;
                    rBOr.Checked = !rBAnd.Checked;
                    rBAnd.CheckedChanged += rBAnd_CheckedChanged;
                    // Only the combo for the token's kind is set; the other combo keeps its
                    // current index.
                    if (foundFilter.conditions[index].Token != Condition.Tokens.STR_CONTAINS && foundFilter.conditions[index].Token != Condition.Tokens.STR_EQUALS && foundFilter.conditions[index].Token != Condition.Tokens.STR_STARTS)
                        cBCondition.SelectedIndex = (int)foundFilter.conditions[index].Token;
                    else
                        cBStringCondition.SelectedIndex = (int)foundFilter.conditions[index].Token - 5;
                    cBProperty.SelectedIndex = (int)foundFilter.conditions[index].Property;
                    if (foundFilter.NotFilter)
                        groupBox1.Text = Properties.Resources.SpecificationsAlarmFilterPass;
                    else
                        groupBox1.Text = Properties.Resources.SpecificationsAlarmFilterOut;
                }
            }
        }
        /// <summary>
        /// The listed property indexes switch to the text value box and the string-condition list.
        /// Every other index shows the numeric editors and reruns the condition handler to set the
        /// visibility of the second value.
        /// </summary>
        private void cBProperty_SelectedIndexChanged(object sender, EventArgs e)
        {
            int typeIndex = cBProperty.SelectedIndex;
            if (typeIndex == 3 || typeIndex == 4 || typeIndex == 5 || typeIndex == 7 || typeIndex == 6 || typeIndex == 11
                || typeIndex == 10 || typeIndex == 9 || typeIndex == 12)
            {
                tBValueText.Visible = true;
                cBStringCondition.Visible = true;
                tBValue1.Visible = false;
                cBCondition.Visible = false;

                labelValue2.Visible = false;
                tBValue2.Visible = false;
                labelValue.Text = Properties.Resources.Value + ":";
            }
            else
            {
                tBValueText.Visible = false;
                cBStringCondition.Visible = false;
                tBValue1.Visible = true;
                cBCondition.Visible = true;
                cBCondition_SelectedIndexChanged(sender, e);
            }
        }

        private void cBCondition_SelectedIndexChanged(object sender, EventArgs e)
        {
            int typeIndex = cBCondition.SelectedIndex;
            // BETWEEN shows the second value box and relabels the first as a From field with an
            // access-key ampersand.
            if (typeIndex == (int)Condition.Tokens.BETWEEN)
            {
                labelValue2.Visible = true;
                tBValue2.Visible = true;
                labelValue.Text = "&" + Properties.Resources.From + ":";
            }
            else
            {
                labelValue2.Visible = false;
                tBValue2.Visible = false;
                labelValue.Text = Properties.Resources.Value + ":";
            }
        }
        /// <summary>
        /// An existing name either refreshes the condition list or moves the combo box to it. A new
        /// name clears the list and makes Enter trigger Add filter.
        /// </summary>
        private void tBFilterName_KeyUp(object sender, KeyEventArgs e)
        {
            Predicate<Filter> nameIsEqual = FilterName;
            Filter foundFilter = null;
            foundFilter = theFilters.FindLast(nameIsEqual);
            if (foundFilter != null)
            {
                this.AcceptButton = null;
                if (cBFilters.Text == tBFilterName.Text)
                    InitConditionList();
                else
                    cBFilters.Text = tBFilterName.Text;
            }
            else
            {
                lBConditions.Items.Clear();
                this.AcceptButton = bAddFilter;
            }
        }

        /// <summary>
        /// Writes every editor's value into the selected condition of the filter named in the text
        /// box, then rebuilds the list. The same plus-5 token mapping and parse fallbacks as when
        /// adding apply here.
        /// </summary>
        private void ChangeSelectedCondition()
        {
            int i = lBConditions.SelectedIndex;
            if (i != -1)
            {
                Predicate<Filter> nameIsEqual = FilterName;
                Filter foundFilter = theFilters.FindLast(nameIsEqual);
                if (foundFilter != null)
                {
                    foundFilter.conditions[i].And = rBAnd.Checked;
                    foundFilter.conditions[i].Property = (Condition.Properties)cBProperty.SelectedIndex;
                    if (foundFilter.conditions[i].Property.Equals(Condition.Properties.BATCH_ID) || foundFilter.conditions[i].Property.Equals(Condition.Properties.ITEM_NAME)
                        || foundFilter.conditions[i].Property.Equals(Condition.Properties.NAME) || foundFilter.conditions[i].Property.Equals(Condition.Properties.ALARM_GROUP)
                        || foundFilter.conditions[i].Property.Equals(Condition.Properties.ZONETEXT) || foundFilter.conditions[i].Property.Equals(Condition.Properties.PART)
                        || foundFilter.conditions[i].Property.Equals(Condition.Properties.DB_FIELD) || foundFilter.conditions[i].Property.Equals(Condition.Properties.SERIAL_NUMBER)
                        || foundFilter.conditions[i].Property.Equals(Condition.Properties.COMPANY))
                        foundFilter.conditions[i].Token = (Condition.Tokens)(cBStringCondition.SelectedIndex + 5);
                    else
                        foundFilter.conditions[i].Token = (Condition.Tokens)cBCondition.SelectedIndex;
                    try { foundFilter.conditions[i].Value1 = float.Parse(tBValue1.Text); } catch { foundFilter.conditions[i].Value1 = 0.0f; }
                    try { foundFilter.conditions[i].Value2 = float.Parse(tBValue2.Text); }
                    catch { foundFilter.conditions[i].Value2 = 1.0f; }
                    foundFilter.conditions[i].ValueText = tBValueText.Text;
                }
                else
                    DevComponents.DotNetBar.MessageBoxEx.Show(Properties.Resources.PleaseAddFilter,
                        "AMS: " + Properties.Resources.FilterConfiguration);
            }
            // The list handler is detached while the list is rebuilt and the row reselected, so
            // the editor being typed into is not reloaded from the stored values.
            lBConditions.SelectedIndexChanged -= lBConditions_SelectedIndexChanged;
            InitConditionList();
            if (lBConditions.Items.Count > 0)
            {
                lastSelection = -1;
                lBConditions.SelectedIndex = i;
            }
            // Records the reselected row so that the next click on it counts as a toggle.
            lastSelection = lBConditions.SelectedIndex;
            lBConditions.SelectedIndexChanged += lBConditions_SelectedIndexChanged;
        }

        /// <summary>
        /// Only the AND button is wired here; checking OR clears AND, which also raises this event.
        /// </summary>
        private void rBAnd_CheckedChanged(object sender, EventArgs e)
        {
            if (initializing)
                return;
            ChangeSelectedCondition();
        }

        /// <summary>
        /// Each keystroke in a value box writes the whole editor state and rebuilds the condition
        /// list.
        /// </summary>
        private void tBValueText_KeyUp(object sender, KeyEventArgs e)
        {
            ChangeSelectedCondition();
        }

        private void tBValue1_KeyUp(object sender, KeyEventArgs e)
        {
            ChangeSelectedCondition();
        }

        /// <summary>
        /// SelectionChangeCommitted fires only on user choices, so loading a condition into the
        /// combos does not come back here.
        /// </summary>
        private void cBProperty_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ChangeSelectedCondition();
        }

        private void cBStringCondition_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ChangeSelectedCondition();
        }

        private void cBCondition_SelectionChangeCommitted(object sender, EventArgs e)
        {
            ChangeSelectedCondition();

        }

        private void tBValue2_KeyUp(object sender, KeyEventArgs e)
        {
            ChangeSelectedCondition();
        }
        /// <summary>
        /// Linear search returning the first filter with that exact name, or null when none has it.
        /// </summary>
        private Filter getFilterByName(string filterName)
        {
            foreach (Filter filter in theFilters)
            {
                if (filter.Name == filterName)
                    return filter;
            }
            return null;
        }
        #endregion
        #region Properties

        public Configuration Cfg
        {
            set { cfg = value; }
            get { return cfg; }
        }
        public List<FilterGroup> TheGroups
        {
            get { return theGroups; }
            set { theGroups = value; }
        }
        /// <summary>
        /// Setting a filter also puts its name in the combo box; null leaves the combo text
        /// unchanged.
        /// </summary>
        public Filter TheFilter
        {
            get { return this.theFilter; }
            set
            {
                this.theFilter = value;
                if (this.theFilter != null)
                    this.cBFilters.Text = this.theFilter.Name;
            }
        }
        #endregion

        /// <summary>
        /// When the typed name matches no filter, asks whether to save it. Cancel keeps the form
        /// open, Yes adds it through the add button handler, and No closes without adding it.
        /// </summary>
        private void FilterForm_FormClosing(object sender, FormClosingEventArgs e)
        {

            if (tBFilterName.Text.Length > 0)
            {
                if (getFilterByName(tBFilterName.Text) == null)
                {
                    DialogResult dialResult;
                    dialResult = DevComponents.DotNetBar.MessageBoxEx.Show(Properties.Resources.Filter + " \"" + tBFilterName.Text + "\" "
                        + Properties.Resources.notAdded + ".\n\n" + Properties.Resources.SaveThisFilter + "?",
                                                    "AMS: " + Properties.Resources.Filter + Properties.Resources._notSaved, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                    if (dialResult.Equals(DialogResult.Cancel))
                        e.Cancel = true;
                    if (dialResult.Equals(DialogResult.Yes))
                        bAddFilter_Click(null, null);
                }
            }
            base.OnClosing(e);
        }
    }
}
