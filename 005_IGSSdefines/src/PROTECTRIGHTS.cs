/*
 * Seven protection flags that reset clears and accumulate merges.
 */
namespace IGSSdefines
{
    public class PROTECTRIGHTS
    {
        public bool bAckAlm;
        public bool bUpdSetp;
        public bool bUpdAlmLim;
        public bool bUpdStr;
        public bool bUpdTab;
        public bool bSendCmd;
        public bool bAccDia;

        public void reset()
        {
            bAckAlm = false;
            bUpdSetp = false;
            bUpdAlmLim = false;
            bUpdStr = false;
            bUpdTab = false;
            bSendCmd = false;
            bAccDia = false;
        }
        /// <summary>
        /// ORs each of add's flags into this object, so merging the rights of several sources gives
        /// their union; a flag once set stays set, and only reset clears it.
        /// </summary>
        public void accumulate(PROTECTRIGHTS add)
        {
            bAckAlm |= add.bAckAlm;
            bUpdSetp |= add.bUpdSetp;
            bUpdAlmLim |= add.bUpdAlmLim;
            bUpdStr |= add.bUpdStr;
            bUpdTab |= add.bUpdTab;
            bSendCmd |= add.bSendCmd;
            bAccDia |= add.bAccDia;
        }
    }
}
