/*
 * Holds one user group: a numeric id, a name, five can flags, and the linked Windows group.
 * selfReference returns the same instance.
 */
namespace IGSSdefines
{
    public class userGroup
    {
        public int groupID;
        private string m_groupName;
        public string groupName {
            get {
                return m_groupName;
            }
            set {
                m_groupName = value;
            }
        }
        public bool canAdmin;
        public bool canDef;
        public bool canSystem;
        public bool canPortal;
        public bool canWinpager;
        public WINUSERGROUP winGroup;
        public userGroup selfReference { get { return this; } }
    }
}
