/*
 * Puts a UrlResourceLoader in front of another remote storage. Load hands the request to the
 * loader. When the loader raises LoadNext for a URL, this class fetches that URL from the wrapped
 * storage and passes the bytes back to the loader together with the URL.
 */
using System;
using Wellelor.Play.Log;
using Wellelor.Pelleria.Model.Background;

namespace Wellelor.Play.Net {
    public class SequentialRemoteStorage : IRemoteStorage {

        private static readonly ILog log =
            LogFactorySingleton.Create(typeof(SequentialRemoteStorage));

        private UrlResourceLoader<byte[]> loader;
        private IRemoteStorage storage;

        public SequentialRemoteStorage(ITasks tasks,
                                       IRemoteStorage storage) {
            loader = new UrlResourceLoader<byte[]>(tasks, false);
            this.storage = storage;
            // Subscribing in the constructor means every LoadNext raised after a Load reaches the
            // wrapped storage.
            loader.LoadNext += LoadNextUrl;
        }

        public void Load(Uri url, Action<byte[]> action) {
            loader.Load(url, action);
        }

        private void LoadNextUrl(Uri nextUrl) {
            log.Debug("Fetching from storage {0}", nextUrl);
            storage.Load(nextUrl, (octets
                                   => { OnLoaded(nextUrl, octets);}));
        }

        private void OnLoaded(Uri url,
                              byte[] data) {
            loader.OnLoaded(url, data);
        }
    }
}
