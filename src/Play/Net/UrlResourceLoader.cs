using System;
using System.Collections.Generic;
using Wellelor.Pelleria.Model.Background;

namespace Wellelor.Play.Net {
    /// <summary>
    /// Queues the URLs asked for and raises LoadNext for one URL at a time; the owner fetches it
    /// and hands the result back through OnLoaded, which answers every caller waiting for that URL
    /// and goes on with the next. With keepLoaded, results are kept and a URL already loaded is
    /// answered from memory.
    /// </summary>
    public class UrlResourceLoader<T> {

        private readonly ITasks tasks;
        private readonly bool keepLoaded;
        private readonly Queue<Uri> queue = new Queue<Uri>();
        private readonly Dictionary<Uri, List<Action<T>>> waiting = new Dictionary<Uri, List<Action<T>>>();
        private readonly Dictionary<Uri, T> loaded = new Dictionary<Uri, T>();
        private bool loading = false;

        public event Action<Uri> LoadNext;

        public UrlResourceLoader(ITasks tasks, bool keepLoaded) {
            this.tasks = tasks;
            this.keepLoaded = keepLoaded;
        }

        public void Load(Uri url, Action<T> callback) {
            T data;
            if (loaded.TryGetValue(url, out data)) {
                tasks.Run(() => callback(data));
                return;
            }
            List<Action<T>> callbacks;
            if (waiting.TryGetValue(url, out callbacks)) {
                callbacks.Add(callback);
                return;
            }
            waiting[url] = new List<Action<T>> { callback };
            queue.Enqueue(url);
            StartNext();
        }

        public void OnLoaded(Uri url, T data) {
            List<Action<T>> callbacks = waiting[url];
            waiting.Remove(url);
            if (keepLoaded) {
                loaded[url] = data;
            }
            loading = false;
            foreach (Action<T> callback in callbacks) {
                callback(data);
            }
            StartNext();
        }

        private void StartNext() {
            if (loading || queue.Count == 0) {
                return;
            }
            loading = true;
            Uri next = queue.Dequeue();
            tasks.Run(() => LoadNext(next));
        }
    }
}
