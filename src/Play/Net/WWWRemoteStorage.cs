using System;
using UnityEngine;
using Wellelor.Pelleria.Model.Background;
using Wellelor.Play.Log;

namespace Wellelor.Play.Net {
    /// <summary>
    /// Fetches each URL with Unity's WWW and hands its bytes over on the first frame after it is
    /// done; a failed fetch is logged and hands over null.
    /// </summary>
    public class WWWRemoteStorage : IRemoteStorage {

        private static readonly ILog log = LogFactorySingleton.Create(typeof(WWWRemoteStorage));

        private readonly ITasks tasks;

        public WWWRemoteStorage(ITasks tasks) {
            this.tasks = tasks;
        }

        public void Load(Uri url, Action<byte[]> callback) {
            WWW www = new WWW(url.ToString());
            IPollingTask poll = null;
            poll = tasks.Poll(0, () => {
                if (!www.isDone) {
                    return;
                }
                poll.Cancel();
                if (www.error != null) {
                    log.Warning("Could not fetch {0}: {1}", url, www.error);
                    callback(null);
                } else {
                    callback(www.bytes);
                }
            });
        }
    }
}
