/*
 * A single chat message row. Update sets its picture, text, unread count, debug text, right or
 * left alignment, sent date, and whether a date divider is shown.
 */
using System;

namespace Wellelor.Pelleria.View.Api.Messages
{
    public interface IChatMessageItem : IListViewItem
    {
        void Update(Uri imageUri, String title, String summary, int unreadMessages,String debugText, bool rightAdjusted, DateTime sentDate, bool showDateDivider);

        void BindClick(Action action);

        void Unbind();
    }
}
