/*
 * A template, obtained by name from IComponents.GetComponentTemplate, that creates new components
 * of each kind under a parent at x, y, z. CreateButton has the same disablePeriodAfterClick
 * default of true as IComponent.GetButton.
 */
namespace Wellelor.Pelleria.UI
{
    public interface IComponentTemplate
    {

        IComponent CreateComponent(IComponent parent, float x, float y, float z);

        IImage CreateImage(IComponent parent, float x, float y, float z);

        IPanel CreatePanel(IComponent parent, float x, float y, float z);

        IButton CreateButton(IComponent parent, float x, float y, float z, bool disablePeriodAfterClick = true);

        ITextLabel CreateTextLabel(IComponent parent, float x, float y, float z);

        IParticleSystem CreateParticleSystem(IComponent parent, float x, float y, float z);
    }
}
