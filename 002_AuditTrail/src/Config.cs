/*
 * Loads the audit trail configuration through one database object, then turns user ids into names.
 * load clears the field list and user map before refilling them, and user maps fixed system
 * sources to tags and others to the loaded map.
 */
using System.Collections.Generic;
using AuditTrailLib;
using IGSSUSER = IGSSdefines.IGSSUSER;

namespace AuditTrail
{
    public class Config
    {
        private dbglog m_dbg = null;           // debug log      
        private dbAccess m_db = null;

        public bool m_loaded = false;

        public CFelms Felms;

        public Dictionary<int, string> m_users;

        //--------------- class functions
        public Config()
        {
            // MainForm.app must already exist when a Config is built, since its debug log is
            // shared here.
            m_dbg = MainForm.app.m_dbg;
            m_db = new dbAccess();
            Felms = new CFelms();
            m_users = new Dictionary<int, string>();
        }

        //--------------------------------------------------------
        public bool load()
        {
            Felms.Clear();
            m_users.Clear();

            // The && chain stops at the first failed query, leaving later collections empty and
            // m_loaded false.
            m_loaded = m_db.getConfig(Felms) &&
                m_db.getAtom(Felms) &&
                m_db.getUsers(m_users);

            return m_loaded;
        }

        //--------------------------------------------------------
        public dbAccess Database { get { return m_db; } }

        //--------------------------------------------------------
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
                // An id missing from the map returns null, because TryGetValue sets user to null
                // on a miss, while INVALID returns an empty string.
                default: m_users.TryGetValue((int)userid, out user); break;
            }

            return user;
        }
    }
}
