/*
 * Five global permission flags that reset clears and accumulate merges.
 */
namespace IGSSdefines
{
    public class GLOBALRIGHTS
    {
        public bool bAdmin;
        public bool bDef;
        public bool bSystem;
        public bool bPortal;
        public bool bWinpager;

        public void reset()
        {
            bAdmin = false;
            bDef = false;
            bSystem = false;
            bPortal = false;
            bWinpager = false;
        }
        /// <summary>
        /// ORs each flag of add into this object, so a right once granted stays set until reset;
        /// merging several groups gives the union of their rights.
        /// </summary>
        public void accumulate(GLOBALRIGHTS add)
        {
            bAdmin |= add.bAdmin;
            bDef |= add.bDef;
            bSystem |= add.bSystem;
            bPortal |= add.bPortal;
            bWinpager |= add.bWinpager;
        }
    }
}
