/*
 * Delegates for UI events. IInput raises the key and mouse events, and the key handler receives an
 * int key code.
 */
namespace Wellelor.Pelleria.UI
{
    public delegate void KeyPressedHandler(int keyCode);

    public delegate void MouseClickedHandler(IMouseEvent mouseEvent);

    public delegate void PlayerNameEditStartEventHandler();
}
