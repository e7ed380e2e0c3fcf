/*
 * Runs work now, later or repeatedly. Only Schedule and Poll return a handle, so work passed to
 * Run cannot be cancelled through this interface.
 */
using System;

namespace Wellelor.Pelleria.Model.Background
{
    public interface ITasks
    {
        void Run(Action task);

        IScheduledTask Schedule(int millisFromNow, Action task);

        IPollingTask Poll(int intervallMillis, Action task);

        void Destroy();
    }
}
