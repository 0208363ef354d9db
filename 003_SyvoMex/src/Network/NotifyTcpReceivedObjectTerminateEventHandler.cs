namespace SyvoMex.Network
{
    /// <summary>
    /// Raised when a TcpReceivedObject has terminated.
    /// </summary>
    public delegate void NotifyTcpReceivedObjectTerminateEventHandler(TcpReceivedObject sender);
}
