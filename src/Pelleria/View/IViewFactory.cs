/*
 * Creates and destroys view components for view models. Regular views take an IVM and floating
 * views take any IDisposable. An IVM is itself IDisposable, so the same object passed to a create
 * call can be passed to the matching destroy call.
 */
using Wellelor.Pelleria.ViewModel;
using System;
using Wellelor.Pelleria.UI;

namespace Wellelor.Pelleria.View
{
    public interface IViewFactory
    {
        IComponent CreateViewComponent(IVM vm, bool inSight);
        IComponent CreateFloatingViewComponent(IDisposable vm, bool inSight);

        void DestroyView(IDisposable vm);
        void DestroyFloatingView(IDisposable vm);
    }
}
