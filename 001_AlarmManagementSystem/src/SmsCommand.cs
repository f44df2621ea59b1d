/*
 * Holds one SMS-triggered command: the message text, the object in an area it targets, the atom
 * type and the value to write. The live IGSSServer reference is kept out of XML serialization, and
 * its name is stored instead. After deserialization, ServerName carries the saved name and Server
 * stays unset until setServer or the Server setter is called.
 */
namespace AlarmManagementSystem
{
    using System.Runtime.CompilerServices;
    using System.Xml.Serialization;

    public class SmsCommand
    {
        private Atom atomType;
        private IGSSServer server;
        private string serverName;
        private string smsMessage;
        private double setValue;
        private bool useSetValue;
        private string objectInArea;

        /// <summary>
        /// The defaults target the VALUE atom and write 0.0 with UseSetValue on, so a new command
        /// writes a value unless it is changed.
        /// </summary>
        public SmsCommand()
        {
            this.smsMessage = "";
            this.objectInArea = "";
            this.useSetValue = true;
            this.setValue = 0.0;
            this.atomType = Atom.VALUE;
            this.serverName = string.Empty;
        }

        /// <summary>
        /// Accepts null, which clears the stored name to an empty string.
        /// </summary>
        public void setServer(IGSSServer igssServer)
        {
            this.server = igssServer;
            if (igssServer == null)
            {
                this.serverName = "";
            }
            else
            {
                this.serverName = igssServer.ServerName;
            }
        }

        public Atom AtomType
        {
            get { return this.atomType; }
            set { this.atomType = value; }
        }

        public string ObjectInArea
        {
            get { return this.objectInArea; }
            set { this.objectInArea = value; }
        }

        /// <summary>
        /// XmlSerializer skips this property. Its setter reads ServerName from value, so assigning
        /// null throws a NullReferenceException where setServer does not.
        /// </summary>
        [XmlIgnore]
        public IGSSServer Server
        {
            get { return this.server; }
            set
            {
                this.server = value;
                this.serverName = this.server.ServerName;
            }
        }

        public string ServerName
        {
            // A connected server's current name takes priority over the stored name; the stored
            // name is returned only while no server is set.
            get
            {
                if (this.server != null)
                {
                    return this.server.ServerName;
                }
                return this.serverName;
            }
            set { this.serverName = value; }
        }

        public string SmsMessage
        {
            get { return this.smsMessage; }
            set { this.smsMessage = value; }
        }

        public double SetValue
        {
            get { return this.setValue; }
            set { this.setValue = value; }
        }

        public bool UseSetValue
        {
            get { return this.useSetValue; }
            set { this.useSetValue = value; }
        }
    }
}
