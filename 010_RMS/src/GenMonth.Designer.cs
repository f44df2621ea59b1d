namespace RMS
{
    partial class GenMonth
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        public System.Windows.Forms.Label lblIndex;
        public System.Windows.Forms.ComboBox TableIndexCombo;
        public System.Windows.Forms.ComboBox ReductionCombo;
        public System.Windows.Forms.DataGridView GenMonth_Grid;
        private System.Windows.Forms.Button ExcludeFilter;
        private System.Windows.Forms.Button ApplyFilter;
        private System.Windows.Forms.Button FilterByForm;
        public DevComponents.DotNetBar.PanelEx panelEx1;
        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.DataGridView Monthfilter;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ExcludeFilter = new System.Windows.Forms.Button();
            this.ApplyFilter = new System.Windows.Forms.Button();
            this.FilterByForm = new System.Windows.Forms.Button();
            this.Monthfilter = new System.Windows.Forms.DataGridView();
            this.GenMonth_Grid = new System.Windows.Forms.DataGridView();
            this.panelEx1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Monthfilter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.GenMonth_Grid)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.Controls.Add(this.panel1);
            this.panelEx1.Controls.Add(this.Monthfilter);
            this.panelEx1.Controls.Add(this.GenMonth_Grid);
            this.panelEx1.Location = new System.Drawing.Point(0, 0);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Size = new System.Drawing.Size(450, 334);
            this.panelEx1.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.Style.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.panelEx1.Style.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.panelEx1.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.panelEx1.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.panelEx1.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.panelEx1.Style.GradientAngle = 90;
            this.panelEx1.StyleMouseDown.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.StyleMouseDown.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBorder;
            this.panelEx1.StyleMouseDown.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedText;
            this.panelEx1.StyleMouseOver.Alignment = System.Drawing.StringAlignment.Center;
            this.panelEx1.StyleMouseOver.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotBorder;
            this.panelEx1.StyleMouseOver.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemHotText;
            this.panelEx1.TabIndex = 34;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ExcludeFilter);
            this.panel1.Controls.Add(this.ApplyFilter);
            this.panel1.Controls.Add(this.FilterByForm);
            this.panel1.Location = new System.Drawing.Point(304, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(84, 27);
            this.panel1.TabIndex = 45;
            // 
            // ExcludeFilter
            // 
            this.ExcludeFilter.FlatAppearance.BorderSize = 0;
            this.ExcludeFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ExcludeFilter.Image = ((System.Drawing.Image)(RMSDefines.filterCancel));
            this.ExcludeFilter.Location = new System.Drawing.Point(57, 2);
            this.ExcludeFilter.Name = "ExcludeFilter";
            this.ExcludeFilter.Size = new System.Drawing.Size(20, 23);
            this.ExcludeFilter.TabIndex = 47;
            this.ExcludeFilter.UseVisualStyleBackColor = true;
            this.ExcludeFilter.Click += new System.EventHandler(this.ExcludeFilter_Click);
            this.ExcludeFilter.MouseHover += new System.EventHandler(this.ExcludeFilter_MouseHover);
            // 
            // ApplyFilter
            // 
            this.ApplyFilter.BackColor = System.Drawing.Color.Transparent;
            this.ApplyFilter.FlatAppearance.BorderSize = 0;
            this.ApplyFilter.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.ApplyFilter.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.ApplyFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ApplyFilter.Image = ((System.Drawing.Image)(RMSDefines.filter));
            this.ApplyFilter.Location = new System.Drawing.Point(32, 2);
            this.ApplyFilter.Name = "ApplyFilter";
            this.ApplyFilter.Size = new System.Drawing.Size(20, 23);
            this.ApplyFilter.TabIndex = 46;
            this.ApplyFilter.UseVisualStyleBackColor = false;
            this.ApplyFilter.Click += new System.EventHandler(this.ApplyFilter_Click);
            this.ApplyFilter.MouseHover += new System.EventHandler(this.ApplyFilter_MouseHover);
            // 
            // FilterByForm
            // 
            this.FilterByForm.FlatAppearance.BorderSize = 0;
            this.FilterByForm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FilterByForm.Image = ((System.Drawing.Image)(global::RMS.Properties.Resources.DateFilter));
            this.FilterByForm.Location = new System.Drawing.Point(4, 2);
            this.FilterByForm.Name = "FilterByForm";
            this.FilterByForm.Size = new System.Drawing.Size(24, 23);
            this.FilterByForm.TabIndex = 45;
            this.FilterByForm.UseVisualStyleBackColor = true;
            this.FilterByForm.Click += new System.EventHandler(this.FilterByForm_Click);
            this.FilterByForm.MouseHover += new System.EventHandler(this.FilterByForm_MouseHover);
            // 
            // Monthfilter
            // 
            this.Monthfilter.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Monthfilter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.Monthfilter.Location = new System.Drawing.Point(0, 36);
            this.Monthfilter.Name = "Monthfilter";
            this.Monthfilter.Size = new System.Drawing.Size(384, 61);
            this.Monthfilter.TabIndex = 35;
            // 
            // GenMonth_Grid
            // 
            this.GenMonth_Grid.AllowUserToAddRows = false;
            this.GenMonth_Grid.AllowUserToResizeRows = false;
            this.GenMonth_Grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.GenMonth_Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.GenMonth_Grid.Location = new System.Drawing.Point(0, 36);
            this.GenMonth_Grid.MultiSelect = false;
            this.GenMonth_Grid.Name = "GenMonth_Grid";
            this.GenMonth_Grid.ReadOnly = true;
            this.GenMonth_Grid.RowHeadersVisible = false;
            this.GenMonth_Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.GenMonth_Grid.Size = new System.Drawing.Size(384, 296);
            this.GenMonth_Grid.TabIndex = 34;
            this.GenMonth_Grid.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.GenMonth_Grid_CellMouseDown);
            this.GenMonth_Grid.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.GenMonth_Grid_RowEnter_1);
            this.GenMonth_Grid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.GenMonth_Grid_CellDoubleClick_1);
            // 
            // GenMonth
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEx1);
            this.Name = "GenMonth";
            this.Size = new System.Drawing.Size(453, 334);
            this.Load += new System.EventHandler(this.GenMonth_Load);
            this.panelEx1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Monthfilter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.GenMonth_Grid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
