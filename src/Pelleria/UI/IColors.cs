/*
 * Builds IColor values from integer channels, with or without an alpha channel.
 */
namespace Wellelor.Pelleria.UI
{
    public interface IColors
    {
        IColor RGB(int r, int g, int b);
        IColor RGBA(int r, int g, int b, int a);
    }
}
