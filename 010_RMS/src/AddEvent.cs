/*
 * A dialog that lets the user pick an event name and number and attaches them to the objects
 * linked to the selected Excel cells. On load it fills the two combo boxes from the Excel
 * application given to the constructor. On OK it checks both fields, then reads each relevant
 * cell's comment as an ID and count pair. It passes that pair with the chosen event to
 * ActionsPane1.m_ParsingIGSS_Object_xml. Both handlers cast the stored object to an Excel
 * Application, so the constructor argument must be one.
 */
using System;
using System.Windows.Forms;
using Microsoft.Office.Interop.Excel;
using Application = Microsoft.Office.Interop.Excel.Application;


namespace RMS
{
    public class AddEvent : Form
    {
        /// <summary>
        /// Excel application kept untyped and cast back to Application in each handler that uses
        /// it.
        /// </summary>
        Object xlApp;
        public ActionsPane1 ObjActionpane;

        private System.ComponentModel.IContainer components;
        public System.Windows.Forms.Label EventNameLabel;
        public System.Windows.Forms.ComboBox EventName;
        public System.Windows.Forms.ComboBox EventNumber;
        private System.Windows.Forms.Label EventNoLabel;
        private System.Windows.Forms.Button Ok;
        private System.Windows.Forms.Button Cancel;
        private System.Windows.Forms.Button RMSHelp;

        public AddEvent(Object xl)
        {
            InitializeComponent();
            xlApp = xl;
        }

        /// <summary>
        /// Fills the event lists through ReportEventList and DataextractionPage1, then shows the
        /// name and number controls whatever state the fill calls left them in.
        /// </summary>
        private void AddEvent_Load(object sender, EventArgs e)
        {
            Application xlApp = (Application)this.xlApp;
            ReportEventList.m_EventName_Ref_Provider(xlApp);
            DataextractionPage1.m_EventDetails(EventName, EventNumber, EventNameLabel, EventNoLabel, xlApp);

            this.EventName.Visible = true;
            this.EventNameLabel.Visible = true;
            this.EventNoLabel.Visible = true;
            this.EventNumber.Visible = true;            
            this.EventName.Focus();

        }

