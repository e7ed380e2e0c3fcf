/*
 * Font styles passed to ITextField and ITextLabel SetTextStyle. NORMAL is 0 and BOLD_AND_ITALIC is
 * 3.
 */
namespace Wellelor.Pelleria.UI
{
    public enum TextStyle
    {
        NORMAL,
        ITALIC,
        BOLD,
        BOLD_AND_ITALIC
    }
}
