/*
 * Lifecycle for an announcement source: Start hands it the IAnnouncementsModel, DeInit and Dispose
 * end it, and IsFocus is write-only.
 */
using Wellelor.Pelleria.Model.Announcements;

namespace Wellelor.Pelleria.Model.Announcements
{
    public interface IHastyAnnouncement
    {
        void Start(IAnnouncementsModel announcements);
        void DeInit();
        bool IsFocus { set; }
        void Dispose();
    }
}