        /// <summary>
        /// Requires an event name first and, only when one is given, an event number. It warns
        /// about the first empty field, moves focus there and returns false.
        /// </summary>
        bool m_EventCheck()
        {
            bool flagEventStatus = true;
            if (EventName.Text.Trim() != "")
            {
                if (EventNumber.Text.Trim() == "")
                {
                    MessageBox.Show(Utilities.GetString("IDS_CHOOSE_EVENTNUM_CONT"), Utilities.GetString("IDS_TXT_RMS_REPORT"),
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    EventNumber.Focus();
                    flagEventStatus = false;
                }
            }
            else
            {
                MessageBox.Show(Utilities.GetString("IDS_CHOOSE_EVENTNAME_CONT"), Utilities.GetString("IDS_TXT_RMS_REPORT"),
                   MessageBoxButtons.OK, MessageBoxIcon.Warning);
                EventName.Focus();
                flagEventStatus = false;
            }
            return flagEventStatus;
        }


        private void Ok_Click(object sender, EventArgs e)
        {
            try
            {
                // Switches to US culture for the work below and restores it before leaving the try
                // block.
                Utilities.SetUSCulture();
                Application xlApp = (Application)this.xlApp;
                Range currentSelectedRange = (Range)xlApp.Selection;
                int selectedCleCount = currentSelectedRange.Cells.Count;
                bool flagEventName = m_EventCheck();

                // A multi-cell selection with a value walks every cell. Otherwise, when the value
                // is null or only one cell is selected, only the active cell is handled. A failed
                // field check skips both branches.
                if ((currentSelectedRange.Value2 != null) && (selectedCleCount > 1) && (flagEventName != false))
                {
                    //Assigning the common args to the IGSS_Object_COM
                    int intXmlID;
                    int intXmlCnt;
                    String strEventName = EventName.Text;
                    String strEventNumber = EventNumber.Text;
                    Worksheet currentWorkSheet = (Worksheet)(xlApp.ActiveSheet);
                    object[,]  twoDimArray = (object[,])currentSelectedRange.Value2;
                    
                    //Getting the Start Row and Column position
                    String strXmlIdPos = "";
                    String strXmlCntPos = "";

                    int startRowPos = currentSelectedRange.Row;
                    int startColPos = currentSelectedRange.Column;

                    // Value2 arrays from Excel are 1-based, so the upper bound equals the row or
                    // column count. For example, 4 rows starting at row 3 give endRowPos 7 and
                    // rows 3 to 6.
                    int endRowPos = (startRowPos) + twoDimArray.GetUpperBound(0);
                    int endColPos = (startColPos) + twoDimArray.GetUpperBound(1);
                    String xmlPosValue = "";

                    for (int i = startRowPos; i < endRowPos;i++)
                    {
                        // Each row starts again at the selection's first column.
                        startColPos = currentSelectedRange.Column;

                        for (int j = startColPos; j < endColPos; j++)
                        {
                            strXmlIdPos = "";
                            strXmlCntPos = "";

                            // Cells without a comment carry no ID and count and are skipped.
                            if (((Range)currentWorkSheet.Cells[i, j]).Comment != null)
                            {
                                xmlPosValue = ((Range)currentWorkSheet.Cells[i, j]).Comment.Text("", 1, false); //Getting the Comment value of the Cell(xmlID,xmlCnt)
                            //Geting the info as string type and InSql we need in Int type
                            Utilities.m_GetxmlPos_for_SelectedObject(xmlPosValue, ref strXmlIdPos, ref strXmlCntPos);
                                // A comment part that is not a whole number makes Convert.ToInt32
                                // throw, and the catch below reports it.
                                intXmlID = Convert.ToInt32(strXmlIdPos);
                                intXmlCnt = Convert.ToInt32(strXmlCntPos);
                                //Updating the(EventName, EventNo) fields in IGSS_Object_COM xml
                                ActionsPane1.m_ParsingIGSS_Object_xml(intXmlID, intXmlCnt, strEventName, strEventNumber, this.xlApp);
                        
                        }
                    }
                    }
                }
                //For One Cell
                else if ((currentSelectedRange.Value2 == null || (selectedCleCount == 1)) && (flagEventName != false))
                {
                   String strEventName = EventName.Text;
                   String strEventNumber = EventNumber.Text;
                   //Geting the (xmlPos value appended in Comment)
                    String strXmlIdPos = "";
                   String strXmlCntPos = "";

                    // ActiveCell[1, 1] is the active cell itself, used when no multi-cell walk
                    // applies.
                    if (((Range)xlApp.ActiveCell[1, 1]).Comment != null)
                    {
                        String xmlPosValue = ((Range)xlApp.ActiveCell[1, 1]).Comment.Text("", 1, false);
                        //Geting the info as string type and InSql we need in Int type
                        Utilities.m_GetxmlPos_for_SelectedObject(xmlPosValue, ref strXmlIdPos, ref strXmlCntPos);
                        int intXmlID = Convert.ToInt32(strXmlIdPos);
                        int intXmlCnt = Convert.ToInt32(strXmlCntPos);
                        //Updating the(EventName, EventNo) fields in IGSS_Object_COM xml
                        ActionsPane1.m_ParsingIGSS_Object_xml(intXmlID, intXmlCnt, strEventName, strEventNumber, this.xlApp);
                    }      

                }
                
               if(flagEventName)
                {
                    // Close runs only after the event has been applied.
                    Close();
                }
                else
                {
                    // The Ok button's DialogResult is OK, which would close the dialog. Resetting
                    // it to None keeps the dialog open so the user can fill the missing field.
                    this.DialogResult = System.Windows.Forms.DialogResult.None;
                }
               Utilities.ResetTheCurrentCulture();
            }
            catch (Exception ex)
            {
                // Any failure in the work above, including a bad comment format or a non-range
                // selection, is shown in the error details dialog instead of propagating.
                ErrorExceptionDetails objErrorDetails = new ErrorExceptionDetails(ex);
                objErrorDetails.ShowDialog(); 
            }
        }

        private void RMSHelp_Click(object sender, EventArgs e)
        {
            // Opens the associate-event help topic for the active form.
            Utilities.ShowFormHelp(ActiveForm, Defines.HELP_ASSOCIATEEVENT);
        }

        /// <summary>
        /// Releases the designer component container when disposing explicitly, then lets Form
        /// dispose the controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the fixed, centred dialog. Ok and Cancel carry dialog results, and the Load and
        /// Click handlers are wired here, so the constructor must call this before the form loads.
        /// </summary>
        private void InitializeComponent()
        {
            this.EventNameLabel = new System.Windows.Forms.Label();
            this.EventName = new System.Windows.Forms.ComboBox();
            this.EventNumber = new System.Windows.Forms.ComboBox();
            this.EventNoLabel = new System.Windows.Forms.Label();
            this.Ok = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();
            this.RMSHelp = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // EventNameLabel
            // 
            this.EventNameLabel.AutoSize = true;
            this.EventNameLabel.BackColor = System.Drawing.Color.Transparent;
            this.EventNameLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EventNameLabel.Location = new System.Drawing.Point(2, 32);
            this.EventNameLabel.Name = "EventNameLabel";
            this.EventNameLabel.Size = new System.Drawing.Size(82, 16);
            this.EventNameLabel.TabIndex = 132;
            this.EventNameLabel.Text = "Event Name";
            // 
            // EventName
            // 
            this.EventName.FormattingEnabled = true;
            this.EventName.Location = new System.Drawing.Point(90, 29);
            this.EventName.Name = "EventName";
            this.EventName.Size = new System.Drawing.Size(123, 21);
            this.EventName.Sorted = true;
            this.EventName.TabIndex = 0;
            // 
            // EventNumber
            // 
            this.EventNumber.FormattingEnabled = true;
            this.EventNumber.Location = new System.Drawing.Point(90, 57);
            this.EventNumber.Name = "EventNumber";
            this.EventNumber.Size = new System.Drawing.Size(123, 21);
            this.EventNumber.TabIndex = 1;
            // 
            // EventNoLabel
            // 
            this.EventNoLabel.AutoSize = true;
            this.EventNoLabel.BackColor = System.Drawing.Color.Transparent;
            this.EventNoLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.EventNoLabel.Location = new System.Drawing.Point(2, 58);
            this.EventNoLabel.Name = "EventNoLabel";
            this.EventNoLabel.Size = new System.Drawing.Size(60, 16);
            this.EventNoLabel.TabIndex = 134;
            this.EventNoLabel.Text = "EventNo";
            // 
            // Ok
            // 
            this.Ok.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.Ok.Location = new System.Drawing.Point(140, 111);
            this.Ok.Name = "Ok";
            this.Ok.Size = new System.Drawing.Size(63, 30);
            this.Ok.TabIndex = 2;
            this.Ok.Text = "Ok";
            this.Ok.UseVisualStyleBackColor = true;
            this.Ok.Click += new System.EventHandler(this.Ok_Click);
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(220, 111);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(63, 30);
            this.Cancel.TabIndex = 3;
            this.Cancel.Text = "Cancel";
            this.Cancel.UseVisualStyleBackColor = true;
            // 
            // RMSHelp
            // 
            this.RMSHelp.BackColor = System.Drawing.Color.Transparent;
            this.RMSHelp.FlatAppearance.BorderSize = 0;
            this.RMSHelp.FlatAppearance.MouseDownBackColor = System.Drawing.Color.Transparent;
            this.RMSHelp.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Transparent;
            this.RMSHelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.RMSHelp.Image = global::RMS.Properties.Resources.help_icon;
            this.RMSHelp.Location = new System.Drawing.Point(275, 2);
            this.RMSHelp.Name = "RMSHelp";
            this.RMSHelp.Size = new System.Drawing.Size(17, 17);
            this.RMSHelp.TabIndex = 135;
            this.RMSHelp.UseVisualStyleBackColor = false;
            this.RMSHelp.Click += new System.EventHandler(this.RMSHelp_Click);
            // 
            // AddEvent
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(295, 159);
            this.Controls.Add(this.RMSHelp);
            this.Controls.Add(this.EventNameLabel);
            this.Controls.Add(this.Cancel);
            this.Controls.Add(this.EventName);
            this.Controls.Add(this.EventNumber);
            this.Controls.Add(this.Ok);
            this.Controls.Add(this.EventNoLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AddEvent";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AddEvent";
            this.Load += new System.EventHandler(this.AddEvent_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

    }
}
