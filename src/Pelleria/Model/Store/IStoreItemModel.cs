/*
 * One buyable store item: an id, a localized title, description and price, and Buy.
 */
using Wellelor.Play.Localization.Text;

namespace Wellelor.Pelleria.Model.Store
{
    public interface IStoreItemModel
    {
        StoreItemId Id { get; }

        LocalizedString Title { get; }

        LocalizedString Description { get; }

        LocalizedString Price { get; }

        void Buy();
    }
}
