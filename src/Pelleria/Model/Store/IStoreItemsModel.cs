/*
 * Store item collection with an ItemAdded event for items added after creation.
 */
using System;
using System.Collections.Generic;

namespace Wellelor.Pelleria.Model.Store
{
    public interface IStoreItemsModel
    {
        ICollection<IStoreItemModel> Items { get; }

        event Action<IStoreItemModel> ItemAdded;
    }
}
