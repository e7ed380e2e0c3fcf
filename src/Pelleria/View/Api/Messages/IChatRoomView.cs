/*
 * A chat room screen that spawns message rows and is told through NewMessageAdded when a message
 * is added.
 */
namespace Wellelor.Pelleria.View.Api.Messages
{
    public interface IChatRoomView
    {
        IChatMessageItem SpawnChatMessageItem();
        void NewMessageAdded();
    }
}
