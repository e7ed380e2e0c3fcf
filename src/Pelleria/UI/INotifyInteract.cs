/*
 * Four parameterless notifications in two pairs: button down and up, and dialog open and close.
 */
namespace Wellelor.Pelleria.UI
{
    public interface INotifyInteract
    {
        void ButtonDown();

        void ButtonUp();

        void DialogOpen();

        void DialogClose();
    }
}
