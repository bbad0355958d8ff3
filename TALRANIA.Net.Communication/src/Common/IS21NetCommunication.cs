using System;
using TALRANIA.SecureMultiSocket;

namespace TALRANIA.Net.Common
{
    /// <summary>
    /// What the communication classes share: a socket to listen on and a queue for what they read.
    /// </summary>
    public interface IS21NetCommunication : IDisposable
    {
        void Initialize(SecureClientSocket clientSocket);
        IS21NetQueueData DataQueue { get; set; }
        SecureClientSocket ClientSocket { get; }
    }
}
