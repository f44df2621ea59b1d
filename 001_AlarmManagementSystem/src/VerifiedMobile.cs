/*
 * Tracks per-phone alarm statistics: the tag name, the number, and counts of alarms received and
 * acknowledged, with the time of the last alarm. PhoneNumber and TagName start as null until they
 * are set.
 */
namespace AlarmManagementSystem
{
    using System;

    public class VerifiedMobile
    {
        private int alarmsAcknowledged;
        private int alarmsReceived;
        private DateTime lastAlarm;
        private string phoneNumber;
        private string tagName;

        /// <summary>
        /// Increments the received count and stamps LastAlarm with local time; the acknowledged
        /// count changes only through its setter.
        /// </summary>
        public void CountAlarm()
        {
            this.alarmsReceived++;
            this.lastAlarm = DateTime.Now;
        }

        /// <summary>
        /// MinValue in LastAlarm marks that no alarm has been counted since the reset.
        /// </summary>
        public void ResetCount()
        {
            this.alarmsReceived = 0;
            this.alarmsAcknowledged = 0;
            this.lastAlarm = DateTime.MinValue;
        }

        public int AlarmsAcknowledged
        {
            get { return this.alarmsAcknowledged; }
            set { this.alarmsAcknowledged = value; }
        }

        public int AlarmsReceived
        {
            get { return this.alarmsReceived; }
            set { this.alarmsReceived = value; }
        }

        public DateTime LastAlarm
        {
            get { return this.lastAlarm; }
            set { this.lastAlarm = value; }
        }

        public string PhoneNumber
        {
            get { return this.phoneNumber; }
            set { this.phoneNumber = value; }
        }

        public string TagName
        {
            get { return this.tagName; }
            set { this.tagName = value; }
        }
    }
}
