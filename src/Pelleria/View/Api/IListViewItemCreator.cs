/*
 * Spawns a new view of type V for a list row. Filling it is the job of IListViewItemFiller.
 */
namespace Wellelor.Pelleria.View.Api
{
    public interface IListViewItemCreator<V>
    {
        V SpawnView();
    }
}
