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
        DBALILLGL=0x04, //only used by C-sdi utilities for calulation
        // States of an alarm in an alarm list.
        ALMMASK_NORMAL=0x10, // alarm has ended
        ALMMASK_ACTIVE=0x11, // alarm raised by the list's owner itself
        ALMMASK_UNACK_SUPPRESS=0x12, // alarm came and waits for acknowledgement
        ALMMASK_ACK=0x13, // alarm was acknowledged at its station
        ALMMASK_ACK_SUPPRESS=0x14, // alarm was acknowledged through the list
        // The names the alarm management files use for the same states.
        ALMMASK_REA=ALMMASK_UNACK_SUPPRESS, ALMMASK_TLARM=ALMMASK_UNACK_SUPPRESS, ALMMASK_STARM=ALMMASK_UNACK_SUPPRESS,
        AlarmCame=ALMMASK_UNACK_SUPPRESS, Alarm=ALMMASK_UNACK_SUPPRESS, ACKED=ALMMASK_ACK, Deleted=ALMMASK_NORMAL
    };
}
