/*
 * A clickable component that extends IComponent. Actions are attached with BindClick and removed
 * together with UnbindAll. Click triggers the button from code, and the remaining setters change
 * its text, image, interactability and colors.
 */
using System;

namespace Wellelor.Pelleria.UI
{
    public interface IButton : IComponent
    {
        void BindClick(Action action);

        void UnbindAll();

        void SetInteractable(bool interactable);

        void SetText(String text);

        String GetText();

        void SetImage(ITexture texture);

        void SetImageColor(IColor color);

        void SetChildImageColor(IColor color);

        void SetTextColor(IColor color);

        void SetFillColor(IColor color);

        void SetFillAndStateColors(IColor color);

        void SetOutlineColor(IColor color);

        void Click();
    }
}
