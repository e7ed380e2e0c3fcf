/*
 * A color read as four float channels, with no setters. WithAlpha and WithDarkness each return an
 * IColor derived using a percent value.
 */
namespace Wellelor.Pelleria.UI
{
    public interface IColor
    {
        float Red { get; }
        float Green { get; }
        float Blue { get; }
        float Alpha { get; }

        IColor WithAlpha(float percent);
        IColor WithDarkness(float percent);
    }
}
