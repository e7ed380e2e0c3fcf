/*
 * Keeps announcements keyed by a long id, with set, remove, lookup, clear and read-flag updates.
 * One argument-free OnAnnouncementChanged event tells listeners to reread the Announcements
 * collection.
 */
using System;
using System.Collections.Generic;

namespace Wellelor.Pelleria.Model.Announcements
{
    public interface IAnnouncementsModel
    {
        event Action OnAnnouncementChanged;
        void SetAnnouncement(AnnouncementModel announcement);
        void RemoveAnnouncement(long id);
        AnnouncementModel GetAnnouncement(long id);
        ICollection<AnnouncementModel> Announcements { get; }
        void Clear();

        void SetIsRead(long id, bool read);
    }
}
