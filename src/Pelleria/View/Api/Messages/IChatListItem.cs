/*
 * A chat-room row in a list. Update sets its picture, title, summary, unread count, the
 * view-to-model id mapping and the room id in one call. BindClick and Unbind manage its click
 * action.
 */
using System;
using System.Collections.Generic;

namespace Wellelor.Pelleria.View.Api.Messages
{
    public interface IChatListItem : IListViewItem 
    {
        void Update(Uri imageUri, String title, String summary, int unreadMessages, Dictionary<int, ulong> viewToModelMapping, ulong chatRoomId);

        void BindClick(Action action);

        void Unbind();
    }
}
