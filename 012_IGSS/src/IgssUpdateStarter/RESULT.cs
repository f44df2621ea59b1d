/*
 * Two outcomes, with QUIT set explicitly to 0 and CONFIGURE to 1.
 */
using IGSS.Utilities;

namespace IgssUpdateStarter
{
    public enum RESULT
    {
        QUIT=0,
        CONFIGURE=1
    }
}
