namespace Vector.DaVinci.Framework.Common
{
    /// <summary>
    /// How grave an error item is. eNone comes first, so default(ErrorSeverityEnum) is none; an
    /// item with eNone marks the end of a queue.
    /// </summary>
    public enum ErrorSeverityEnum
    {
        eNone,
        eFatal,
        eError,
        eWarning,
        eInformation
    }
}
