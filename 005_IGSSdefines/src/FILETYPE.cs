namespace IGSSdefines
{
    /// <summary>
    /// Two file kind codes starting at 1, so zero matches no member.
    /// </summary>
    public enum FILETYPE
    {
        FT_ALM = 1,
        FT_ELV = 2
    };
}
