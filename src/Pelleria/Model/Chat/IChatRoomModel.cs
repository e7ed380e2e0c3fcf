/*
 * Represents one conversation with one participant: identity, unread count, the read, blocked and
 * accepted flags, and two message lists. It also offers actions to send, block, and mark or delete
 * messages. ReadUpTo and DeleteUpTo act on messages up to a DateTime cut-off, while RequestReadAll
 * and RequestDeleteAll take no cut-off. Room events pass the room itself, so one handler can serve
 * many rooms.
 */
using System;
using System.Collections.Generic;
using Wellelor.Pelleria.Client.Model;

namespace Wellelor.Pelleria.Model.Chat
{
    public interface IChatRoomModel
    {
        ulong Id { get; }

        string ParticipantName { get; }

        IProfilePictureModel ParticipantPicture { get; }

        ChatParticipant Participant { get; }

        ChatParticipant You { get; }

        int UnreadMessages { get; }

        event Action<IChatRoomModel> OnRoomChanged;

        /// <summary>
        /// Unlike the other room events, this one passes the new name and picture rather than the
        /// room.
        /// </summary>
        event Action<string, IProfilePictureModel> OnRoomParametersChanged;

        event Action<IChatRoomModel> OnRoomBadgeChanged;

        event Action<IChatRoomModel> OnRoomStateChanged;

        void UnbindOnRoomParametersChanged();

        IList<ChatMessageModel> Messages { get; }

        IList<ChatMessageModel> AllMessages { get; }

        void SetChatMessage(ChatMessageModel chat);

        void BlockUser(bool block);

        void SendChatMessage(string text);

        /// <summary>
        /// These three flags have public setters, so callers can change them directly as well as
        /// through BlockUser.
        /// </summary>
        bool IsRead { get; set; }
        bool IsBlocked { get; set; }
        bool IsAccepted { get; set; }

        void ReadUpTo(DateTime time);

        void RequestReadAll();

        void DeleteUpTo(DateTime time);

        void RequestDeleteAll();
    }
}
