/*
 * Names a Windows group by its name, SID and domain.
 */
namespace IGSSdefines
{
    public struct WINUSERGROUP{ 
        public string groupName;
        public string SID;
        public string domain;

        public WINUSERGROUP(WINUSERGROUP clone)
        {
            groupName = clone.groupName;
            SID = clone.SID;
            domain = clone.domain;
        }

        /// <summary>
        /// Gives "domain\group" when domain is non-empty, e.g. LAB and Operators give
        /// LAB\Operators; otherwise it gives groupName alone, which may be null.
        /// </summary>
        public override string ToString()
        {
            if (domain != null && domain.Length > 0)
            {
                return string.Format("{0}\\{1}", domain, groupName);
            }
            else return groupName;
        }
    }
}
