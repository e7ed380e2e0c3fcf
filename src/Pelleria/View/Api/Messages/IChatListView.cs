/*
 * A chat list screen with an announcement summary that can be set or cleared, and a factory for
 * new chat rows.
 */
namespace Wellelor.Pelleria.View.Api.Messages
{
    public interface IChatListView
    {
        void ClearAnnouncementSummary();
        void SetAnnouncementSummary(string title, string summary, int unreadPosts);
        IChatListItem SpawnChatListItem();
    }
}
