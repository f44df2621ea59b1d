namespace RMS
{
    /// <summary>
    /// The customisation's host items, set by ThisWorkbook.Initialize.
    /// </summary>
    internal sealed partial class Globals
    {
        private Globals()
        {
        }

        internal static ThisWorkbook ThisWorkbook;
    }
}
