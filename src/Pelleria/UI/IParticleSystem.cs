/*
 * A particle effect component that can be played, stopped, and layered behind or in front of
 * another component.
 */
namespace Wellelor.Pelleria.UI
{
    public interface IParticleSystem : IComponent
    {
        void Play();

        void Stop();

        void ShowBehindComponent(IComponent component);

        void ShowInFrontOfComponent(IComponent component);
    }
}
