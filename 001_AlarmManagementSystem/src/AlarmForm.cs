/*
 * Shows one alarm record at a time from a shared AlarmList, with Previous/Next buttons and the
 * Left/Right arrow keys stepping through it. The constructor and both step handlers keep
 * indexCurrent, the "n of m" position label and the shown fields in step. fillAlarm then enables
 * or disables the step buttons for the new position, and the key handler checks those states
 * before stepping. All help entry points open the same help file for this form.
 */
using System;
using System.Windows.Forms;

using Calendar;

using IGSSdefines;


namespace AlarmManagementSystem
{
    /// <summary>
    /// Description of AlarmForm.
    /// </summary>
	public partial class AlarmForm : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// Zero-based position in alarms of the record on screen; the position label and the step
        /// button states are both derived from it.
        /// </summary>
        private int indexCurrent;
		private AlarmList<ALREC_AMS> alarms;
		
		/// <summary>
		/// index must be valid for alarmList, since the record is filled at once. For example,
		/// index 0 of 3 alarms shows 1, the _of_ text and 3, with Previous disabled.
		/// </summary>
		public AlarmForm(int index, AlarmList<ALREC_AMS> alarmList)
        {
			InitializeComponent();
            alarms = alarmList;
            this.indexCurrent = index;
            this.labelPosition.Text = (this.indexCurrent + 1).ToString()+ Properties.Resources._of_ + this.alarms.Count.ToString();
			fillAlarm(alarms[this.indexCurrent]);
        }
		
		void bClose_Click(object sender, EventArgs e)
		{
			this.Close();
		}	

        void fillAlarm(ALREC_AMS Alarm)
		{

            // An acknowledge time is shown only when its year lies between 2006 and 2089; any
            // other value displays the No resource text instead.
            if (((DateTime)Alarm.ack_time).Year > 2005 && ((DateTime)Alarm.ack_time).Year < 2090)
            {
                // After conversion to local time, a time from today gets the Today_ prefix and the
                // time only; other days get short date plus long time.
                if (((DateTime)Alarm.ack_time).ToLocalTime().Date == DateTime.Now.Date)
                {
                    this.labelAcknowledged.Text = Properties.Resources.Today_ + ((DateTime)Alarm.ack_time).ToLocalTime().ToLongTimeString();
                }
                else
                {
                    this.labelAcknowledged.Text = ((DateTime)Alarm.ack_time).ToLocalTime().ToShortDateString() + " " +
                                                    ((DateTime)Alarm.ack_time).ToLocalTime().ToLongTimeString();
                }
            }
            else
            {
                this.labelAcknowledged.Text = Properties.Resources.No;
            }

            if (((DateTime)Alarm.end_time).Year > 2005 && ((DateTime)Alarm.end_time).Year < 2090)
            {
                if (((DateTime)Alarm.end_time).ToLocalTime().Date == DateTime.Now.Date)
                {
                    this.labelEnded.Text = Properties.Resources.Today_ + ((DateTime)Alarm.end_time).ToLocalTime().ToLongTimeString();
                }
                else
                {
                    this.labelEnded.Text = ((DateTime)Alarm.end_time).ToLocalTime().ToShortDateString() + " " +
                                            ((DateTime)Alarm.end_time).ToLocalTime().ToLongTimeString();
                }
            }
            else
            {
                this.labelEnded.Text = Properties.Resources.No;
            }


            // The start time has no year range check, so it is always formatted by the same
            // today/other-day rule.
            if (((DateTime)Alarm.beg_time).ToLocalTime().Date == DateTime.Now.Date)
            {
                this.labelStarted.Text = Properties.Resources.Today_ + ((DateTime)Alarm.beg_time).ToLocalTime().ToLongTimeString();
            }
            else
            {
                this.labelStarted.Text = ((DateTime)Alarm.beg_time).ToLocalTime().ToShortDateString() + " " +
                                        ((DateTime)Alarm.beg_time).ToLocalTime().ToLongTimeString();
            }
			
			this.labelAlarmText.Text = Alarm.alarmtext;
			this.labelArea.Text = Alarm.areaname;
			this.labelNumber.Text = Alarm.alno.ToString();
			this.labelObject.Text = Alarm.objectname;
			this.labelPriority.Text = Alarm.priority.ToString();
			this.labelServerStation.Text = Alarm.stationname;
			this.labelState.Text = Alarm.state.ToString();
			this.labelUser.Text = Alarm.username;
			this.labelValue.Text = Alarm.valuetext;
			this.labelWorst.Text = Alarm.worsttext;
			this.tBDescription.Text = Alarm.description;
            // Next is disabled on the last record and Previous on the first, so with a single
            // alarm both are disabled.
            if (this.indexCurrent == this.alarms.Count - 1)
			{
				this.bNext.Enabled = false;
			}
			else
			{
				this.bNext.Enabled = true;
			}
			if (this.indexCurrent == 0)
			{
				this.bPrevious.Enabled = false;
			}
			else
			{
				this.bPrevious.Enabled = true;
			}
		}
        void bPrevious_Click(object sender, EventArgs e)
        {
            this.indexCurrent--;
            // A step below zero is clamped back to 0, and the count guard keeps an empty list from
            // being indexed; bNext_Click clamps to Count - 1 the same way.
            if (this.indexCurrent < 0 || this.indexCurrent > this.alarms.Count - 1)
            {
                this.indexCurrent = 0;
            }
			this.labelPosition.Text = (this.indexCurrent+1).ToString()+ Properties.Resources._of_ + this.alarms.Count.ToString();
			if(alarms.Count > 0)
				fillAlarm(alarms[this.indexCurrent]);
        }
        void bNext_Click(object sender, EventArgs e)
        {
            this.indexCurrent++;
            if (this.indexCurrent < 0 || this.indexCurrent > this.alarms.Count - 1)
            {
                this.indexCurrent = alarms.Count - 1;
            }
            this.labelPosition.Text = (this.indexCurrent + 1).ToString()+Properties.Resources._of_ + this.alarms.Count.ToString();
			
			

			if(alarms.Count > 0)
				fillAlarm(alarms[this.indexCurrent]);

		}

		/// <summary>
		/// Also wired to the read-only description box, so arrows step even while it has focus. A
		/// step happens only if its button is enabled, and the handlers are called with null
		/// arguments, which they do not read.
		/// </summary>
		void AlarmForm_KeyDown(object sender, KeyEventArgs e)
        {
			if(e.KeyCode == Keys.Left)
			{
				if(this.bPrevious.Enabled == true)
				{
					this.bPrevious_Click(null,null);
				}
			}
			if(e.KeyCode == Keys.Right)
			{
				if(this.bNext.Enabled == true)
				{
					this.bNext_Click(null,null);
				}
			}
        }
		
		/// <summary>
		/// Each help entry point passes the form's Name and AMS.chm to AmsHelp.ShowFormHelp.
		/// </summary>
		void buttonHelp_Click(object sender, EventArgs e)
		{
			AmsHelp.ShowFormHelp(this,this.Name, "AMS.chm");
		}		
		void AlarmForm_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			AmsHelp.ShowFormHelp(this,this.Name, "AMS.chm");
		}		
		void AlarmForm_HelpButtonClicked(object sender, System.ComponentModel.CancelEventArgs e)
		{
			AmsHelp.ShowFormHelp(this,this.Name, "AMS.chm");
			
		}		
	}
}
