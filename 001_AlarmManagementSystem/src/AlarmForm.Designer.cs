namespace AlarmManagementSystem
{
	partial class AlarmForm
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AlarmForm));
			this.label1 = new System.Windows.Forms.Label();
			this.bNext = new System.Windows.Forms.Button();
			this.bPrevious = new System.Windows.Forms.Button();
			this.labelServerStation = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.tBDescription = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.bClose = new System.Windows.Forms.Button();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.labelStarted = new System.Windows.Forms.Label();
			this.labelNumber = new System.Windows.Forms.Label();
			this.labelValue = new System.Windows.Forms.Label();
			this.labelWorst = new System.Windows.Forms.Label();
			this.labelObject = new System.Windows.Forms.Label();
			this.labelArea = new System.Windows.Forms.Label();
			this.labelPriority = new System.Windows.Forms.Label();
			this.labelAlarmText = new System.Windows.Forms.Label();
			this.labelEnded = new System.Windows.Forms.Label();
			this.labelAcknowledged = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.labelUser = new System.Windows.Forms.Label();
			this.labelState = new System.Windows.Forms.Label();
			this.labelPosition = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// bNext
			// 
			resources.ApplyResources(this.bNext, "bNext");
			this.bNext.Name = "bNext";
			this.bNext.UseVisualStyleBackColor = true;
			this.bNext.Click += new System.EventHandler(this.bNext_Click);
			// 
			// bPrevious
			// 
			resources.ApplyResources(this.bPrevious, "bPrevious");
			this.bPrevious.Name = "bPrevious";
			this.bPrevious.UseVisualStyleBackColor = true;
			this.bPrevious.Click += new System.EventHandler(this.bPrevious_Click);
			// 
			// labelServerStation
			// 
			resources.ApplyResources(this.labelServerStation, "labelServerStation");
			this.labelServerStation.Name = "labelServerStation";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// label4
			// 
			resources.ApplyResources(this.label4, "label4");
			this.label4.Name = "label4";
			// 
			// label5
			// 
			resources.ApplyResources(this.label5, "label5");
			this.label5.Name = "label5";
			// 
			// label6
			// 
			resources.ApplyResources(this.label6, "label6");
			this.label6.Name = "label6";
			// 
			// label7
			// 
			resources.ApplyResources(this.label7, "label7");
			this.label7.Name = "label7";
			// 
			// label8
			// 
			resources.ApplyResources(this.label8, "label8");
			this.label8.Name = "label8";
			// 
			// tBDescription
			// 
			this.tBDescription.BackColor = System.Drawing.SystemColors.Window;
			resources.ApplyResources(this.tBDescription, "tBDescription");
			this.tBDescription.Name = "tBDescription";
			this.tBDescription.ReadOnly = true;
			this.tBDescription.TabStop = false;
			this.tBDescription.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AlarmForm_KeyDown);
			// 
			// label9
			// 
			resources.ApplyResources(this.label9, "label9");
			this.label9.Name = "label9";
			// 
			// label10
			// 
			resources.ApplyResources(this.label10, "label10");
			this.label10.Name = "label10";
			// 
			// bClose
			// 
			resources.ApplyResources(this.bClose, "bClose");
			this.bClose.Name = "bClose";
			this.bClose.UseVisualStyleBackColor = true;
			this.bClose.Click += new System.EventHandler(this.bClose_Click);
			// 
			// label11
			// 
			resources.ApplyResources(this.label11, "label11");
			this.label11.Name = "label11";
			// 
			// label12
			// 
			resources.ApplyResources(this.label12, "label12");
			this.label12.Name = "label12";
			// 
			// label13
			// 
			resources.ApplyResources(this.label13, "label13");
			this.label13.Name = "label13";
			// 
			// labelStarted
			// 
			resources.ApplyResources(this.labelStarted, "labelStarted");
			this.labelStarted.Name = "labelStarted";
			// 
			// labelNumber
			// 
			resources.ApplyResources(this.labelNumber, "labelNumber");
			this.labelNumber.Name = "labelNumber";
			// 
			// labelValue
			// 
			resources.ApplyResources(this.labelValue, "labelValue");
			this.labelValue.Name = "labelValue";
			// 
			// labelWorst
			// 
			resources.ApplyResources(this.labelWorst, "labelWorst");
			this.labelWorst.Name = "labelWorst";
			// 
			// labelObject
			// 
			resources.ApplyResources(this.labelObject, "labelObject");
			this.labelObject.Name = "labelObject";
			// 
			// labelArea
			// 
			resources.ApplyResources(this.labelArea, "labelArea");
			this.labelArea.Name = "labelArea";
			// 
			// labelPriority
			// 
			resources.ApplyResources(this.labelPriority, "labelPriority");
			this.labelPriority.Name = "labelPriority";
			// 
			// labelAlarmText
			// 
			resources.ApplyResources(this.labelAlarmText, "labelAlarmText");
			this.labelAlarmText.Name = "labelAlarmText";
			// 
			// labelEnded
			// 
			resources.ApplyResources(this.labelEnded, "labelEnded");
			this.labelEnded.Name = "labelEnded";
			// 
			// labelAcknowledged
			// 
			resources.ApplyResources(this.labelAcknowledged, "labelAcknowledged");
			this.labelAcknowledged.Name = "labelAcknowledged";
			// 
			// label24
			// 
			resources.ApplyResources(this.label24, "label24");
			this.label24.Name = "label24";
			// 
			// labelUser
			// 
			resources.ApplyResources(this.labelUser, "labelUser");
			this.labelUser.Name = "labelUser";
			// 
			// labelState
			// 
			resources.ApplyResources(this.labelState, "labelState");
			this.labelState.Name = "labelState";
			// 
			// labelPosition
			// 
			resources.ApplyResources(this.labelPosition, "labelPosition");
			this.labelPosition.Name = "labelPosition";
			// 
			// AlarmForm
			// 
			this.AcceptButton = this.bClose;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.labelPosition);
			this.Controls.Add(this.labelState);
			this.Controls.Add(this.labelUser);
			this.Controls.Add(this.label24);
			this.Controls.Add(this.labelAcknowledged);
			this.Controls.Add(this.labelEnded);
			this.Controls.Add(this.labelAlarmText);
			this.Controls.Add(this.labelPriority);
			this.Controls.Add(this.labelArea);
			this.Controls.Add(this.labelObject);
			this.Controls.Add(this.labelWorst);
			this.Controls.Add(this.labelValue);
			this.Controls.Add(this.labelNumber);
			this.Controls.Add(this.labelStarted);
			this.Controls.Add(this.label13);
			this.Controls.Add(this.label12);
			this.Controls.Add(this.label11);
			this.Controls.Add(this.bClose);
			this.Controls.Add(this.label10);
			this.Controls.Add(this.label9);
			this.Controls.Add(this.tBDescription);
			this.Controls.Add(this.label8);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.labelServerStation);
			this.Controls.Add(this.bPrevious);
			this.Controls.Add(this.bNext);
			this.Controls.Add(this.label1);
			this.HelpButton = true;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AlarmForm";
			this.HelpButtonClicked += new System.ComponentModel.CancelEventHandler(this.AlarmForm_HelpButtonClicked);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.AlarmForm_HelpRequested);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.AlarmForm_KeyDown);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button bNext;
		private System.Windows.Forms.Button bPrevious;
		private System.Windows.Forms.Label labelServerStation;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox tBDescription;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Button bClose;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label labelStarted;
		private System.Windows.Forms.Label labelNumber;
		private System.Windows.Forms.Label labelValue;
		private System.Windows.Forms.Label labelWorst;
		private System.Windows.Forms.Label labelObject;
		private System.Windows.Forms.Label labelArea;
		private System.Windows.Forms.Label labelPriority;
		private System.Windows.Forms.Label labelAlarmText;
		private System.Windows.Forms.Label labelEnded;
		private System.Windows.Forms.Label labelAcknowledged;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.Label labelUser;
		private System.Windows.Forms.Label labelState;
		private System.Windows.Forms.Label labelPosition;
	}
}
