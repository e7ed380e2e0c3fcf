using Wellelor.Play.Net;
using Wellelor.Play.Protocol.Api.Shared;

namespace Wellelor.Play.Net {
	/// <summary>
	///   Operation for immediately executing requests in the order in which they were issued. This 
	///   class implements a minimalistic operation, i e no intercepting etc.
	/// </summary>
	public class DirectResponseHandler : IHttpServiceCallback {
		/// <summary>
		/// Delivers each response on the thread that finished the web request, with no queueing.
		/// </summary>
		public DirectResponseHandler() {
		}

		public void OnRequest<T>(HttpRequest<T> request) where T : ResponseDTO {
		}
		
		/// <summary>
		/// The caller's callback runs at once here, off the main loop.
		/// </summary>
		public void OnResponse<T>(HttpResponse<T> response)  where T : ResponseDTO{			
			response.NotifyFinished();
		}
	}
}
