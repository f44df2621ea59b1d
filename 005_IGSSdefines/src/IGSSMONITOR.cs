using System.Drawing;

namespace IGSSdefines
{
    /// <summary>
    /// Describes one display: full screen bounds, work area bounds and a primary flag.
    /// </summary>
    public struct IGSSMONITOR
    {
        public Rectangle rectScreen;
        public Rectangle rectWork;
        public bool bPrimary;
    }
}
