using SyvoMex.Error;
using SyvoMex.Interfaces;
using System;
using System.Collections.Generic;

namespace SyvoMex.Tools.Buffer
{
    /// <summary>
    /// Circular buffer class.
    /// Each time you write to the buffer, the write index is incremented. When it gets to the end of the buffer, it returns to the beginning of the buffer.
    /// Thus old data gets overwritten as new data comes in making it helpful in situations where the data is very long, or stream of data.
    /// </summary>
    /// <typeparam name="T">Devices that implements ICopy<typeparam name="T"/> interface.</typeparam>
    public class CircularBuffer<T> where T : ICopy<T>
    {
        private const int DEFAULT_SIZE = 100;

        /// <summary>
        /// Lock order is always sessions lock then index lock, in Push as in GetLastData.
        /// </summary>
        private readonly object m_IndexLock = new object();
        private readonly object m_SessionsLock = new object();

        private T[] m_Buffer;          // data store

        private readonly int m_Capacity;

        private int m_Size;            // number of elements in the buffer

        /// <summary>
        /// Despite the note, this is the slot the next Push writes; the last written slot is one
        /// before it.
        /// </summary>
        private int m_CurrentWriteIndex;      // index of the oldest element

        private Dictionary<string, DataAcquisitionSession<T>> m_ClientsSessions = new Dictionary<string, DataAcquisitionSession<T>>();

        /// <summary>
        /// Maximum elements in the buffer
        /// </summary>
        public int Capacity { get { return m_Capacity; } }
        /// <summary>
        /// Number of elements in the buffer
        /// </summary>
        public int Size { get { return m_Size; } }

        public CircularBuffer() : this(DEFAULT_SIZE) { }

        /// <summary>
        /// Create a buffer with the specified capacity.
        /// </summary>
        public CircularBuffer(int capacity)
        {
            if (capacity <= 0)
                throw new ArgumentException("capacity must be a positive integer");

            this.m_Capacity = capacity;
            this.m_Buffer = new T[capacity];
        }



        /// <summary>
        /// Null items are ignored. Each full wrap of the write index counts one loop for every
        /// session, so readers can tell how much was overwritten.
        /// </summary>
        public void Push(T data)
        {
            if (data == null)
                return;

            lock (m_SessionsLock)
            lock (m_IndexLock)
            {
                m_Buffer[m_CurrentWriteIndex] = data;

                if (m_CurrentWriteIndex == Capacity - 1) // Reach end of buffer
                {
                    m_CurrentWriteIndex = 0;

                    // On incrémente le nombre de fois où le buffer circulaire a bouclé depuis la dernière récupération des résultats
                    lock (m_SessionsLock)
                    {
                        foreach (DataAcquisitionSession<T> session in m_ClientsSessions.Values)
                        {
                            session.BufferLoopsSinceLastResults++;
                        }
                    }
                }
                else
                {
                    m_CurrentWriteIndex++; // Move index to next slot
                }

                // Size grows to Capacity and then stays there.
                if (this.m_Size < Capacity)
                    this.m_Size++;
            }
        }

        /// <summary>
        /// Only called while holding the sessions lock, once the last session is removed.
        /// </summary>
        private void Reset()
        {
            this.m_Buffer = new T[m_Capacity];
            this.m_CurrentWriteIndex = 0;
            this.m_Size = 0;
        }

        /// <summary>
        /// Get data in the buffer
        /// </summary>
        private List<T> GetData(int start, int end)
        {
            if (start < 0 || start >= m_Size)
                throw new ArgumentOutOfRangeException("start");
            else if (end < 0 || end >= m_Size)
                throw new ArgumentOutOfRangeException("end");
            else if (end < start)
                throw new ArgumentException("Argument start must be greater than argument end");

            List<T> data = new List<T>();
            for (int i = start; i <= end; i++)
            {
                data.Add(m_Buffer[i].Copy());
            }
            return data;
        }

        /// <summary>
        /// Get all the data in the buffer
        /// </summary>
        private List<T> GetCompleteData()
        {
            return this.GetData(0, (this.m_Size - 1));
        }

        /// <summary>
        /// Obtenir le nombre de sessions en cours
        /// </summary>
        public int GetSessionsCount()
        {
            lock (m_SessionsLock) { return m_ClientsSessions.Count; }
        }

        /// <summary>
        /// Ajoute une session: association d'une key client et d'un filtre pour l'acquisition des données par un client
        /// </summary>
        public uint AddAcquisitionSession(string sessionKey, IFilter<T> filter)
        {
            lock (m_SessionsLock)
            {
                // Si le client n'est pas référencée comme client, ajout du client
                if (!m_ClientsSessions.ContainsKey(sessionKey))
                {
                    // The session starts reading after the last written slot, so it gets only data
                    // pushed from now on. With an empty buffer this is -1.
                    m_ClientsSessions.Add(sessionKey, new DataAcquisitionSession<T>(filter, this.m_CurrentWriteIndex - 1));
                }
                else
                {
                    // Re-adding an existing key replaces the session, resetting its read position,
                    // loop count, filter and total.
                    m_ClientsSessions[sessionKey] = new DataAcquisitionSession<T>(filter, this.m_CurrentWriteIndex - 1);
                }

                return ErrorServiceHandlerBase.ERR_OK;
            }
        }

        /// <summary>
        /// Vérifier si une session existe
        /// </summary>
        public bool ClientSessionExists(string sessionKey)
        {
            lock (m_SessionsLock)
            {
                return m_ClientsSessions.ContainsKey(sessionKey);
            }
        }

