/*
 * Builds an IView for a view model on top of an existing root component.
 */
using Wellelor.Pelleria.ViewModel;
using Wellelor.Pelleria.UI;

namespace Wellelor.Pelleria.View
{
    public interface IViewInfo
    {
        IView Construct(IVM vm, IComponent root);
    }
}
