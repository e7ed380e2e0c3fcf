/*
 * A container with its own Alpha, whose children are added one at a time and removed together by
 * Clear.
 */
namespace Wellelor.Pelleria.UI
{
    public interface IPanel : IComponent
    {
        float Alpha { get; set; }

        void Add(IComponent child);

        void Clear();
    }
}