        /// <summary>
        /// Retourne le nombre de device total acquis depuis le début pour cette session
        /// </summary>
        public long GetSessionTotalAcquiredDevices(string sessionKey)
        {
            lock (m_SessionsLock)
            {
                if (m_ClientsSessions.ContainsKey(sessionKey))
                {
                    return m_ClientsSessions[sessionKey].TotalAcquiredDevicesCount;
                }
                else
                {
                    return 0L;
                }
            }
        }

        /// <summary>
        /// Retourne le filtre associé à la session
        /// </summary>
        public IFilter<T> GetSessionFilter(string sessionKey)
        {
            lock (m_SessionsLock)
            {
                if (m_ClientsSessions.ContainsKey(sessionKey))
                {
                    return m_ClientsSessions[sessionKey].Filter;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Supprime une session: dissociation d'une key client et d'un filtre pour l'acquisition des données par un client
        /// </summary>
        public uint RemoveAcquisitionSession(string sessionKey)
        {
            lock (m_SessionsLock)
            {
                // Si le client est référencée comme client, suppression du client
                if (m_ClientsSessions.Remove(sessionKey))
                {
                    // Si plus aucun client ne référence le buffer il est initialise
                    if (m_ClientsSessions.Count == 0)
                    {
                        Reset();
                    }
                    return ErrorServiceHandlerBase.ERR_OK;
                }
            }
            // Returned when the key was not registered.
            return ErrorServiceHandlerBase.ERR_DATAFLOW_BASE_NO_ACQUISITION_SESSION;
        }

        /// <summary>
        /// Retourne les derniers résultats contenus dans le buffer.
        /// </summary>
        public LastDataResults<T> GetLastData(string sessionKey)
        {
            lock (m_SessionsLock)
            {
                // Si le client n'est pas référencée comme client, erreur
                if (!m_ClientsSessions.ContainsKey(sessionKey))
                {
                    return null;
                }

                // Récupération de la session paramétrée pour ce client
                DataAcquisitionSession<T> session = m_ClientsSessions[sessionKey];

                List<T> results = new List<T>();

                //==> Acquisition des résultats
                lock (m_IndexLock)
                {

                    // Pas de boucle du buffer depuis la dernière acquisition, récupération du delta
                    if (session.BufferLoopsSinceLastResults == 0)
                    {
                        // Le buffer a pas changé depuis la dernière lecture, on ne fait rien
                        if (session.LastReadIndex < m_CurrentWriteIndex - 1)
                        {
                            results = GetData(session.LastReadIndex + 1, m_CurrentWriteIndex - 1);
                        }
                    }

                    // Une boucle du buffer depuis la dernière acquisition, récupération du reste depuis le dernière index lu puis jusqu'à l'index courant
                    else if (session.BufferLoopsSinceLastResults == 1)
                    {
                        // Boucle circulaire passée après la dernière lecture, récupération restante du buffer jusqu'à la fin puis depuis le début du buffer jusqu'à l'index courant
                        if (m_CurrentWriteIndex <= session.LastReadIndex)
                        {
                            results.AddRange(GetData(session.LastReadIndex + 1, Capacity - 1));
                            if (m_CurrentWriteIndex > 0)
                            {
                                results.AddRange(GetData(0, m_CurrentWriteIndex - 1));
                            }
                        }
                        // Dernier index de lecture déjà passé, récupération de tout le buffer
                        else
                        {
                            // One wrap that has passed the last read position returns the whole
                            // buffer, since older items were overwritten.
                            results = GetCompleteData();
                        }
                    }

                    // Plusieurs boucles du buffer depuis la dernière acquisition, récupération le buffer intégralement
                    else if (session.BufferLoopsSinceLastResults > 1)
                    {
                        results = GetCompleteData();
                    }


                    // Mise à jour des données sur la session courante
                    session.LastReadIndex = m_CurrentWriteIndex - 1;
                    session.BufferLoopsSinceLastResults = 0;
                }

                //==> Application filtre

                // Application du filtre si non null
                if (session.Filter != null)
                {
                    // Filtering happens after the read position moves, so items rejected by the
                    // filter are not offered again.
                    results = results.FindAll(device => session.Filter.IsMatch(device));
                }

                // Counts only items that passed the filter.
                session.TotalAcquiredDevicesCount += results.Count;

                // Acquisition et retour des résultats
                return new LastDataResults<T>(results, session.TotalAcquiredDevicesCount);
            }
        }
    }

    /// <summary>
    /// Per-client read state: last slot read, wraps since that read, filter and a running count of
    /// delivered items.
    /// </summary>
    public class DataAcquisitionSession<T>
    {
        public uint BufferLoopsSinceLastResults { get; set; }
        public int LastReadIndex { get; set; }
        public IFilter<T> Filter { private set; get; }
        public long TotalAcquiredDevicesCount { get; set; }

        public DataAcquisitionSession(IFilter<T> filter, int readIndexStart)
        {
            this.Filter = filter;
            this.LastReadIndex = readIndexStart;
        }
    }

    /// <summary>
    /// Result of one read; the list is exposed read-only.
    /// </summary>
    public class LastDataResults<T>
    {
        public System.Collections.ObjectModel.ReadOnlyCollection<T> Datas { private set; get; }
        public long TotalAcquiredDevicesCount { private set; get; }

        public LastDataResults(List<T> datas, long totalAcquiredDevicesCount)
        {
            this.Datas = datas.AsReadOnly();
            this.TotalAcquiredDevicesCount = totalAcquiredDevicesCount;
        }
    }

}
