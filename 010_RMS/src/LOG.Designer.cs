namespace RMS
{
    partial class LOG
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
            this.Log_Filter = new System.Windows.Forms.DataGridView();
            this.LOG_Grid = new System.Windows.Forms.DataGridView();

            this.panelEx1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Log_Filter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LOG_Grid)).BeginInit();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.CanvasColor = System.Drawing.SystemColors.Control;
            this.panelEx1.Controls.Add(this.panel1);
            this.panelEx1.Controls.Add(this.Log_Filter);
            this.panelEx1.Controls.Add(this.LOG_Grid);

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
            this.panelEx1.TabIndex = 17;

            this.panel1.Controls.Add(this.ExcludeFilter);
            this.panel1.Controls.Add(this.ApplyFilter);
            this.panel1.Controls.Add(this.FilterByForm);          
            this.panel1.Location = new System.Drawing.Point(304, 5);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(81, 27);
            this.panel1.TabIndex = 48;

            this.ExcludeFilter.FlatAppearance.BorderSize = 0;
            this.ExcludeFilter.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.ExcludeFilter.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.ExcludeFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.ExcludeFilter.Image = RMSDefines.filterCancel;
            this.ExcludeFilter.Location = new System.Drawing.Point(57, 2);
            this.ExcludeFilter.Name = "ExcludeFilter";
            this.ExcludeFilter.Size = new System.Drawing.Size(20, 23);
            this.ExcludeFilter.TabIndex = 50;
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
            this.ApplyFilter.Image = RMSDefines.filter;
            this.ApplyFilter.Location = new System.Drawing.Point(32, 2);
            this.ApplyFilter.Name = "ApplyFilter";
            this.ApplyFilter.Size = new System.Drawing.Size(20, 23);
            this.ApplyFilter.TabIndex = 49;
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
            this.FilterByForm.TabIndex = 48;
            this.FilterByForm.UseVisualStyleBackColor = true;
            this.FilterByForm.Click += new System.EventHandler(this.FilterByForm_Click);
            this.FilterByForm.MouseHover += new System.EventHandler(this.FilterByForm_MouseHover);

            // 
            // Log_Filter
            // 
            this.Log_Filter.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Log_Filter.ColumnHeadersHeightSizeMode =
                System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;

            this.Log_Filter.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.Log_Filter.Location = new System.Drawing.Point(0, 36);
            this.Log_Filter.MultiSelect = false;
            this.Log_Filter.Name = "Log_Filter";
            this.Log_Filter.ScrollBars = System.Windows.Forms.ScrollBars.Horizontal;
            this.Log_Filter.Size = new System.Drawing.Size(384, 61);
            this.Log_Filter.TabIndex = 18;
            this.Log_Filter.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Log_Filter_KeyDown);
            // 
            // LOG_Grid
            // 
            this.LOG_Grid.AllowUserToAddRows = false;
            this.LOG_Grid.AllowUserToResizeRows = false;
            this.LOG_Grid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.LOG_Grid.ColumnHeadersHeightSizeMode =
                System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;

            this.LOG_Grid.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.LOG_Grid.Location = new System.Drawing.Point(0, 36);
            this.LOG_Grid.MultiSelect = false;
            this.LOG_Grid.Name = "LOG_Grid";
            this.LOG_Grid.ReadOnly = true;
            this.LOG_Grid.RowHeadersVisible = false;
            this.LOG_Grid.RowHeadersWidthSizeMode = 
                System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;

            this.LOG_Grid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.LOG_Grid.Size = new System.Drawing.Size(384, 296);
            this.LOG_Grid.TabIndex = 17;
            this.LOG_Grid.CellMouseDown += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.LOG_Grid_CellMouseDown);
            this.LOG_Grid.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.LOG_Grid_RowEnter_1);
            this.LOG_Grid.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.LOG_Grid_CellDoubleClick_1);
            // 
            // LOG
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelEx1);
            this.Name = "LOG";
            this.Size = new System.Drawing.Size(453, 334);
            this.Load += new System.EventHandler(this.LOG_Load);
            this.panelEx1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.Log_Filter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LOG_Grid)).EndInit();
            this.ResumeLayout(false);
        }
        public DevComponents.DotNetBar.PanelEx panelEx1;
        public System.Windows.Forms.Panel panel1;
        public System.Windows.Forms.DataGridView Log_Filter;
        public System.Windows.Forms.DataGridView LOG_Grid;
        private System.Windows.Forms.Button ExcludeFilter;
        private System.Windows.Forms.Button ApplyFilter;
        private System.Windows.Forms.Button FilterByForm;
        
        #endregion
    }
}
