/*
 * A disposable view that exposes its back button as an IButton.
 */
using System;
using Wellelor.Pelleria.UI;

namespace Wellelor.Pelleria.View
{
    public interface IView : IDisposable
    {
        IButton BackButton { get; }
    }
}
