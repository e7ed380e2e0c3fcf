/*
 * Reports a lost connection, passing a string to listeners.
 */
using System;

namespace Wellelor.Pelleria.Net
{
    public interface INetworkConnection
    {
        event Action<string> Disconnected;
    }
}
