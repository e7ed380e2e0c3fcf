// Stand-in for the Facebook plug-in of the Unity scene: no Facebook here, so login refuses unless a test lets it through.
using System;
using System.Collections.Generic;
using Wellelor.Pelleria.Facebook;

namespace Scene
{
    public class SceneFacebook : IFacebookManager
    {
        private bool initialized;
        private string token;
        private string grantedToken;

        /// <summary>
        /// What InviteFriends and ShareLink were given, as "invite: message" and "share: url".
        /// </summary>
        public readonly List<string> Sent = new List<string>();

        /// <summary>
        /// Only a test calls this: the next Login succeeds with the given access token.
        /// </summary>
        public void LetLoginThrough(string accessToken)
        {
            grantedToken = accessToken;
        }

        public void Init(Action callback)
        {
            initialized = true;
            callback();
        }

        public bool IsLoggedIn()
        {
            return token != null;
        }

        public bool IsInitialized()
        {
            return initialized;
        }

        public void LogOut()
        {
            token = null;
        }

        public void GetMe(Action<FacebookResult> callback)
        {
            callback(new FacebookResult(token == null ? 1 : 0, token));
        }

        public void Login(bool read, bool write, Action<FacebookResult> callback)
        {
            token = grantedToken;
            grantedToken = null;
            callback(new FacebookResult(token == null ? 1 : 0, token));
        }

        public void GetMyPictureUrl(Action<string> callback)
        {
            callback(null);
        }

        public void InviteFriends(string message, string title)
        {
            Sent.Add("invite: " + message);
        }

        public void ShareLink(string contentUrl, string photoUrl)
        {
            Sent.Add("share: " + contentUrl);
        }
    }
}
