namespace IGSSdefines
{
    /// <summary>
    /// Starts at 1, so zero is no valid format.
    /// </summary>
    public enum NUMFMT
    {
        DIGSTAT = 1,      /* Digstates, not format */
        DECIMAL = 2,
        EXPONENT = 3,
        BINARY = 4,      /* Base 2	   */
        OCTAL = 5,      /* Base 8	   */
        INTEGER = 6,      /* Decimal     */
        HEX = 7      /* Base 16	   */
    }
}
