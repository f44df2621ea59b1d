/*
 * Holds one element's protection settings: a name, a protection level, a hierarchy flag, an id, an
 * IGSSOBJOAN and seven Can flags. The three properties only store and return their backing fields,
 * with no range or null check, so any int level or null name is kept as given.
 */
namespace IGSSdefines {
    public class ProtectElement {
        private string m_name;
        public string name {
            get {
                return m_name;
            }
            set {
                m_name = value;
            }
        }
        private int m_ProtLevel;
        public int ProtLevel {
            get {
                return m_ProtLevel;
            }
            set {
                m_ProtLevel = value;
            }
        }
        private bool m_Hierachy;
        public bool Hierachy {
            get {
                return m_Hierachy;
            }
            set {
                m_Hierachy = value;
            }
        }
        public int ProtID;
        public IGSSOBJOAN oan;
        public bool CanAckAlarm;
        public bool CanUpdSetPoint;
        public bool CanUpdAlmLimit;
        public bool CanSendCmd;
        public bool CanUpdStr;
        public bool CanUpdTab;
        public bool CanAreaDia;
    }
}
