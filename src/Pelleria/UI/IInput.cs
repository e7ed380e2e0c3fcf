/*
 * Exposes key-press and mouse-click events through the UiCallbacks delegates, plus a parameterless
 * Update method.
 */
namespace Wellelor.Pelleria.UI
{
    public interface IInput
    {
        event KeyPressedHandler KeyPressed;

        event MouseClickedHandler MouseClicked;

        void Update();
    }
}
