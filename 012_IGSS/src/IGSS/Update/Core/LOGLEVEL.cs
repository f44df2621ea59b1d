namespace IGSS.Update.Core
{
    /// <summary>
    /// Levels for Log.WriteLogFile: a message is written when its level is below the level set
    /// in the registry (LogLevels\IgssUpdate), so fatal errors pass first.
    /// </summary>
    public enum LOGLEVEL
    {
        FATAL_ERROR = 0,
        INFORMATION = 2,
    }
}
