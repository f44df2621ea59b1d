namespace IGSSdefines
{
    /// <summary>
    /// Two families share the same values: 1 to 3 mean acknowledgement kind and also database event
    /// kind, so converting a value back to a name is ambiguous.
    /// </summary>
    public enum AlmMask{
        NOALARM=0,
        ALSYSACK=0x01, // alarm was sooner handled by system
        ALOPACK=0x02, // alarm was sooner handled by operator
        ALUNACK=0x03, // alarm was never acknowledged
        DBALSET=0x01,  // alarm started at this time
        DBALEND=0x02, // alarm ended at this time
        DBALACK=0x03, // alarm was acknowledged at this time
        DBALILLGL=0x04 //only used by C-sdi utilities for calulation
    };
}
