namespace IGSSdefines
{
    /// <summary>
    /// Check-in state of an item. 0 means checked in.
    /// </summary>
    public enum CHECKINSTATUS {
        CHECKEDIN            = 0, // Src and destination is the same
        NOTCHECKEDIN         = 1, // Destination is latest version
    }
}
