/*
 * Starts and stops an event stream for one user; each event arrives as an int with a dictionary of
 * untyped key-value data.
 */
using System;
using System.Collections.Generic;

namespace Wellelor.Pelleria.Model.Game
{
    public interface IModelEventReceiver
    {
        event Action<int, Dictionary<object, object>> EventReceived;

        void Start(UserId userId);

        void Stop();

        bool Running { get; }
    }
}
