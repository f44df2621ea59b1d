/*
 * Four connection event codes, 0 to 3; the default value is CONNECT_LOGIN.
 */
namespace IGSSdefines
{
   public enum CONNECT_EVENT_TYPE
   {
      CONNECT_LOGIN=0,
      CONNECT_LOGOUT=1,
      CONNECT_DISCON=2,
      CONNECT_LANB=3
   }
}
