/*
 * Wraps a Facebook session behind callbacks. Init, GetMe, Login and GetMyPictureUrl deliver their
 * results later through a callback rather than returning them. IsLoggedIn and IsInitialized give
 * the current state directly.
 */
using System;

namespace Wellelor.Pelleria.Facebook
{
    public interface IFacebookManager
    {
        void Init(Action callback);
        
        bool IsLoggedIn();

        bool IsInitialized();

        void LogOut();

        void GetMe(Action<FacebookResult> callback);

        void Login(bool read, bool write, Action<FacebookResult> callback);

        void GetMyPictureUrl(Action<string> callback);

        void InviteFriends(string message, string title);

        void ShareLink(string contentUrl, string photoUrl);
    }
}
