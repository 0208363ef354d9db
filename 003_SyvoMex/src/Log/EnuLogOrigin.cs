namespace SyvoMex.Log
{
    /// <summary>
    /// Where a log entry comes from.
    /// </summary>
    public enum EnuLogOrigin
    {
        Software
    }
}
