namespace RMS
{
    partial class BCL
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelEx1 = new DevComponents.DotNetBar.PanelEx();
            this.panel1 = new System.Windows.Forms.Panel();
            this.ExcludeFilter = new System.Windows.Forms.Button();
            this.ApplyFilter = new System.Windows.Forms.Button();
            this.FilterByForm = new System.Windows.Forms.Button();
            this.BCL_filter = new System.Windows.Forms.DataGridView();
            this.BCL_Grid = new System.Windows.Forms.DataGridView();
            this.panelEx1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.BCL_filter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BCL_Grid)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.Controls.Add(this.panel1);
            this.panelEx1.Controls.Add(this.BCL_filter);
            this.panelEx1.Controls.Add(this.BCL_Grid);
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
            this.panelEx1.TabIndex = 0;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.ExcludeFilter);
            this.panel1.Controls.Add(this.ApplyFilter);
            this.panel1.Controls.Add(this.FilterByForm);
            this.panel1.Location = new System.Drawing.Point(304, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(86, 29);
            this.panel1.TabIndex = 25;
            // 
            // ExcludeFilter
            // 
            this.ExcludeFilter.FlatAppearance.BorderSize = 0;
            this.ExcludeFilter.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.ExcludeFilter.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.ExcludeFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ExcludeFilter.Image = global::RMS.RMSDefines.filterCancel;
            this.ExcludeFilter.Location = new System.Drawing.Point(57, 2);
            this.ExcludeFilter.Name = "ExcludeFilter";
            this.ExcludeFilter.Size = new System.Drawing.Size(20, 23);
            this.ExcludeFilter.TabIndex = 2;
            this.ExcludeFilter.UseVisualStyleBackColor = true;
            this.ExcludeFilter.Click += new System.EventHandler(this.ExcludeFilter_Click);
            this.ExcludeFilter.MouseHover += new System.EventHandler(this.ExcludeFilter_MouseHover);
            // 
            // ApplyFilter
            // 
            this.ApplyFilter.FlatAppearance.BorderSize = 0;
            this.ApplyFilter.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.ApplyFilter.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.ApplyFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ApplyFilter.Image = global::RMS.RMSDefines.filter;
            this.ApplyFilter.Location = new System.Drawing.Point(32, 2);
            this.ApplyFilter.Name = "ApplyFilter";
            this.ApplyFilter.Size = new System.Drawing.Size(20, 23);
            this.ApplyFilter.TabIndex = 1;
            this.ApplyFilter.UseVisualStyleBackColor = true;
            this.ApplyFilter.Click += new System.EventHandler(this.ApplyFilter_Click);
            this.ApplyFilter.MouseHover += new System.EventHandler(this.ApplyFilter_MouseHover);
            // 
            // FilterByForm
            // 
            this.FilterByForm.FlatAppearance.BorderSize = 0;
            this.FilterByForm.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.FilterByForm.Image = global::RMS.Properties.Resources.DateFilter;
            this.FilterByForm.Location = new System.Drawing.Point(4, 2);
            this.FilterByForm.Name = "FilterByForm";
            this.FilterByForm.Size = new System.Drawing.Size(24, 23);
            this.FilterByForm.TabIndex = 0;
            this.FilterByForm.UseVisualStyleBackColor = true;
            this.FilterByForm.Click += new System.EventHandler(this.FilterByForm_Click);
            this.FilterByForm.MouseHover += new System.EventHandler(this.FilterByForm_MouseHover);
            // 
            // BCL_filter
            // 
            this.BCL_filter.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.BCL_filter.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.BCL_filter.Location = new System.Drawing.Point(0, 36);
            this.BCL_filter.MultiSelect = false;
            this.BCL_filter.Name = "BCL_filter";
            this.BCL_filter.Size = new System.Drawing.Size(384, 61);
            this.BCL_filter.TabIndex = 21;
            // 
            // BCL_Grid
            // 
            this.BCL_Grid.AllowUserToAddRows = false;
            this.BCL_Grid.AllowUserToResizeRows = false;
            this.BCL_Grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.BCL_Grid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.BCL_Grid.Location = new System.Drawing.Point(0, 36);
            this.BCL_Grid.MultiSelect = false;
            this.BCL_Grid.Name = "BCL_Grid";
            this.BCL_Grid.ReadOnly = true;
            this.BCL_Grid.RowHeadersVisible = false;
            this.BCL_Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.BCL_Grid.Size = new System.Drawing.Size(384, 296);
            this.BCL_Grid.TabIndex = 19;
            this.BCL_Grid.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.BCL_Grid_CellMouseDown);
            this.BCL_Grid.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.BCL_Grid_RowEnter_1);
            this.BCL_Grid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.BCL_Grid_CellDoubleClick_1);
            // 
            // BCL
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEx1);
            this.Name = "BCL";
            this.Size = new System.Drawing.Size(453, 334);
            this.Load += new System.EventHandler(this.BCL_Load);
            this.panelEx1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.BCL_filter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BCL_Grid)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.Label lblIndex;
        public System.Windows.Forms.ComboBox TableIndexCombo;
        public System.Windows.Forms.ComboBox ReductionCombo;
        public System.Windows.Forms.DataGridView BCL_Grid;
        private System.Windows.Forms.Button ExcludeFilter;
        private System.Windows.Forms.Button ApplyFilter;
        private System.Windows.Forms.Button FilterByForm;
        public DevComponents.DotNetBar.PanelEx panelEx1;
        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.DataGridView BCL_filter;

    }
}
