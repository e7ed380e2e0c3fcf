/*
 * Editable text input component. Text is read, set or cleared directly. Callbacks are bound
 * separately for submit and value change, which both receive the text, and for clicks. UnbindAll
 * removes them together. Colors, text style, interactability and selection can also be changed.
 */
using System;

namespace Wellelor.Pelleria.UI
{
    public interface ITextField : IComponent
    {
        String GetText();

        void Clear();

        void SetBackgroundColor(IColor color);

        void SetTextColor(IColor color);

        void BindSubmit(Action<String> action);

        void BindValueChange(Action<String> action);

        void BindClick(Action action);

        void UnbindAll();

        void SetText(String text);

        void SetInteractable(bool interactable);

        void SetTextStyle(TextStyle textStyle);

        void SetSelected(bool selected);
    }
}
