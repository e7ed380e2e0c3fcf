/*
 * Nine anchor points of a rectangle plus None. With no explicit values, None is 0 and BottomRight
 * is 9.
 */
namespace Wellelor.Pelleria.UI
{
    public enum Pivot
    {
        None, TopLeft, Top, TopRight, Left, Center, Right, BottomLeft, Bottom, BottomRight
    }
}
