using System;

namespace SyvoMex.Log
{
    /// <summary>
    /// Log levels as flags, so a filter such as All keeps every level.
    /// </summary>
    [Flags]
    public enum EnuLogLevel
    {
        Info = 0x01,
        Warning = 0x02,
        Exception = 0x04,
        Debug = 0x08,
        All = Info | Warning | Exception | Debug
    }
}
