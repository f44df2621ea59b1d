/*
 * Holds one user account: an IGSSUSER id, a user name, password text, an auto-logout value, a full
 * name, a deleted flag, a SID and a domain. selfReference returns the same instance.
 */
namespace IGSSdefines
{
    public class user
    {
        public IGSSUSER userID;
        private string m_userName;
        public string userName {
            get {
                return m_userName;
            }
            set {
                m_userName = value;
            }
        }
        public string passWord;
        public int autoLogout;
        public string fullName;
        public bool deleted;
        public string SID;
        public string domain;
        public user selfReference { get { return this; } }
    }
}
