namespace IGSSdefines
{
    /// <summary>
    /// Values are not in display order; SINGLESCROLL_OFF_MOVE comes last as 3.
    /// </summary>
    public enum SingleScroll
    {
        SINGLESCROLL_OFF_SCALE = 0, // Spacing between column fixed -> no grid height problem
        SINGLESCROLL_OFF_CUT = 1,	 // Column spacing variable
        SINGLESCROLL_ON = 2  // Extended grid with horizontal scrollbar
        ,
        SINGLESCROLL_OFF_MOVE = 3
    }
}
