using Wellelor.Pelleria.Animation;
using Wellelor.Pelleria.Model.Api;

namespace Wellelor.Pelleria.UI
{
    /// <summary>
    /// What the screens share: the animation presets and the platform's screen.
    /// </summary>
    public class PelleriaUI
    {
        public PelleriaUI(PelleriaAnimations animations, IApplication application)
        {
            Animations = animations;
            Application = application;
        }

        public PelleriaAnimations Animations { get; private set; }

        public IApplication Application { get; private set; }
    }
}
