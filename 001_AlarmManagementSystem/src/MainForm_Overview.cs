/*
 * Builds and refreshes the dynamic status tiles in the Overview pane, and fills the detail labels
 * when the AMS summary or an operator tile is clicked. updatePanelOverviewItems discards every
 * child of panelOverview past the first four. It then appends one PanelEx per operator, one per
 * server, and one per operator or server that has a filter or filter group, in that fixed order,
 * and finally calls slider1_ValueChanged. updateOverviewStatusColors walks the same children from
 * index 4 and recolours only the Operator and Server tiles in place, finding each tile's source
 * object by its Text. Tiles get click handlers only while CalendarMode is 0, and
 * panelAOperator_Click reads the operator name back from the clicked tile's Text.
 */
namespace AlarmManagementSystem
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using DevComponents.DotNetBar;
    using global::AlarmManagementSystem.Properties;
    using Calendar;

    public partial class MainForm
    {
        // Update all the dynamic items in the Overview pane, removing out of dated items
        // and creating new ones.
        private void updatePanelOverviewItems()
        {
            // The first four children of panelOverview are never removed here; anything at index 4
            // or later is treated as a tile from an earlier call, so fixed controls must stay
            // within those four slots and tiles must only ever be appended after them.
            while (this.panelOverview.Controls.Count > 4)
            { // First remove all dynamic items previously created
                // Removing from the end keeps the remaining indices stable and stops the loop
                // exactly when four controls are left; with 10 children this runs six times.
                this.panelOverview.Controls.RemoveAt(this.panelOverview.Controls.Count - 1);
            }

            // Operator tiles come first among the dynamic controls, and every block below sets a
            // Tag, which updateOverviewStatusColors needs on each control from index 4 on.
            if (this.AMSOperators.Count > 0)
            { // Create all the Operator status items
                // The array only holds references while building; the tiles live on as children of
                // panelOverview, and the array goes out of scope at the end of the block.
                PanelEx[] operatorPanel = new PanelEx[this.AMSOperators.Count];
                int operatorCounter = 0;
                foreach (Operator o in this.AMSOperators)
                {
                    operatorPanel[operatorCounter] = new PanelEx();
                    operatorPanel[operatorCounter].CanvasColor = System.Drawing.SystemColors.Control;
                    operatorPanel[operatorCounter].ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                    operatorPanel[operatorCounter].Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    // Every tile starts at (-150,-150), outside the pane's visible area, and
                    // nothing in this method moves it; positioning is left to code that runs after
                    // the tiles are added, such as the slider1_ValueChanged call at the end.
                    operatorPanel[operatorCounter].Location = new System.Drawing.Point(-150, -150);
                    operatorPanel[operatorCounter].Padding = new System.Windows.Forms.Padding(3, 3, 0, 0);
                    operatorPanel[operatorCounter].Cursor = Cursors.Hand;
                    operatorPanel[operatorCounter].Style.BackgroundImage = this.imageList1.Images[4];
                    operatorPanel[operatorCounter].Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.BottomRight;
                    operatorPanel[operatorCounter].Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
                    operatorPanel[operatorCounter].Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
                    operatorPanel[operatorCounter].Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
                    // The duty state is read once, when the tile is built; later changes only show
                    // when updateOverviewStatusColors or this method runs again.
                    if (this.isOperatorOnDuty(o.Name))
                    {
                        // Fixed colours with a gradient angle of 0 set on-duty operators apart
                        // from the scheme-based, 90-degree gradient used otherwise.
                        operatorPanel[operatorCounter].Style.BackColor2.Color = Color.FromKnownColor(KnownColor.MediumAquamarine);
                        operatorPanel[operatorCounter].Style.BackColor1.Color = Color.FromKnownColor(KnownColor.Honeydew);
                        operatorPanel[operatorCounter].Style.ForeColor.Color = Color.FromKnownColor(KnownColor.DarkGreen);
                        operatorPanel[operatorCounter].Style.BorderColor.Color = Color.FromKnownColor(KnownColor.DarkSeaGreen);
                        operatorPanel[operatorCounter].Style.GradientAngle = 0;
                    }
                    else
                    {
                        // Off duty, the tile keeps colour-scheme parts for its back colours, so it
                        // follows the Office2007 scheme rather than fixed colours.
                        operatorPanel[operatorCounter].Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
                        operatorPanel[operatorCounter].Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
                        operatorPanel[operatorCounter].Style.GradientAngle = 90;
                    }
                    // Operators take tab indexes 1 to N in list order; with 3 operators they get
                    // 1, 2 and 3.
                    operatorPanel[operatorCounter].TabIndex = (operatorCounter + 1);
                    operatorPanel[operatorCounter].Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
                    operatorPanel[operatorCounter].Style.LineAlignment = System.Drawing.StringAlignment.Near;
                    // Size is copied from panelDefOperator, so resizing that panel resizes every
                    // operator tile on the next rebuild.
                    operatorPanel[operatorCounter].Size = new Size(this.panelDefOperator.Size.Width, this.panelDefOperator.Size.Height);
                    // Tag is the kind marker updateOverviewStatusColors switches on; Text must
                    // stay the plain operator name because both that method and
                    // panelAOperator_Click look the operator up by it.
                    operatorPanel[operatorCounter].Tag = "Operator";
                    operatorPanel[operatorCounter].Text = o.Name;
                    // The "!!" suffix marks operator-owned tiles in Name, while server tiles use
                    // "??"; filter and group tiles reuse their owner's name with the same suffix,
                    // so one Name can appear on several tiles.
                    operatorPanel[operatorCounter].Name = o.Name + "!!";
                    // In any other CalendarMode the tiles are built without click or double-click
                    // handlers, though the hand cursor is still set.
                    if (this.CalendarMode == 0)
                    {
                        operatorPanel[operatorCounter].Click += new EventHandler(panelAOperator_Click);
                        operatorPanel[operatorCounter].DoubleClick += new EventHandler(this.panelAnOperator_DoubleClick);
                    }
                    // Adding to Controls appends after any tiles already present, which keeps the
                    // operator, server, filter, group order that the tab indexes follow.
                    this.panelOverview.Controls.Add(operatorPanel[operatorCounter]);
                    operatorCounter++;
                }
            }

            // Server tiles follow the operator tiles, so their tab indexes continue from the
            // operator count.
            if (this.IGSS_Servers.Count > 0)
            { // Create all the IGSS server status items
                PanelEx[] igssPanel = new PanelEx[this.IGSS_Servers.Count];
                int igssCounter = 0;
                foreach (IGSSServer igss in this.IGSS_Servers)
                {
                    igssPanel[igssCounter] = new PanelEx();
                    igssPanel[igssCounter].CanvasColor = System.Drawing.SystemColors.Control;
                    igssPanel[igssCounter].ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                    igssPanel[igssCounter].Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                    igssPanel[igssCounter].Location = new System.Drawing.Point(-150, -150);
                    igssPanel[igssCounter].Padding = new System.Windows.Forms.Padding(3, 3, 0, 0);
                    igssPanel[igssCounter].Cursor = Cursors.Hand;
                    // The colour comes from two flags. ErrorCount of zero gives a green family and
                    // any other count a red family, while Disable picks the paler, greyed variant
                    // of either. An enabled server with errors gets the strongest red, and a
                    // disabled one without errors the palest green.
                    if (igss.ErrorCount == 0)
                    {
                        if (igss.Disable)
                        {
                            igssPanel[igssCounter].Style.BackColor1.Color = System.Drawing.Color.FromArgb(220, 230, 220);
                            igssPanel[igssCounter].Style.BackColor2.Color = System.Drawing.Color.FromArgb(190, 210, 190);
                            igssPanel[igssCounter].Style.BorderColor.Color = System.Drawing.Color.FromArgb(140, 170, 140);
                        }
                        else
                        {
                            igssPanel[igssCounter].Style.BackColor1.Color = System.Drawing.Color.FromArgb(160, 250, 160);
                            igssPanel[igssCounter].Style.BackColor2.Color = System.Drawing.Color.FromArgb(105, 210, 105);
                            igssPanel[igssCounter].Style.BorderColor.Color = System.Drawing.Color.FromArgb(30, 128, 30);
                        }
                    }
                    else
                    {
                        if (igss.Disable)
                        {
                            igssPanel[igssCounter].Style.BackColor1.Color = System.Drawing.Color.FromArgb(230, 220, 220);
                            igssPanel[igssCounter].Style.BackColor2.Color = System.Drawing.Color.FromArgb(210, 190, 190);
                            igssPanel[igssCounter].Style.BorderColor.Color = System.Drawing.Color.FromArgb(170, 140, 140);

                        }
                        else
                        {
                            igssPanel[igssCounter].Style.BackColor1.Color = System.Drawing.Color.FromArgb(246, 150, 150);
                            igssPanel[igssCounter].Style.BackColor2.Color = System.Drawing.Color.FromArgb(200, 90, 90);
                            igssPanel[igssCounter].Style.BorderColor.Color = System.Drawing.Color.FromArgb(128, 30, 30);
                        }
                    }
                    // Whatever the state, server tiles keep the same image, border, gradient angle
                    // and square corners; only the three colours set above vary.
                    igssPanel[igssCounter].Style.BackgroundImage = this.imageList1.Images[10];
                    igssPanel[igssCounter].Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
                    igssPanel[igssCounter].Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.BottomRight;
                    igssPanel[igssCounter].Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
                    igssPanel[igssCounter].Style.GradientAngle = 90;
                    // With 3 operators and 2 servers, the server tiles get tab indexes 4 and 5.
                    igssPanel[igssCounter].TabIndex = (igssCounter + this.AMSOperators.Count + 1);
                    igssPanel[igssCounter].Style.CornerType = DevComponents.DotNetBar.eCornerType.Square;
                    igssPanel[igssCounter].Style.LineAlignment = System.Drawing.StringAlignment.Near;
                    igssPanel[igssCounter].Size = new Size(this.panelDefServer.Size.Width, this.panelDefServer.Size.Height);
                    // Server tiles are found again later by Text through getServerByName, so Text
                    // holds ServerName unchanged.
                    igssPanel[igssCounter].Tag = "Server";
                    igssPanel[igssCounter].Text = igss.ServerName;
                    igssPanel[igssCounter].Name = igss.ServerName + "??";
                    if (this.CalendarMode == 0)
                    {
                        igssPanel[igssCounter].Click += new EventHandler(panelAServer_Click);
                        igssPanel[igssCounter].DoubleClick += new EventHandler(panelAServer_DoubleClick);
                    }
                    this.panelOverview.Controls.Add(igssPanel[igssCounter]);
                    igssCounter++;
                }
            }

            // A first pass counts operators that have a filter so the array below is sized
            // exactly; operators without one produce no tile.
            int localFilterCount = 0;
            foreach (Operator o in this.AMSOperators)
            {
                if (o.OperatorFilter != null)
                {
                    localFilterCount++;
                }
            }

            // When no operator has a filter, the whole block is skipped and no array is allocated.
            if (localFilterCount > 0)
            {
                // filterCounter advances only for operators with a filter, so it stays a dense
                // index into the array even when some operators are skipped.
                PanelEx[] filterPanel = new PanelEx[localFilterCount];
                int filterCounter = 0;
                foreach (Operator o in this.AMSOperators)
                {
                    if (o.OperatorFilter != null)
                    {
                        filterPanel[filterCounter] = new PanelEx();
                        filterPanel[filterCounter].CanvasColor = System.Drawing.SystemColors.Control;
                        filterPanel[filterCounter].ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                        filterPanel[filterCounter].Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        filterPanel[filterCounter].Location = new System.Drawing.Point(-150, -150);
                        filterPanel[filterCounter].Padding = new System.Windows.Forms.Padding(3, 3, 0, 0);
                        filterPanel[filterCounter].Cursor = Cursors.Hand;
                        filterPanel[filterCounter].Style.BackColor1.Color = System.Drawing.Color.FromArgb(255, 255, 192);
                        filterPanel[filterCounter].Style.BackColor2.Color = System.Drawing.Color.Gold;
                        filterPanel[filterCounter].Style.BorderColor.Color = System.Drawing.Color.FromArgb(125, 73, 43);
                        filterPanel[filterCounter].Style.ForeColor.Color = System.Drawing.Color.FromArgb(125, 73, 43);
                        filterPanel[filterCounter].Style.BackgroundImage = this.imageList1.Images[11];
                        filterPanel[filterCounter].Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.BottomRight;
                        filterPanel[filterCounter].Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
                        filterPanel[filterCounter].Style.GradientAngle = 90;
                        filterPanel[filterCounter].Style.CornerDiameter = 6;
                        // Operator-filter tiles continue the tab order after the servers; with 3
                        // operators and 2 servers the first one gets 6.
                        filterPanel[filterCounter].TabIndex = (filterCounter + this.IGSS_Servers.Count + this.AMSOperators.Count + 1);
                        filterPanel[filterCounter].Style.CornerType = DevComponents.DotNetBar.eCornerType.Diagonal;
                        filterPanel[filterCounter].Style.LineAlignment = System.Drawing.StringAlignment.Near;
                        filterPanel[filterCounter].Size = new Size(this.panelDefFilter.Size.Width, this.panelDefFilter.Size.Height);
                        filterPanel[filterCounter].Tag = "Filter";
                        // Text is the filter's name while Name is built from the operator's name,
                        // so the owning operator can be reached through Name but not through Text.
                        filterPanel[filterCounter].Text = o.OperatorFilter.Name;
                        // This is the same Name as the operator's own tile, since both use o.Name
                        // plus "!!".
                        filterPanel[filterCounter].Name = o.Name + "!!";
                        if (this.CalendarMode == 0)
                        {
                            filterPanel[filterCounter].Click += new EventHandler(panelAFilter_Click);
                            filterPanel[filterCounter].DoubleClick += new EventHandler(panelAFilter_DoubleClick);
                        }
                        this.panelOverview.Controls.Add(filterPanel[filterCounter]);
                        filterCounter++;
                    }
                }
            }

            // Server filters are counted the same way; their tiles are appended after all operator
            // filters and share the Filter tag, handlers and look.
            int serverFilterCount = 0;
            foreach (IGSSServer igss in this.IGSS_Servers)
            {
                if (igss.Filter != null)
                {
                    serverFilterCount++;
                }
            }

            if (serverFilterCount > 0)
            {
                PanelEx[] filterPanel = new PanelEx[serverFilterCount];
                int filterCounter = 0;
                foreach (IGSSServer igss in this.IGSS_Servers)
                {
                    if (igss.Filter != null)
                    {
                        filterPanel[filterCounter] = new PanelEx();
                        filterPanel[filterCounter].CanvasColor = System.Drawing.SystemColors.Control;
                        filterPanel[filterCounter].ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                        filterPanel[filterCounter].Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        filterPanel[filterCounter].Location = new System.Drawing.Point(-150, -150);
                        filterPanel[filterCounter].Padding = new System.Windows.Forms.Padding(3, 3, 0, 0);
                        filterPanel[filterCounter].Cursor = Cursors.Hand;
                        filterPanel[filterCounter].Style.BackColor1.Color = System.Drawing.Color.FromArgb(255, 255, 192);
                        filterPanel[filterCounter].Style.BackColor2.Color = System.Drawing.Color.Gold;
                        filterPanel[filterCounter].Style.BorderColor.Color = System.Drawing.Color.FromArgb(125, 73, 43);
                        filterPanel[filterCounter].Style.ForeColor.Color = System.Drawing.Color.FromArgb(125, 73, 43);
                        filterPanel[filterCounter].Style.BackgroundImage = this.imageList1.Images[11];
                        filterPanel[filterCounter].Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.BottomRight;
                        filterPanel[filterCounter].Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
                        filterPanel[filterCounter].Style.GradientAngle = 90;
                        filterPanel[filterCounter].Style.CornerDiameter = 6;
                        // Tab indexes continue after the operator filters: with 3 operators, 2
                        // servers and 1 operator filter, the first server-filter tile gets 7.
                        filterPanel[filterCounter].TabIndex = (filterCounter + localFilterCount + this.IGSS_Servers.Count + this.AMSOperators.Count + 1);
                        filterPanel[filterCounter].Style.CornerType = DevComponents.DotNetBar.eCornerType.Diagonal;
                        filterPanel[filterCounter].Style.LineAlignment = System.Drawing.StringAlignment.Near;
                        filterPanel[filterCounter].Size = new Size(this.panelDefFilter.Size.Width, this.panelDefFilter.Size.Height);
                        filterPanel[filterCounter].Tag = "Filter";
                        filterPanel[filterCounter].Text = igss.Filter.Name;
                        // Name is the server's name with "??", identical to that server's status
                        // tile, while Text is the filter's name.
                        filterPanel[filterCounter].Name = igss.ServerName + "??";
                        if (this.CalendarMode == 0)
                        {
                            filterPanel[filterCounter].Click += new EventHandler(panelAFilter_Click);
                            filterPanel[filterCounter].DoubleClick += new EventHandler(panelAFilter_DoubleClick);
                        }
                        this.panelOverview.Controls.Add(filterPanel[filterCounter]);
                        filterCounter++;
                    }
                }
            }

            // Group tiles use the same yellow look as filter tiles, but with a different image and
            // the Tag "Group", and their clicks go to the group handlers.
            int localGroupCount = 0;
            foreach (Operator o in this.AMSOperators)
            {
                if (o.FilterGroup != null)
                {
                    localGroupCount++;
                }
            }

            if (localGroupCount > 0)
            {
                // As with filters, the array is sized from the count above and groupCounter
                // advances only for operators that have a group.
                PanelEx[] groupPanel = new PanelEx[localGroupCount];
                int groupCounter = 0;
                foreach (Operator o in this.AMSOperators)
                {
                    if (o.FilterGroup != null)
                    {
                        groupPanel[groupCounter] = new PanelEx();
                        groupPanel[groupCounter].CanvasColor = System.Drawing.SystemColors.Control;
                        groupPanel[groupCounter].ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                        groupPanel[groupCounter].Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        groupPanel[groupCounter].Location = new System.Drawing.Point(-150, -150);
                        groupPanel[groupCounter].Padding = new System.Windows.Forms.Padding(3, 3, 0, 0);
                        groupPanel[groupCounter].Cursor = Cursors.Hand;
                        groupPanel[groupCounter].Style.BackColor1.Color = System.Drawing.Color.FromArgb(255, 255, 192);
                        groupPanel[groupCounter].Style.BackColor2.Color = System.Drawing.Color.Gold;
                        groupPanel[groupCounter].Style.BorderColor.Color = System.Drawing.Color.FromArgb(125, 73, 43);
                        groupPanel[groupCounter].Style.ForeColor.Color = System.Drawing.Color.FromArgb(125, 73, 43);
                        groupPanel[groupCounter].Style.BackgroundImage = this.imageList1.Images[12];
                        groupPanel[groupCounter].Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.BottomRight;
                        groupPanel[groupCounter].Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
                        groupPanel[groupCounter].Style.BorderWidth = 1;
                        groupPanel[groupCounter].Style.GradientAngle = 90;
                        groupPanel[groupCounter].Style.CornerDiameter = 6;
                        groupPanel[groupCounter].TabIndex = (groupCounter + this.IGSS_Servers.Count + this.AMSOperators.Count + 1);
                        groupPanel[groupCounter].Style.CornerType = DevComponents.DotNetBar.eCornerType.Diagonal;
                        groupPanel[groupCounter].Style.LineAlignment = System.Drawing.StringAlignment.Near;
                        groupPanel[groupCounter].Size = new Size(this.panelDefFilter.Size.Width, this.panelDefFilter.Size.Height);
                        groupPanel[groupCounter].Tag = "Group";
                        groupPanel[groupCounter].Text = o.FilterGroup.Name;
                        // Like the filter tiles, a group tile's Name comes from the owning
                        // operator, not from the group.
                        groupPanel[groupCounter].Name = o.Name + "!!";
                        if (this.CalendarMode == 0)
                        {
                            groupPanel[groupCounter].Click += new EventHandler(panelAGroup_Click);
                            groupPanel[groupCounter].DoubleClick += new EventHandler(panelAGroup_DoubleClick);
                        }
                        this.panelOverview.Controls.Add(groupPanel[groupCounter]);
                        groupCounter++;
                    }
                }
            }

            // Server groups are counted separately and appended last, after the operator groups.
            int serverGroupCount = 0;
            foreach (IGSSServer igss in this.IGSS_Servers)
            {
                if (igss.FilterGroup != null)
                {
                    serverGroupCount++;
                }
            }

            if (serverGroupCount > 0)
            {
                PanelEx[] groupPanel = new PanelEx[serverGroupCount];
                int groupCounter = 0;
                foreach (IGSSServer igss in this.IGSS_Servers)
                {
                    if (igss.FilterGroup != null)
                    {
                        groupPanel[groupCounter] = new PanelEx();
                        groupPanel[groupCounter].CanvasColor = System.Drawing.SystemColors.Control;
                        groupPanel[groupCounter].ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
                        groupPanel[groupCounter].Font = new System.Drawing.Font("Segoe UI", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                        groupPanel[groupCounter].Location = new System.Drawing.Point(-150, -150);
                        groupPanel[groupCounter].Padding = new System.Windows.Forms.Padding(3, 3, 0, 0);
                        groupPanel[groupCounter].Cursor = Cursors.Hand;
                        groupPanel[groupCounter].Style.BackColor1.Color = System.Drawing.Color.FromArgb(255, 255, 192);
                        groupPanel[groupCounter].Style.BackColor2.Color = System.Drawing.Color.Gold;
                        groupPanel[groupCounter].Style.BorderColor.Color = System.Drawing.Color.FromArgb(125, 73, 43);
                        groupPanel[groupCounter].Style.ForeColor.Color = System.Drawing.Color.FromArgb(125, 73, 43);
                        groupPanel[groupCounter].Style.BackgroundImage = this.imageList1.Images[12];
                        groupPanel[groupCounter].Style.BackgroundImagePosition = DevComponents.DotNetBar.eBackgroundImagePosition.BottomRight;
                        groupPanel[groupCounter].Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
                        groupPanel[groupCounter].Style.BorderWidth = 1;
                        groupPanel[groupCounter].Style.GradientAngle = 90;
                        groupPanel[groupCounter].Style.CornerDiameter = 6;
                        groupPanel[groupCounter].TabIndex = (groupCounter + this.IGSS_Servers.Count + this.AMSOperators.Count + 1);
                        groupPanel[groupCounter].Style.CornerType = DevComponents.DotNetBar.eCornerType.Diagonal;
                        groupPanel[groupCounter].Style.LineAlignment = System.Drawing.StringAlignment.Near;
                        groupPanel[groupCounter].Size = new Size(this.panelDefFilter.Size.Width, this.panelDefFilter.Size.Height);
                        groupPanel[groupCounter].Tag = "Group";
                        groupPanel[groupCounter].Text = igss.FilterGroup.Name;
                        // Name repeats the server tile's Name, while Text carries the group's
                        // name.
                        groupPanel[groupCounter].Name = igss.ServerName + "??";
                        if (this.CalendarMode == 0)
                        {
                            groupPanel[groupCounter].Click += new EventHandler(panelAGroup_Click);
                            groupPanel[groupCounter].DoubleClick += new EventHandler(panelAGroup_DoubleClick);
                        }
                        this.panelOverview.Controls.Add(groupPanel[groupCounter]);
                        groupCounter++;
                    }
                }
            }

            // This runs only once every tile has been added, with null for both sender and event
            // arguments, so the slider handler sees the complete new set of children and gets no
            // sender or event data.
            this.slider1_ValueChanged(null, null);
        }

        // Refresh the status colours of the Operator and Server items in the Overview pane
        private void updateOverviewStatusColors()
        {
            // Starting at 4 skips the same four fixed children that updatePanelOverviewItems
            // keeps. Only existing tiles are recoloured, so operators or servers added since the
            // last rebuild get no tile until that method runs again.
            for (int controlIndex = 4; controlIndex < this.panelOverview.Controls.Count; controlIndex++)
            {
                PanelEx statusPanel = null;
                // Tiles tagged Filter or Group match neither branch and are left as they are.
                if (this.panelOverview.Controls[controlIndex].Tag.ToString() == "Operator")
                {
                    statusPanel = (PanelEx)this.panelOverview.Controls[controlIndex];
                    if (this.isOperatorOnDuty(statusPanel.Text))
                    {
                        statusPanel.Style.BackColor2.Color = Color.FromKnownColor(KnownColor.MediumAquamarine);
                        statusPanel.Style.BackColor1.Color = Color.FromKnownColor(KnownColor.Honeydew);
                        statusPanel.Style.ForeColor.Color = Color.FromKnownColor(KnownColor.DarkGreen);
                        statusPanel.Style.BorderColor.Color = Color.FromKnownColor(KnownColor.DarkSeaGreen);
                        statusPanel.Style.GradientAngle = 0;
                    }
                    else
                    {
                        statusPanel.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
                        statusPanel.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
                        // The on-duty branch overwrites the fore and border colours with fixed
                        // values, so going off duty copies them back from panelDefOperator instead
                        // of leaving the green ones in place.
                        statusPanel.Style.ForeColor.Color = this.panelDefOperator.Style.ForeColor.Color;
                        statusPanel.Style.BorderColor.Color = this.panelDefOperator.Style.BorderColor.Color;
                        statusPanel.Style.GradientAngle = 90;
                    }
                }
                else if (this.panelOverview.Controls[controlIndex].Tag.ToString() == "Server")
                {
                    statusPanel = (PanelEx)this.panelOverview.Controls[controlIndex];
                    // The server is found again by the tile's Text, so the colours follow its
                    // current ErrorCount and Disable values.
                    IGSSServer igss = this.getServerByName(statusPanel.Text);
                    // This is the same four-way choice, with the same colours, as when the tile
                    // was built, so a recolour and a rebuild give the same look.
                    if (igss.ErrorCount == 0)
                    {
                        if (igss.Disable)
                        {
                            statusPanel.Style.BackColor1.Color = System.Drawing.Color.FromArgb(220, 230, 220);
                            statusPanel.Style.BackColor2.Color = System.Drawing.Color.FromArgb(190, 210, 190);
                            statusPanel.Style.BorderColor.Color = System.Drawing.Color.FromArgb(140, 170, 140);
                        }
                        else
                        {
                            statusPanel.Style.BackColor1.Color = System.Drawing.Color.FromArgb(160, 250, 160);
                            statusPanel.Style.BackColor2.Color = System.Drawing.Color.FromArgb(105, 210, 105);
                            statusPanel.Style.BorderColor.Color = System.Drawing.Color.FromArgb(30, 128, 30);
                        }
                    }
                    else
                    {
                        if (igss.Disable)
                        {
                            statusPanel.Style.BackColor1.Color = System.Drawing.Color.FromArgb(230, 220, 220);
                            statusPanel.Style.BackColor2.Color = System.Drawing.Color.FromArgb(210, 190, 190);
                            statusPanel.Style.BorderColor.Color = System.Drawing.Color.FromArgb(170, 140, 140);
                        }
                        else
                        {
                            statusPanel.Style.BackColor1.Color = System.Drawing.Color.FromArgb(246, 150, 150);
                            statusPanel.Style.BackColor2.Color = System.Drawing.Color.FromArgb(200, 90, 90);
                            statusPanel.Style.BorderColor.Color = System.Drawing.Color.FromArgb(128, 30, 30);
                        }
                    }
                }
            }
        }

        // Return focus to the actual alarm status interface
        private void panelObjectAMS_Click(object sender, EventArgs e)
        {
            // Fills the AMS summary labels from AMSConfig and the collection counts before that
            // view is shown.
            this.labelAMSFileName.Text = this.AMSConfig.CurrentFile;

            // The start time is shown only when an engine exists and reports itself active;
            // otherwise the label shows the NotActive resource text.
            if (this.AMSEngine != null && this.AMSEngine.IsEngineActive())
            {
                // Day and month are not zero-padded and no year is shown: a start on 5 March at
                // 14:30 shows "5/3 " followed by the culture's short time.
                this.labelAMSActiveSince.Text = this.AMSConfig.ActiveSince.Day + "/" + this.AMSConfig.ActiveSince.Month + " " + this.AMSConfig.ActiveSince.ToShortTimeString();
            }
            else
            {
                this.labelAMSActiveSince.Text = Resources.NotActive;
            }
            // TotalHours is truncated to whole hours, so spans of a day or more count the whole days;
            // Minutes is already 0 to 59, so the modulo leaves it unchanged, e.g. 1 day 2 h 5 min
            // shows "26h 5m".
            this.labelAMSActiveTime.Text = (int)this.AMSConfig.ActiveTime.TotalHours + "h " + (this.AMSConfig.ActiveTime.Minutes % 60) + "m";
            // These are session counters read from AMSConfig at the moment of the click; this
            // method does not update the labels afterwards.
            this.labelAMSAlarmsAcknowledged.Text = this.AMSConfig.AlarmsAcknowledgedSession.ToString();
            this.labelAMSAlarmsRecieved.Text = this.AMSConfig.AlarmsRecievedSession.ToString();
            this.labelAMSMessagesSent.Text = this.AMSConfig.SmsMessagesSentSession.ToString();

            // Each link label shows only the number of items in its collection.
            this.linkLabelFilters.Text = this.AMSFilters.Count.ToString();
            this.linkLabelGroups.Text = this.AMSFilterGroups.Count.ToString();
            this.linkLabelOperators.Text = this.AMSOperators.Count.ToString();
            this.linkLabelServers.Text = this.IGSS_Servers.Count.ToString();
            this.linkLabelWatchPlans.Text = this.AMSAppointments.Count.ToString();

            // The panelButAMS Click is raised last, after every label is filled.
            this.panelButAMS.RaiseClick();
        }

        /// <summary>
        /// Shows the detail figures for the operator tile that was clicked. It is wired as the
        /// Click handler of operator tiles, and sender is cast to PanelEx without a check, with its
        /// Text taken as the operator name.
        /// </summary>
        private void panelAOperator_Click(object sender, EventArgs e)
        {
            // The operator view's button is clicked first, before the labels below are filled.
            this.panelButOperator.RaiseClick();

            // Get the panel object which invoked the event
            PanelEx sendingPanel = (PanelEx)sender;
            string operatorname = sendingPanel.Text;
            this.labelOperatorName.Text = operatorname;

            Operator operatorObject = null;
            // A linear search takes the first operator with exactly that name, so with duplicate
            // names only the first one's figures are shown.
            foreach (Operator o in this.AMSOperators)
            {
                if (o.Name == operatorname)
                {
                    operatorObject = o;
                    break;
                }
            }

            // If no operator matches, only the name label changes, and the other labels keep
            // whatever the previous selection put there.
            if (operatorObject != null)
            {
                this.labelOperatorAlarmsRecieved.Text = operatorObject.AlarmsRecievedSession.ToString();
                this.labelOperatorAlarmsAcknowledged.Text = operatorObject.AcknowledgedSession.ToString();
                this.labelOperatorAlarmsTotal.Text = operatorObject.AlarmsRecievedTotal.ToString();
                this.labelOperatorAlarmsAckTotal.Text = operatorObject.AcknowledgedTotal.ToString();
                // DateTime.MinValue marks an operator who has never received an alarm, and the
                // label shows the Never resource text.
                if (operatorObject.FirstAlarm == DateTime.MinValue)
                {
                    this.labelOperatorFirst.Text = Resources.Never;
                }
                else
                {
                    // An alarm from today shows the Today_ resource text plus the time; older ones
                    // show day/month and time, for example "12/4 09:15", with no year.
                    if (operatorObject.FirstAlarm.Date == DateTime.Today)
                    {
                        this.labelOperatorFirst.Text = Resources.Today_ + operatorObject.FirstAlarm.ToShortTimeString();
                    }
                    else
                    {
                        this.labelOperatorFirst.Text = operatorObject.FirstAlarm.Day + "/" + operatorObject.FirstAlarm.Month + " " + operatorObject.FirstAlarm.ToShortTimeString();
                    }
                }
                // The latest alarm uses the same three cases as the first alarm: never, today, or
                // day/month with time.
                if (operatorObject.LastestAlarm == DateTime.MinValue)
                {
                    this.labelOperatorLatest.Text = Resources.Never;
                }
                else
                {
                    if (operatorObject.LastestAlarm.Date == DateTime.Today)
                    {
                        this.labelOperatorLatest.Text = Resources.Today_ + operatorObject.LastestAlarm.ToShortTimeString();
                    }
                    else
                    {
                        this.labelOperatorLatest.Text = operatorObject.LastestAlarm.Day + "/" + operatorObject.LastestAlarm.Month + " " + operatorObject.LastestAlarm.ToShortTimeString();
                    }
                }
                // An empty address or number shows the Undefined resource text instead of a blank
                // label.
                if (operatorObject.EmailAddress.Length > 0)
                {
                    this.labelOperatorEmail.Text = operatorObject.EmailAddress;
                }
                else
                {
                    this.labelOperatorEmail.Text = Resources.Undefined;
                }
                if (operatorObject.PhoneNumber.Length > 0)
                {
                    this.labelOperatorMobile.Text = operatorObject.PhoneNumber;
                }
                else
                {
                    this.labelOperatorMobile.Text = Resources.Undefined;
                }
                // The label combines the FutureDuties resource text, a colon, and the duty text
                // from generateOperatorDutySms, which is called with false.
                this.labelOperatorSmsInfo.Text = Resources.FutureDuties + ":" + this.generateOperatorDutySms(operatorObject, false);
            }
        }
    }
}
