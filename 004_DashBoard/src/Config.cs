using System.Collections.Generic;
using AuditTrailLib;
using AuditTrail;
using IGSSUSER = IGSSdefines.IGSSUSER;

namespace DashBoard
{
    /// <summary>
    /// The SCADA configuration the dashboard works on: the elements with their atoms and tables,
    /// the unit texts and the user names, read through dbAccess.
    /// </summary>
    public class Config
    {
        private dbglog m_dbg = null;
        private dbAccess m_db = null;

        public bool m_loaded = false;

        public CFelms Felms;

        public Dictionary<int, string> m_units;
        public Dictionary<int, string> m_users;

        public Config()
        {
            m_dbg = MainForm.app.m_dbg;
            m_db = new dbAccess();
            Felms = new CFelms();
            m_units = new Dictionary<int, string>();
            m_users = new Dictionary<int, string>();
        }

        /// <summary>
        /// Reads elements (with tables), atoms, units and users; stops at the first failed read.
        /// </summary>
        public bool load()
        {
            Felms.Clear();
            m_units.Clear();
            m_users.Clear();

            m_loaded = m_db.getConfig(Felms) &&
                m_db.getAtom(Felms) &&
                m_db.getUnits(m_units) &&
                m_db.getUsers(m_users);

            return m_loaded;
        }

        public dbAccess Database { get { return m_db; } }

        /// <summary>
        /// The name of a user id: a tag for the built-in sources, else the USERS name (null when
        /// the id is unknown).
        /// </summary>
        public string user(IGSSUSER userid)
        {
            string user = "";

            switch (userid)
            {
                case IGSSUSER.PLC: user = "_PLC_"; break;
                case IGSSUSER.DC: user = "_DC_"; break;
                case IGSSUSER.DDE: user = "_DDE_"; break;
                case IGSSUSER.OLEAUT: user = "_OLEAUT_"; break;
                case IGSSUSER.SIM: user = "_SIM_"; break;
                case IGSSUSER.MNT: user = "_MNT_"; break;
                case IGSSUSER.ODBC: user = "_ODBC_"; break;
                case IGSSUSER.CALC: user = "_CALC_"; break;
                case IGSSUSER.INVALID: user = ""; break;
                default: m_users.TryGetValue((int)userid, out user); break;
            }

            return user;
        }
    }
}
