/*
 * Looks up existing UI elements of each type by name. It also hands out the IComponentFactory and
 * the named IComponentTemplate instances used to create new elements. Destroy takes no name,
 * unlike every lookup here.
 */
namespace Wellelor.Pelleria.UI
{
    public interface IComponents
    {
        IComponentFactory GetComponentFactory();

        IComponentTemplate GetComponentTemplate(string name);

        IComponent GetComponent(string name);

        IPanel GetPanel(string name);

        IButton GetButton(string name);

        ITextField GetTextField(string name);

        ITextLabel GetTextLabel(string name);

        IImage GetImage(string name);

        ITexture GetTexture(string name);

        ITable GetTable(string name);

        IScrollView GetScrollView(string name);

        void Destroy();
    }
}
