/*
 * A text display whose text can be set, read or cleared, styled with TextStyle, colored and faded.
 * GetTextWidthAndHeight returns its measured size as a float array.
 */
namespace Wellelor.Pelleria.UI
{
    public interface ITextLabel : IComponent
    {
        void SetText(string text);

        void Clear();

        void SetTextStyle(TextStyle style);

        string GetText();

        void SetColor(IColor color);

        void SetAlpha(float alpha);

        float[] GetTextWidthAndHeight();
    }
}
