namespace SyvoMex.Log
{
    /// <summary>
    /// Raised by Logger for each item added.
    /// </summary>
    public delegate void NewLogItemAddedEventHandler(object sender, LogItem item);
}
