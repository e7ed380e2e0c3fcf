/*
 * A disposable view model. It can refresh its views, respond to the hardware back button, and
 * report its TransitionType. It may also own a floating view model, which HasFloatingVM checks.
 */
using System;

namespace Wellelor.Pelleria.ViewModel
{
    public interface IVM : IDisposable
    {
        void RefreshAllViews();

        void HardwareBackPressed();

        TransitionType TransitionType { get; }

        IDisposable FloatingVM { get; }

        bool HasFloatingVM();
    }
}
