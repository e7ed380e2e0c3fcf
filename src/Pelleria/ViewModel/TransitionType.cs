/*
 * Ways a view can enter the screen. SLIDE_FROM_RIGHT is the default value 0, and NONE is the last
 * value, 6.
 */
namespace Wellelor.Pelleria.ViewModel
{
    public enum TransitionType
    {
        SLIDE_FROM_RIGHT,
        SLIDE_FROM_LEFT,
        SLIDE_FROM_BOTTOM,
        APPEAR_WITH_FADE,
        PUSH_FROM_RIGHT,
        PUSH_FROM_LEFT,
        NONE
    }
}
