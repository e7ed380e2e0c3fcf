/*
 * A scrollable component that can reset its position or scroll to the bottom, with or without
 * animation, using the given bottomPadding.
 */
namespace Wellelor.Pelleria.UI
{
    public interface IScrollView : IComponent
    {
        void ResetPosition();

        void ScrollToBottom(bool animate, float bottomPadding);
    }
}
