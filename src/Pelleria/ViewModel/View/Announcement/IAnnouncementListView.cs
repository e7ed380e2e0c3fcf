/*
 * Defines how announcement list rows are created and filled: a factory spawns each item, and a
 * single Update call then sets every displayed field.
 */
using Wellelor.Pelleria.View.Api;
using System;

namespace Wellelor.Pelleria.ViewModel.View.Announcement
{
    public interface IAnnouncementItem : IListViewItem
    {
        /// <summary>
        /// The datetime argument is a string, not a date type.
        /// </summary>
        void Update(long index, Uri imageUri, string title, string text, string link, bool isRead, string datetime, string debugText);
    }
	
    public interface IAnnouncementItems
    {
        /// <summary>
        /// Dynamically allocates new announcement list items.
        /// </summary>
        IAnnouncementItem SpawnAnnouncementItem();
    }
}
