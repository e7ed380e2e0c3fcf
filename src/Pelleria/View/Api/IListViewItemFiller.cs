/*
 * Writes model M into view V. M is contravariant, so a filler for a base model also accepts
 * derived models.
 */
namespace Wellelor.Pelleria.View.Api
{
    public interface IListViewItemFiller<V, in M>
    {
        void FillView(V view, M model);
    }
}
