/*
 * A container whose children are added one by one or cleared together, with Reposition and
 * SetPadding for its x and y spacing.
 */
namespace Wellelor.Pelleria.UI
{
    public interface ITable : IComponent
    {
        void Add(IComponent child);

        void Reposition();

        void Clear();

        void SetPadding(float x, float y);
    }
}
