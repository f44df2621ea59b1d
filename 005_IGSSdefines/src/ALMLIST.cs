/*
 * Gives alarm list items the values 1 to 25, and 0 names none of them. MAXALMLISTCOL shares the
 * value 25 with EVENTINFO4, so Enum.GetName for 25 may return either name.
 */
namespace IGSSdefines
{
   public enum ALMLIST
   {
      BEG_DATE = 1,
      BEG_TIME = 2,
      ACK_TIME = 3,
      END_TIME = 4,
      ELM_NAME = 5,
      ALM_WORST = 6,
      ALM_ALTEXT = 7,
      AREA_NAME = 8,
      ELM_DESCR = 9,
      ELM_VALUE = 10,
      ALM_PRIO = 11,
      ALM_ALNO = 12,
      ACK_DATE = 13,
      END_DATE = 14,
      ALM_STATE = 15,
      ALM_DRIVER = 16,
      ALM_NODE = 17,
      ALM_SNO = 18,
      ALM_USER = 19,
      SERVERID = 20,
      EVENT = 21,
      EVENTINFO1 = 22,
      EVENTINFO2 = 23,
      EVENTINFO3 = 24,
      EVENTINFO4 = 25,
      MAXALMLISTCOL = 25
   }
}
