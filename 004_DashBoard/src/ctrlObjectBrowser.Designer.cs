namespace DashBoard
  {
  partial class CtrlObjectBrowser
    {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose( bool disposing )
      {
      if ( disposing && (components != null) )
        {
        components.Dispose();
        }
      base.Dispose( disposing );
      }

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
      {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( CtrlObjectBrowser ) );
      this.tabControl1 = new System.Windows.Forms.TabControl();
      this.tabPage1 = new System.Windows.Forms.TabPage();
      this.tabPage2 = new System.Windows.Forms.TabPage();
      this.listView1 = new System.Windows.Forms.ListView();
      this.checkSelAtom = new System.Windows.Forms.CheckBox();
      this.checkNot2 = new System.Windows.Forms.CheckBox();
      this.checkNot1 = new System.Windows.Forms.CheckBox();
      this.comboText2 = new System.Windows.Forms.ComboBox();
      this.comboCrit2 = new System.Windows.Forms.ComboBox();
      this.comboText1 = new System.Windows.Forms.ComboBox();
      this.comboCrit1 = new System.Windows.Forms.ComboBox();
      this.timer1 = new System.Windows.Forms.Timer( this.components );
      this.tabControl1.SuspendLayout();
      this.SuspendLayout();
      // 
      // tabControl1
      // 
      resources.ApplyResources( this.tabControl1, "tabControl1" );
      this.tabControl1.Controls.Add( this.tabPage1 );
      this.tabControl1.Controls.Add( this.tabPage2 );
      this.tabControl1.Name = "tabControl1";
      this.tabControl1.SelectedIndex = 0;
      this.tabControl1.SelectedIndexChanged += new System.EventHandler( this.tabControl1_SelectedIndexChanged );
      // 
      // tabPage1
      // 
      resources.ApplyResources( this.tabPage1, "tabPage1" );
      this.tabPage1.Name = "tabPage1";
      this.tabPage1.UseVisualStyleBackColor = true;
      // 
      // tabPage2
      // 
      resources.ApplyResources( this.tabPage2, "tabPage2" );
      this.tabPage2.Name = "tabPage2";
      this.tabPage2.UseVisualStyleBackColor = true;
      // 
      // listView1
      // 
      resources.ApplyResources( this.listView1, "listView1" );
      this.listView1.FullRowSelect = true;
      this.listView1.HideSelection = false;
      this.listView1.MultiSelect = false;
      this.listView1.Name = "listView1";
      this.listView1.UseCompatibleStateImageBehavior = false;
      this.listView1.View = System.Windows.Forms.View.Details;
      this.listView1.VirtualMode = true;
      this.listView1.SelectedIndexChanged += new System.EventHandler( this.listView1_SelectedIndexChanged );
      this.listView1.DoubleClick += new System.EventHandler( this.listView1_DoubleClick );
      this.listView1.MouseUp += new System.Windows.Forms.MouseEventHandler( this.listView1_MouseUp );
      this.listView1.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler( this.listView1_ColumnClick );
      this.listView1.MouseMove += new System.Windows.Forms.MouseEventHandler( this.listView1_MouseMove );
      this.listView1.RetrieveVirtualItem += new System.Windows.Forms.RetrieveVirtualItemEventHandler( this.listView1_RetrieveVirtualItem );
      this.listView1.MouseDown += new System.Windows.Forms.MouseEventHandler( this.listView1_MouseDown );
      this.listView1.KeyPress += new System.Windows.Forms.KeyPressEventHandler( this.listView1_KeyPress );
      // 
      // checkSelAtom
      // 
      resources.ApplyResources( this.checkSelAtom, "checkSelAtom" );
      this.checkSelAtom.Name = "checkSelAtom";
      this.checkSelAtom.UseVisualStyleBackColor = true;
      this.checkSelAtom.CheckedChanged += new System.EventHandler( this.checkSelAtom_CheckedChanged );
      // 
      // checkNot2
      // 
      resources.ApplyResources( this.checkNot2, "checkNot2" );
      this.checkNot2.Name = "checkNot2";
      this.checkNot2.UseVisualStyleBackColor = true;
      this.checkNot2.CheckedChanged += new System.EventHandler( this.checkNot2_CheckedChanged );
      // 
      // checkNot1
      // 
      resources.ApplyResources( this.checkNot1, "checkNot1" );
      this.checkNot1.Name = "checkNot1";
      this.checkNot1.UseVisualStyleBackColor = true;
      this.checkNot1.CheckedChanged += new System.EventHandler( this.checkNot1_CheckedChanged );
      // 
      // comboText2
      // 
      resources.ApplyResources( this.comboText2, "comboText2" );
      this.comboText2.FormattingEnabled = true;
      this.comboText2.Name = "comboText2";
      this.comboText2.Sorted = true;
      this.comboText2.TextChanged += new System.EventHandler( this.comboText2_TextChanged );
      // 
      // comboCrit2
      // 
      resources.ApplyResources( this.comboCrit2, "comboCrit2" );
      this.comboCrit2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboCrit2.FormattingEnabled = true;
      this.comboCrit2.Name = "comboCrit2";
      this.comboCrit2.SelectedIndexChanged += new System.EventHandler( this.comboCrit2_SelectedIndexChanged );
      // 
      // comboText1
      // 
      resources.ApplyResources( this.comboText1, "comboText1" );
      this.comboText1.FormattingEnabled = true;
      this.comboText1.Name = "comboText1";
      this.comboText1.Sorted = true;
      this.comboText1.TextChanged += new System.EventHandler( this.comboText1_TextChanged );
      // 
      // comboCrit1
      // 
      resources.ApplyResources( this.comboCrit1, "comboCrit1" );
      this.comboCrit1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.comboCrit1.FormattingEnabled = true;
      this.comboCrit1.Name = "comboCrit1";
      this.comboCrit1.SelectedIndexChanged += new System.EventHandler( this.comboCrit1_SelectedIndexChanged );
      // 
      // timer1
      // 
      this.timer1.Tick += new System.EventHandler( this.timer1_Tick );
      // 
      // CtrlObjectBrowser
      // 
      resources.ApplyResources( this, "$this" );
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add( this.checkSelAtom );
      this.Controls.Add( this.checkNot2 );
      this.Controls.Add( this.listView1 );
      this.Controls.Add( this.checkNot1 );
      this.Controls.Add( this.comboText2 );
      this.Controls.Add( this.comboCrit2 );
      this.Controls.Add( this.tabControl1 );
      this.Controls.Add( this.comboText1 );
      this.Controls.Add( this.comboCrit1 );
      this.Name = "CtrlObjectBrowser";
      this.tabControl1.ResumeLayout( false );
      this.ResumeLayout( false );
      this.PerformLayout();

      }

    #endregion

    private System.Windows.Forms.TabControl tabControl1;
    private System.Windows.Forms.TabPage tabPage1;
    private System.Windows.Forms.TabPage tabPage2;
    private System.Windows.Forms.ListView listView1;
    private System.Windows.Forms.ComboBox comboText2;
    private System.Windows.Forms.ComboBox comboCrit2;
    private System.Windows.Forms.ComboBox comboText1;
    private System.Windows.Forms.ComboBox comboCrit1;
    private System.Windows.Forms.CheckBox checkNot2;
    private System.Windows.Forms.CheckBox checkNot1;
    private System.Windows.Forms.CheckBox checkSelAtom;
    private System.Windows.Forms.Timer timer1;
    }
  }
