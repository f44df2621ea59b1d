namespace IGSSdefines
{
    /// <summary>
    /// Two file marker values, 0xAAAA and 0x5555, each the other's bitwise complement.
    /// </summary>
    public enum FILESTAMP
    {
        GOOD_ST = 0xAAAA,
        BAD_ST = 0x5555
    };
}
