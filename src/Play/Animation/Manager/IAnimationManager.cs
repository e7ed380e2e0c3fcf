/*
 * Creates new programmatic animations and binds one to a UI component, returning an animator that
 * drives playback.
 */
using Wellelor.Play.Animation.Player;
using Wellelor.Pelleria.UI;

namespace Wellelor.Play.Animation.Manager
{
    public interface IAnimationManager
    {
        IProgrammaticAnimation Animation();

        IAnimator Animate(IComponent component, IProgrammaticAnimation animation);
    }
}
