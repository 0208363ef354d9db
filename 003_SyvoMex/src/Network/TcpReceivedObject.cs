using System.Net.Sockets;

namespace SyvoMex.Network
{
    /// <summary>
    /// Class abstraite servant à effectuer l'envoie des données définis dans les classes filles vers le destinataire (A/B ou API)
    /// </summary>
    public abstract class TcpReceivedObject
    {
        protected const int TCP_OK = 0;
        protected const int TCP_KO = 1;
        public bool bDisconnectionStateDetected = false;
        /// <summary>
        /// Implemented by each derived class to handle the data for the given socket.
        /// </summary>
        public abstract int Process(Socket clientSocket);


        /// <summary>
        /// Déclenchement de l'évenement de type Terminate
        /// </summary>
        public void onTerminated()
        {
            // The flag is set before the event is raised, so handlers already see
            // bDisconnectionStateDetected as true.
            bDisconnectionStateDetected = true;
            evTcpObjectTerminated?.Invoke(this);
        }

        /// <summary>
        /// Evenement de type Terminate
        /// </summary>
        public event NotifyTcpReceivedObjectTerminateEventHandler evTcpObjectTerminated;

    }
}
