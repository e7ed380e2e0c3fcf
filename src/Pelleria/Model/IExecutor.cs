/*
 * Runs an Action; where and when it runs is left to the implementation.
 */
using System;

namespace Wellelor.Pelleria.Model
{
    public interface IExecutor
    {
        void Execute(Action action);
    }
}
