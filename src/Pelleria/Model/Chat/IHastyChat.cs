/*
 * Lifecycle and commands for a chat connection. Init takes the rooms model, user, session and
 * environment name. Start, Update, Stop, DeInit and Dispose then drive the connection, and
 * per-room read-all, delete-all and blocking requests go through it. The interface itself does not
 * enforce any order among these calls.
 */
using System;
using Wellelor.Play.Net;
using Wellelor.Pelleria.Client.Model;

namespace Wellelor.Pelleria.Model.Chat
{
    public interface IHastyChat
    {
        void Init(IChatRoomsModel chatRooms, UserId userId, SessionId sesionId, string environmentName);

        void Start();

        void Stop();

        void DeInit();

        void Update();

        void RequestChatRoom(long opponentId);

        bool IsFocus { set; }

        void Dispose();

        void RequestReadAllInRoom(IChatRoomModel model);

        void RequestDeleteAllInRoom(IChatRoomModel model);

        void SetBlock(long opponentUserId, bool shouldBeBlocked);

        DateTime InitTime { get; }
    }
}
