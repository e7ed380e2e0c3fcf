/*
 * Defers completing responses until a caller drives it. OnResponse can run on the network thread
 * that finished the request. It wraps each response in a CompletedRequest and enqueues it.
 * Process, called later, drains the queue in arrival order on the calling thread. For each
 * response it logs the payload or the failure, then calls NotifyFinished, so the user callback
 * runs on that thread. OnRequest does nothing.
 */
using System;
using System.Collections;
using Wellelor.Play.Log;
using Wellelor.Play.Protocol.Api.Shared;

namespace Wellelor.Play.Net {
	public class QueuedResponseHandler : IHttpServiceCallback, IProcessable {

		private static readonly ILog log = LogFactorySingleton.Create(typeof(QueuedResponseHandler));

		public class CompletedRequest<T> : Executable where T : ResponseDTO {
			HttpResponse<T> response;
			
			public CompletedRequest(HttpResponse<T> response) {
				this.response = response;
			}

			public void Execute(ILog log) {
				if(response.Success) {
					string responseAsJson = Newtonsoft.Json.JsonConvert.SerializeObject(response.DTO, Newtonsoft.Json.Formatting.Indented);
					log.Debug("{0} payload: {1}", response.DebugUri, responseAsJson);
				}
				else {
					log.Warning("{0} Failed: {1} {2}", response.DebugUri, response.StatusCode, response.Exception);
				}
				response.NotifyFinished();
			}
		}

		public interface Executable {
			void Execute(ILog log);
		}

		/// <summary>
		/// Synchronized because Enqueue and Dequeue can happen on different threads.
		/// </summary>
		Queue responses = Queue.Synchronized(new Queue());
		
		public QueuedResponseHandler() {}
		
		public void OnRequest<T>(HttpRequest<T> request) where T : ResponseDTO {}

		public void OnResponse<T>(HttpResponse<T> response) where T : ResponseDTO {
			responses.Enqueue(new CompletedRequest<T>(response));
		}

		public void Process() {

			while(responses.Count > 0) {
				var request = (Executable) responses.Dequeue();
				try {
					request.Execute(log);
				} catch(Exception e) {
					Console.WriteLine("Callback method throwed exception:");
					Console.WriteLine(e);
					// Rethrowing ends the loop, so any responses still queued wait for the next
					// Process call.
					throw;
				}
			}
		}
	}
}
