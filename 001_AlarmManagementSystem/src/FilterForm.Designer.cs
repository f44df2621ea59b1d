namespace AlarmManagementSystem
{
    partial class FilterForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterForm));
            this.bDeleteFilter = new System.Windows.Forms.Button();
            this.bAddFilter = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.cBFilters = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.bDeleteCondition = new System.Windows.Forms.Button();
            this.cBActiveFalse = new System.Windows.Forms.CheckBox();
            this.tBFilterName = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lBConditions = new System.Windows.Forms.ListBox();
            this.bAddCondition = new System.Windows.Forms.Button();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cBStringCondition = new System.Windows.Forms.ComboBox();
            this.tBValueText = new System.Windows.Forms.TextBox();
            this.tBValue2 = new _7TTextBox();
            this.labelValue2 = new System.Windows.Forms.Label();
            this.cBCondition = new System.Windows.Forms.ComboBox();
            this.cBProperty = new System.Windows.Forms.ComboBox();
            this.tBValue1 = new _7TTextBox();
            this.labelValue = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.rBOr = new System.Windows.Forms.RadioButton();
            this.rBAnd = new System.Windows.Forms.RadioButton();
            this.bClose = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // bDeleteFilter
            // 
            this.bDeleteFilter.AccessibleDescription = null;
            this.bDeleteFilter.AccessibleName = null;
            resources.ApplyResources(this.bDeleteFilter, "bDeleteFilter");
            this.bDeleteFilter.BackgroundImage = null;
            this.bDeleteFilter.Font = null;
            this.bDeleteFilter.Name = "bDeleteFilter";
            this.bDeleteFilter.UseVisualStyleBackColor = true;
            this.bDeleteFilter.Click += new System.EventHandler(this.bDeleteFilter_Click);
            // 
            // bAddFilter
            // 
            this.bAddFilter.AccessibleDescription = null;
            this.bAddFilter.AccessibleName = null;
            resources.ApplyResources(this.bAddFilter, "bAddFilter");
            this.bAddFilter.BackgroundImage = null;
            this.bAddFilter.Font = null;
            this.bAddFilter.Name = "bAddFilter";
            this.bAddFilter.UseVisualStyleBackColor = true;
            this.bAddFilter.Click += new System.EventHandler(this.bAddFilter_Click);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.Font = null;
            this.label1.Name = "label1";
            // 
            // cBFilters
            // 
            this.cBFilters.AccessibleDescription = null;
            this.cBFilters.AccessibleName = null;
            resources.ApplyResources(this.cBFilters, "cBFilters");
            this.cBFilters.BackgroundImage = null;
            this.cBFilters.Font = null;
            this.cBFilters.FormattingEnabled = true;
            this.cBFilters.Name = "cBFilters";
            this.cBFilters.Sorted = true;
            this.cBFilters.SelectedIndexChanged += new System.EventHandler(this.cBFilters_SelectedIndexChanged);
            this.cBFilters.KeyUp += new System.Windows.Forms.KeyEventHandler(this.cBFilters_KeyUp);
            this.cBFilters.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cBFilters_KeyDown);
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.bDeleteCondition);
            this.groupBox1.Controls.Add(this.cBActiveFalse);
            this.groupBox1.Controls.Add(this.tBFilterName);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.bAddFilter);
            this.groupBox1.Controls.Add(this.lBConditions);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // bDeleteCondition
            // 
            this.bDeleteCondition.AccessibleDescription = null;
            this.bDeleteCondition.AccessibleName = null;
            resources.ApplyResources(this.bDeleteCondition, "bDeleteCondition");
            this.bDeleteCondition.BackgroundImage = null;
            this.bDeleteCondition.Font = null;
            this.bDeleteCondition.Name = "bDeleteCondition";
            this.bDeleteCondition.UseVisualStyleBackColor = true;
            this.bDeleteCondition.Click += new System.EventHandler(this.bDeleteCondition_Click);
            // 
            // cBActiveFalse
            // 
            this.cBActiveFalse.AccessibleDescription = null;
            this.cBActiveFalse.AccessibleName = null;
            resources.ApplyResources(this.cBActiveFalse, "cBActiveFalse");
            this.cBActiveFalse.BackgroundImage = null;
            this.cBActiveFalse.Font = null;
            this.cBActiveFalse.Name = "cBActiveFalse";
            this.cBActiveFalse.UseVisualStyleBackColor = true;
            this.cBActiveFalse.CheckedChanged += new System.EventHandler(this.cBActiveFalse_CheckedChanged);
            // 
            // tBFilterName
            // 
            this.tBFilterName.AccessibleDescription = null;
            this.tBFilterName.AccessibleName = null;
            resources.ApplyResources(this.tBFilterName, "tBFilterName");
            this.tBFilterName.BackgroundImage = null;
            this.tBFilterName.Font = null;
            this.tBFilterName.Name = "tBFilterName";
            this.tBFilterName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tBFilterName_KeyUp);
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Font = null;
            this.label2.Name = "label2";
            // 
            // lBConditions
            // 
            this.lBConditions.AccessibleDescription = null;
            this.lBConditions.AccessibleName = null;
            resources.ApplyResources(this.lBConditions, "lBConditions");
            this.lBConditions.BackgroundImage = null;
            this.lBConditions.Font = null;
            this.lBConditions.FormattingEnabled = true;
            this.lBConditions.Name = "lBConditions";
            this.lBConditions.SelectedIndexChanged += new System.EventHandler(this.lBConditions_SelectedIndexChanged);
            // 
            // bAddCondition
            // 
            this.bAddCondition.AccessibleDescription = null;
            this.bAddCondition.AccessibleName = null;
            resources.ApplyResources(this.bAddCondition, "bAddCondition");
            this.bAddCondition.BackgroundImage = null;
            this.bAddCondition.Font = null;
            this.bAddCondition.Name = "bAddCondition";
            this.bAddCondition.UseVisualStyleBackColor = true;
            this.bAddCondition.Click += new System.EventHandler(this.bAddCondition_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.AccessibleDescription = null;
            this.groupBox2.AccessibleName = null;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.BackgroundImage = null;
            this.groupBox2.Controls.Add(this.cBStringCondition);
            this.groupBox2.Controls.Add(this.bAddCondition);
            this.groupBox2.Controls.Add(this.tBValueText);
            this.groupBox2.Controls.Add(this.tBValue2);
            this.groupBox2.Controls.Add(this.labelValue2);
            this.groupBox2.Controls.Add(this.cBCondition);
            this.groupBox2.Controls.Add(this.cBProperty);
            this.groupBox2.Controls.Add(this.tBValue1);
            this.groupBox2.Controls.Add(this.labelValue);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.rBOr);
            this.groupBox2.Controls.Add(this.rBAnd);
            this.groupBox2.Font = null;
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // cBStringCondition
            // 
            this.cBStringCondition.AccessibleDescription = null;
            this.cBStringCondition.AccessibleName = null;
            resources.ApplyResources(this.cBStringCondition, "cBStringCondition");
            this.cBStringCondition.BackgroundImage = null;
            this.cBStringCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBStringCondition.Font = null;
            this.cBStringCondition.FormattingEnabled = true;
            this.cBStringCondition.Items.AddRange(new object[] {
            resources.GetString("cBStringCondition.Items"),
            resources.GetString("cBStringCondition.Items1"),
            resources.GetString("cBStringCondition.Items2")});
            this.cBStringCondition.Name = "cBStringCondition";
            this.cBStringCondition.SelectionChangeCommitted += new System.EventHandler(this.cBStringCondition_SelectionChangeCommitted);
            // 
            // tBValueText
            // 
            this.tBValueText.AccessibleDescription = null;
            this.tBValueText.AccessibleName = null;
            resources.ApplyResources(this.tBValueText, "tBValueText");
            this.tBValueText.BackgroundImage = null;
            this.tBValueText.Font = null;
            this.tBValueText.Name = "tBValueText";
            this.tBValueText.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tBValueText_KeyUp);
            // 
            // tBValue2
            // 
            this.tBValue2.AccessibleDescription = null;
            this.tBValue2.AccessibleName = null;
            resources.ApplyResources(this.tBValue2, "tBValue2");
            this.tBValue2.BackgroundImage = null;
            this.tBValue2.Font = null;
            this.tBValue2.InputType = _7TTextBox.NumEditType.Decimal;
            this.tBValue2.Name = "tBValue2";
            this.tBValue2.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tBValue2_KeyUp);
            // 
            // labelValue2
            // 
            this.labelValue2.AccessibleDescription = null;
            this.labelValue2.AccessibleName = null;
            resources.ApplyResources(this.labelValue2, "labelValue2");
            this.labelValue2.Font = null;
            this.labelValue2.Name = "labelValue2";
            // 
            // cBCondition
            // 
            this.cBCondition.AccessibleDescription = null;
            this.cBCondition.AccessibleName = null;
            resources.ApplyResources(this.cBCondition, "cBCondition");
            this.cBCondition.BackgroundImage = null;
            this.cBCondition.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBCondition.Font = null;
            this.cBCondition.FormattingEnabled = true;
            this.cBCondition.Items.AddRange(new object[] {
            resources.GetString("cBCondition.Items"),
            resources.GetString("cBCondition.Items1"),
            resources.GetString("cBCondition.Items2"),
            resources.GetString("cBCondition.Items3"),
            resources.GetString("cBCondition.Items4")});
            this.cBCondition.Name = "cBCondition";
            this.cBCondition.SelectionChangeCommitted += new System.EventHandler(this.cBCondition_SelectionChangeCommitted);
            this.cBCondition.SelectedIndexChanged += new System.EventHandler(this.cBCondition_SelectedIndexChanged);
            // 
            // cBProperty
            // 
            this.cBProperty.AccessibleDescription = null;
            this.cBProperty.AccessibleName = null;
            resources.ApplyResources(this.cBProperty, "cBProperty");
            this.cBProperty.BackgroundImage = null;
            this.cBProperty.DropDownHeight = 220;
            this.cBProperty.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cBProperty.Font = null;
            this.cBProperty.FormattingEnabled = true;
            this.cBProperty.Items.AddRange(new object[] {
            resources.GetString("cBProperty.Items"),
            resources.GetString("cBProperty.Items1"),
            resources.GetString("cBProperty.Items2"),
            resources.GetString("cBProperty.Items3"),
            resources.GetString("cBProperty.Items4"),
            resources.GetString("cBProperty.Items5"),
            resources.GetString("cBProperty.Items6"),
            resources.GetString("cBProperty.Items7"),
            resources.GetString("cBProperty.Items8"),
            resources.GetString("cBProperty.Items9"),
            resources.GetString("cBProperty.Items10"),
            resources.GetString("cBProperty.Items11"),
            resources.GetString("cBProperty.Items12")});
            this.cBProperty.Name = "cBProperty";
            this.cBProperty.SelectionChangeCommitted += new System.EventHandler(this.cBProperty_SelectionChangeCommitted);
            this.cBProperty.SelectedIndexChanged += new System.EventHandler(this.cBProperty_SelectedIndexChanged);
            // 
            // tBValue1
            // 
            this.tBValue1.AccessibleDescription = null;
            this.tBValue1.AccessibleName = null;
            resources.ApplyResources(this.tBValue1, "tBValue1");
            this.tBValue1.BackgroundImage = null;
            this.tBValue1.Font = null;
            this.tBValue1.InputType = _7TTextBox.NumEditType.Decimal;
            this.tBValue1.Name = "tBValue1";
            this.tBValue1.KeyUp += new System.Windows.Forms.KeyEventHandler(this.tBValue1_KeyUp);
            // 
            // labelValue
            // 
            this.labelValue.AccessibleDescription = null;
            this.labelValue.AccessibleName = null;
            resources.ApplyResources(this.labelValue, "labelValue");
            this.labelValue.Font = null;
            this.labelValue.Name = "labelValue";
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.Font = null;
            this.label4.Name = "label4";
            // 
            // label3
            // 
            this.label3.AccessibleDescription = null;
            this.label3.AccessibleName = null;
            resources.ApplyResources(this.label3, "label3");
            this.label3.Font = null;
            this.label3.Name = "label3";
            // 
            // rBOr
            // 
            this.rBOr.AccessibleDescription = null;
            this.rBOr.AccessibleName = null;
            resources.ApplyResources(this.rBOr, "rBOr");
            this.rBOr.BackgroundImage = null;
            this.rBOr.Font = null;
            this.rBOr.Name = "rBOr";
            this.rBOr.UseVisualStyleBackColor = true;
            // 
            // rBAnd
            // 
            this.rBAnd.AccessibleDescription = null;
            this.rBAnd.AccessibleName = null;
            resources.ApplyResources(this.rBAnd, "rBAnd");
            this.rBAnd.BackgroundImage = null;
            this.rBAnd.Checked = true;
            this.rBAnd.Font = null;
            this.rBAnd.Name = "rBAnd";
            this.rBAnd.TabStop = true;
            this.rBAnd.UseVisualStyleBackColor = true;
            this.rBAnd.CheckedChanged += new System.EventHandler(this.rBAnd_CheckedChanged);
            // 
            // bClose
            // 
            this.bClose.AccessibleDescription = null;
            this.bClose.AccessibleName = null;
            resources.ApplyResources(this.bClose, "bClose");
            this.bClose.BackgroundImage = null;
            this.bClose.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bClose.Font = null;
            this.bClose.Name = "bClose";
            this.bClose.UseVisualStyleBackColor = true;
            // 
            // FilterForm
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.WhiteSmoke;
            this.BackgroundImage = null;
            this.Controls.Add(this.bClose);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.bDeleteFilter);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cBFilters);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FilterForm";
            this.ShowInTaskbar = false;
            this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.FilterForm_HelpButtonClicked);
            this.Shown += new System.EventHandler(this.FilterForm_Shown);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FilterForm_FormClosing);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FilterForm_HelpRequested);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button bDeleteFilter;
        private System.Windows.Forms.Button bAddFilter;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox cBFilters;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ListBox lBConditions;
        private System.Windows.Forms.CheckBox cBActiveFalse;
        private System.Windows.Forms.TextBox tBFilterName;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Button bDeleteCondition;
        private System.Windows.Forms.Button bAddCondition;
        private System.Windows.Forms.RadioButton rBOr;
        private System.Windows.Forms.RadioButton rBAnd;
        private _7TTextBox tBValue1;
        private System.Windows.Forms.Label labelValue;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cBCondition;
        private System.Windows.Forms.ComboBox cBProperty;
        private _7TTextBox tBValue2;
        private System.Windows.Forms.Label labelValue2;
        private System.Windows.Forms.TextBox tBValueText;
        private System.Windows.Forms.ComboBox cBStringCondition;
        private System.Windows.Forms.Button bClose;
    }
}
