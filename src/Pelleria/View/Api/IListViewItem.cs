/*
 * A list row made of its root IComponent and an integer height.
 */
using Wellelor.Pelleria.UI;

namespace Wellelor.Pelleria.View.Api
{
    public interface IListViewItem
    {
        IComponent Component { get; }
        int Height { get; }
    }
}
