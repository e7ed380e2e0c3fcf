/*
 * Produces a MouseClick value for the component passed to For.
 */
namespace Wellelor.Pelleria.UI
{
    public interface IMouseEvent
    {
        MouseClick For(IComponent component);
    }
}
