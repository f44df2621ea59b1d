/*
 * Two named outcomes, QUIT and CONFIGURE, with fixed integer values.
 */
namespace IgssUpdateStarter
{
    public enum RESULT
    {
        /// <summary>
        /// Being zero, QUIT is also the default of an unassigned RESULT.
        /// </summary>
        QUIT = 0,
        CONFIGURE = 1,
    }
}
