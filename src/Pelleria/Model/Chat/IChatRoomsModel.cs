/*
 * Holds every chat room, finds one by the other user's long id, and asks for new rooms through
 * RequestChatRoom. SetChat takes a flag saying whether the room was just started, which matches
 * the NewChatStarted event beside the plain OnChatsChanged. UnreadMessages is a method returning
 * an int count.
 */
using System;
using System.Collections.Generic;
using Wellelor.Play.Net;
using Wellelor.Pelleria.Client.Model;

namespace Wellelor.Pelleria.Model.Chat
{
    public interface IChatRoomsModel
    {
        event Action OnChatsChanged;

        void SetChat(IChatRoomModel chat, bool newChatStarted);
        
        ICollection<IChatRoomModel> Chats { get; }
        
        IChatRoomModel GetChatWith(long userId);
        event Action<IChatRoomModel> NewChatStarted;
        event Action OnUnreadChatMessagesChanged;
        void Clear();
        
        void RequestChatRoom(long opponentId);

        int UnreadMessages();
    }
}
