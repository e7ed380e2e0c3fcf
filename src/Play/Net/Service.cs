using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using Newtonsoft.Json;
using Wellelor.Play.Log;
using Wellelor.Play.Protocol.Api.Shared;

namespace Wellelor.Play.Net {
	/// <summary>
	///   A file to be uploaded in a multipart request.
	/// </summary>
	public class FileParameter {
		/// <summary>
		/// FileName and ContentType stay null, so the multipart header falls back to the form field
		/// name and application/octet-stream.
		/// </summary>
		public FileParameter(byte[] file) : this(file, null) {
		}
		public FileParameter(byte[] file, string filename) : this(file, filename, null) {
		}
		public FileParameter(byte[] file, string filename, string contenttype) {
			File = file;
			FileName = filename;
			ContentType = contenttype;
			// Size is taken from the array once; replacing File later leaves Size stale. A null
			// file throws here.
			Size = file.Length;
		}
		public byte[] File { get; set; }
		public string FileName { get; set; }
		public string ContentType { get; set; }
		public long Size { get; set; }
	}

	/// <summary>
	/// An attempted HTTP-request, with the possiblity to wait for the response to have been received.
	///
	/// This request is executed using request/response duplex objects decoupling transport from marshalling and
	/// operational logic. The decoupling should allow for inserting parties for reporting on performance, network
	/// issues and providing local test stubbing while developing a release client.
	/// </summary>
	public class HttpRequest<T> : IAsyncResponse<T> where T : ResponseDTO{
		private static readonly Wellelor.Play.Log.ILog log = Wellelor.Play.Log.LogFactorySingleton.Create(typeof(HttpRequest<T>));

		private long requestId;
		
		private string method;
		private string url;
		private string contentType;
		private byte[] requestBody;
		private AsyncServiceCallback<T> callback;

		private HttpWebRequest httpRequest;
		
		private RequestDTO requestDto;

		private IReturnCodeMapper returnCodeMapper;
		private IHttpServiceCallback serviceCallback;

		private FileParameter fileParameter;
		
		private CookieContainer cookies;


		public HttpRequest(IReturnCodeMapper returnCodeMapper, IHttpServiceCallback serviceCallback, string contentType, string method, string url,
				RequestDTO requestDto, FileParameter fileParameter,
				CookieContainer cookies) {
			// The id is built from the time of day, e.g. 13:05:07.042 gives 1305070042. It is only
			// unique within a day to the millisecond and is used only to match request and
			// response log lines.
			DateTime now = DateTime.Now;
        	requestId = now.Hour * 10000000 +
					now.Minute * 100000 +
					now.Second * 1000 + 
					now.Millisecond;
			
			this.returnCodeMapper = returnCodeMapper;
			this.serviceCallback = serviceCallback;
			
			this.url = url;
			this.contentType = contentType;
			this.requestDto = requestDto;
			this.fileParameter = fileParameter;
			
			this.method = method;
			this.cookies = cookies;

			// The web request and body are fully built in the constructor; nothing is sent until
			// Callback, Get or Await is called.
			InitRequest(cookies);
		}

		/// <summary>
		/// Starts the network call. Calling it twice sends the request again on the same
		/// HttpWebRequest.
		/// </summary>
		public void Callback(AsyncServiceCallback<T> callback) {
			this.callback = callback;
			Execute();
		}

		/// <summary>
		/// Blocks the calling thread until the callback runs. With a queued handler the callback
		/// only runs from Process, so calling this on the thread that runs Process waits forever.
		/// </summary>
		public IResponse<T> Get() {
			IResponse<T> returnValue = null;

			System.Threading.EventWaitHandle notify = new System.Threading.AutoResetEvent(false);

			//The callback asynchronously sets returnValue.
			Callback((response) => {
				returnValue = response;
				notify.Set();
			});

			notify.WaitOne();
			notify.Close();

			return returnValue;
		}

		public T Await() {
			return Get().DTO;
		}

		public byte[] RequestBody {
			get{ return requestBody; }
		}

		private byte[] GetMultipartFormData(Dictionary<string, object> postParameters, string boundary) {
			Stream formDataStream = new System.IO.MemoryStream();
			// A separator CRLF goes before every part except the first.
			bool needsCLRF = false;

			foreach (var param in postParameters) {
				if (needsCLRF)
					formDataStream.Write(System.Text.Encoding.UTF8.GetBytes("\r\n"), 0, System.Text.Encoding.UTF8.GetByteCount("\r\n"));

				needsCLRF = true;

				if (param.Value is FileParameter) {
					FileParameter fileToUpload = (FileParameter)param.Value;

					// A size of 0 is written as -1, and the file name falls back to the form field
					// name.
					string header1 =string.Format(
						"--{0}\r\nContent-Disposition: form-data; name=\"{1}\"; size=\"{2}\"; filename=\"{3}\";\r\nContent-Type: {4}\r\n\r\n",
						boundary,
						param.Key,
						fileToUpload.Size == 0 ? -1 : fileToUpload.Size,
						fileToUpload.FileName ?? param.Key,
						fileToUpload.ContentType ?? "application/octet-stream");

					formDataStream.Write(System.Text.Encoding.UTF8.GetBytes(header1), 0,
						System.Text.Encoding.UTF8.GetByteCount(header1));

					formDataStream.Write(fileToUpload.File, 0, fileToUpload.File.Length);
				}
				else {
					// Non-file values are written with their ToString.
					string postData = string.Format("--{0}\r\nContent-Disposition: form-data; name=\"{1}\"\r\n\r\n{2}",
						boundary,
						param.Key,
						param.Value);
					formDataStream.Write(System.Text.Encoding.UTF8.GetBytes(postData), 0,
						System.Text.Encoding.UTF8.GetByteCount(postData));
				}
			}

			//Add the end of the request
			string footer = "\r\n--" + boundary + "--\r\n";
			formDataStream.Write(System.Text.Encoding.UTF8.GetBytes(footer), 0, System.Text.Encoding.UTF8.GetByteCount(footer));

			//Dump the Stream into a byte[]
			formDataStream.Position = 0;
			// Copies the whole stream into one array, so the upload is held twice in memory for a
			// moment.
			byte[] formData = new byte[formDataStream.Length];
			formDataStream.Read(formData, 0, formData.Length);
			formDataStream.Close();

			return formData;
		}

		private void InitRequest(CookieContainer cookies) {
			httpRequest = (HttpWebRequest)WebRequest.Create(url);
			// A 5 second timeout, which BeginGetResponse does not apply itself: AbortOnTimeout does.
			httpRequest.Timeout = 5000;

			// Each request uses its own connection, with no connection reuse.
			httpRequest.KeepAlive = false;

			//Encode and build POST message (only if configured). The POST method additionally
			//supports passing requestDto from either an instance or a file.
			if(fileParameter != null) {
				//Multipart HTTP
				string boundary = string.Format("----------{0:N}", Guid.NewGuid());
				string contentType = "multipart/form-data; boundary=" + boundary;

				var postParameters = new Dictionary<string, object>();
				postParameters.Add("file", fileParameter);

				byte[] postBytes = GetMultipartFormData(postParameters, boundary);
				
				httpRequest.ContentType = contentType;
				httpRequest.ContentLength = postBytes.Length;
				requestBody = postBytes;
			}
			else if(requestDto != null){
				string strRequestBody = Newtonsoft.Json.JsonConvert.SerializeObject(requestDto);
				requestBody = System.Text.Encoding.UTF8.GetBytes(strRequestBody);

				httpRequest.ContentType = contentType;
				httpRequest.ContentLength = requestBody.Length;
			}

			httpRequest.Method = method;
			// The shared container sends the stored cookies and collects new ones.
			httpRequest.CookieContainer = cookies;
		}

		#region Logging

		private void DebugLogRequest() {
			string bodyString = string.Empty;
			
			if (RequestBody != null) {
				bodyString = System.Text.Encoding.UTF8.GetString(RequestBody);
			}
			log.Debug("HTTP Request: {0} {1} {2} body:{3}",
					  requestId,
					  method, 
					  url, 
					  bodyString);
		}

		private void DebugLogResponse(HttpWebResponse webResponse) {
			if (webResponse == null) {
				log.Debug("HTTP Response: {0} no response", requestId);
				return;
			}

			log.Debug("HTTP Response: {0} {1} {2} {3}", 
					  requestId,
					  webResponse.ResponseUri,
					  (int)webResponse.StatusCode, 
				      webResponse.StatusDescription);
		}
		#endregion

		private void Execute() {
			serviceCallback.OnRequest(this);

			DebugLogRequest();
			//Either we can perform the request body asynchronously...
			if(RequestBody == null) {
				AbortOnTimeout(httpRequest.BeginGetResponse(HandleResponse, httpRequest));
			}
			//...or we are sending the requestBody first and then wait for a response.
			else {
				httpRequest.BeginGetRequestStream(HandleRequest, httpRequest);
			}
		}

		public void HandleRequest(IAsyncResult result) {
			try {
				HttpWebRequest request = (HttpWebRequest)result.AsyncState;

				using(Stream stream = request.EndGetRequestStream(result)){
					
				// Writing the whole body before asking for the response is required for POST and
				// PUT.
				stream.Write(RequestBody, 0, RequestBody.Length);
				}
				
				// Uses the async state's request, which is the same object as httpRequest.
				AbortOnTimeout(httpRequest.BeginGetResponse(HandleResponse, request));
			}
			catch(WebException) {
				// On a failed stream there is no response, so the caller still gets exactly one
				// failure response.
				DebugLogResponse(null);
				NotifyResponse(null);
			}
		}

		private void AbortOnTimeout(IAsyncResult result) {
			System.Threading.ThreadPool.RegisterWaitForSingleObject(result.AsyncWaitHandle,
				(state, timedOut) => { if(timedOut) httpRequest.Abort(); }, null, httpRequest.Timeout, true);
		}

		public void HandleResponse(IAsyncResult result) {

			// A WebException turns into its attached response, or null when there is no
			// connection.
			HttpWebResponse webResponse = GetWebResponse(result);
			try {
				DebugLogResponse(webResponse);
				NotifyResponse(webResponse);
			}
			finally {
				if(webResponse != null) {
				webResponse.Close();
				}
			}
		}

		private HttpWebResponse GetWebResponse(IAsyncResult result) {
			try {
				HttpWebRequest request = (HttpWebRequest)result.AsyncState;
				return (HttpWebResponse)request.EndGetResponse(result);

			} catch (WebException e) {
				// HTTP error statuses raise WebException, but their response body is still parsed
				// here.
				return (HttpWebResponse)e.Response;
			}
		}

		private void NotifyResponse(HttpWebResponse webResponse) {
			serviceCallback.OnResponse(Parse(webResponse));
		}

		/// <summary>
		/// Every parse failure becomes a 500 response with UnknownServerProblemException, so the
		/// callback always runs.
		/// </summary>
		private HttpResponse<T> Parse(HttpWebResponse webResponse) {
			try {
				return DoParse(webResponse);
			} catch(Exception ex) {
				log.Debug("Exception:{0}", ex);
				return new HttpResponse<T>(default(T), null, HttpStatusCode.InternalServerError, 
					new UnknownServerProblemException(ex.Message), httpRequest.RequestUri, callback);
			}
		}
		
		private HttpResponse<T> DoParse(HttpWebResponse webResponse) { 
			// No response at all is reported as 503 with the URL in the message.
			if (webResponse == null) {
				return new HttpResponse<T>(default(T), null, HttpStatusCode.ServiceUnavailable, new UnknownServerProblemException("Failed to connect to " + url), 
					httpRequest.RequestUri, callback);
			}
			
			var resultCode = webResponse.StatusCode;
			
			// Response cookies are added to the shared container before parsing, so later requests
			// send them.
			foreach(Cookie cookie in webResponse.Cookies) {
				cookies.Add(cookie);
			}
			
			//204 No Content carries no payload.
			if(resultCode == HttpStatusCode.NoContent) {
				return new HttpResponse<T>(default(T), null, resultCode, null, webResponse.ResponseUri, callback);
			}

			//If the content type is application/... this indicates a JSON protocol DTO response, in
			//which case we also treat the http status code as somewhat irrelevant since this is not
			//likely supplied for a proper REST response. 204 No Content is an exception.
			if(webResponse.ContentType.StartsWith("application/")) {
				var resultString = ReadStringContent(webResponse);
				
				if(IsSuccessful(resultCode)){
					var dToSuccess = Newtonsoft.Json.JsonConvert.DeserializeObject<T>(resultString);
					return new HttpResponse<T>(dToSuccess, null, resultCode, null, webResponse.ResponseUri, callback);
				}

				// Non-2xx JSON bodies are read as FailedResponseDTO and turned into an exception
				// by the mapper.
				var dToFailure = Newtonsoft.Json.JsonConvert.DeserializeObject<FailedResponseDTO>(resultString);
				
				var mappedAppException = returnCodeMapper.ServerErrorToException(dToFailure);
				
				return new HttpResponse<T>(default(T), null, resultCode, mappedAppException, webResponse.ResponseUri, callback);
			}
			else {
				var bytes = ReadBinaryContent(webResponse);
			
				if(IsSuccessful(resultCode)){
					// Binary success leaves the DTO as default and returns the data through Bytes.
					return new HttpResponse<T>(default(T), bytes, resultCode, null, webResponse.ResponseUri, callback);
				}
				
				return new HttpResponse<T>(default(T), bytes, resultCode, new UnknownServerProblemException(resultCode.ToString()), 
					webResponse.ResponseUri, callback);
			}
		}

		private byte[] ReadBinaryContent(HttpWebResponse webResponse) {
			using(var stream = webResponse.GetResponseStream()) {

				// A 32 KB initial capacity and read buffer; larger bodies make the stream grow.
				MemoryStream memory = new MemoryStream(32 * 1024);
				
				byte[] buffer = new byte[32 * 1024];
	        	int nBytes;
				
				while ((nBytes = stream.Read(buffer, 0, buffer.Length)) > 0) {
	        		memory.Write(buffer, 0, nBytes);
	        	}
				
				var returnBytes = memory.ToArray();
				
				log.Debug(requestId + ":<< <binary of " + returnBytes.Length + " bytes>");
				
				return returnBytes;
			}
		}

		private string ReadStringContent(HttpWebResponse webResponse) {
			using(var stream = webResponse.GetResponseStream()) {
				
				// Reads with the StreamReader default of UTF-8 whatever charset the header gives.
				return new StreamReader(stream).ReadToEnd();
			}
		}
		
		/// <summary>
		/// 100 to 299 counts as success, so 1xx and 3xx statuses follow different paths.
		/// </summary>
		private bool IsSuccessful(HttpStatusCode statusCode) {
			var statusCodeInt = (int) statusCode;
			return statusCodeInt < 300 && statusCodeInt > 99; 
		}

		public override String ToString() {
			return method + " " + url;
		}
	}

	/// <summary>
	/// This is a representation of a "RESTful" web service response. This been separated out 
	/// keeps the actual implementation detached from transport layer logic.
	/// </summary>
	public class HttpResponse<T> : IResponse<T> where T : ResponseDTO  {
		/// <summary>
		/// Default for failures, 204 and binary replies.
		/// </summary>
		private T response;

		private byte[] content;

		private HttpStatusCode statusCode;

		private ApplicationException exception;

		private AsyncServiceCallback<T> callback;

		private Uri debugUri;

		/// <param name="response">
		/// The success response payload object. May be null.
		/// </param>
		/// <param name="content">
		/// The success response payload content-type application/* payload. May be null.
		/// </param>
		/// <param name="statusCode">
		/// The response status code. May only be null in exceptional cases.
		/// </param>
		/// <param name="exception">
		/// The exception occurred to be thrown should the caller request DTO or Content. May be null in exceptional
		/// cases.
		/// </param>
		public HttpResponse(T response, byte[] content, HttpStatusCode statusCode, ApplicationException exception, 
				Uri debugUri, AsyncServiceCallback<T> callback) {
			this.response = response;
			this.content = content;
			this.statusCode = statusCode;
			this.exception = exception;
			this.callback = callback;
			this.debugUri = debugUri;
		}

		public Uri DebugUri{
			get{ return debugUri; }
		}

		public HttpStatusCode StatusCode {
			get{ return statusCode;	}
		}
		
		public Exception Exception {
			get{ return exception; }
		}
		
		/// <summary>
		/// Success depends only on the exception, not on the status code.
		/// </summary>
		public Boolean Success{
			get{ return exception == null;}
		}
		
		/// <exception cref="ApplicationException">
		/// If the call {@link #isSuccess()} return false. 
		/// </exception>
		public T DTO{
			get {
				if(exception!=null) throw exception;
				return response;
			}
		}

		/// <exception cref="ApplicationException">
		/// If the call {@link #isSuccess()} return false. 
		/// </exception>
		public byte[] Bytes{
			get{
				if(exception!=null) throw exception;
				return content;
			}
		}

		/// <summary>
		/// When you are invoked by an invoke you must invoke this function after completion!
		/// </summary>
		public void NotifyFinished() {
			callback.Invoke(this);
		}
	}

	/// <summary>
	/// This class implements the http service using HttpWebRequest from .NET
	/// </summary>
	public class HttpService : IService, IAsyncService {
		private string baseUrl;
		private IReturnCodeMapper returnCodeMapper;
		
		private IHttpServiceCallback serviceCallback;

		/// <summary>
		/// One container per service, shared by all its requests so the session cookies persist.
		/// </summary>
		private CookieContainer cookies = new CookieContainer();

		public HttpService(string baseUrl, IReturnCodeMapper returnCodeMapper, IHttpServiceCallback serviceCallback) {
			BaseUrl = baseUrl;
			this.returnCodeMapper = returnCodeMapper;
			this.serviceCallback = serviceCallback;
		}

		/// Base URI which is always but first to url given in buildUri.
		public string BaseUrl {
			get{ return baseUrl; }
			set{
				var unslashedValue = value;
				while(unslashedValue.EndsWith("/")) {
					unslashedValue = unslashedValue.Substring(0, unslashedValue.Length - 1);
				}
				baseUrl = unslashedValue;
			}
		}

		public void SetCookie(string name, string value) {
			var cookie = new Cookie(name, value);
			cookie.Domain = GetDomainFromServerUrl();
			cookies.Add(cookie);
		}

		private string GetDomainFromServerUrl() {
			var serverUrl = baseUrl;

			var httpIndex = serverUrl.IndexOf("://") + 3;
			var domain = serverUrl.Substring(httpIndex);
			if(domain.IndexOf(":") > 0) {
				domain = domain.Substring(0,domain.IndexOf(":"));
			}
			if(domain.IndexOf("/") > 0) {
				domain = domain.Substring(0,domain.IndexOf("/"));
			}
			return domain;
    	}
		
		private bool IsHappyResponse(HttpStatusCode resultCode) {
			return (int)resultCode < 300 && (int)resultCode > 99; 
		}

		#region AsyncService

		/// <summary>
		/// The async methods send at once; the Service-region methods return unsent requests.
		/// </summary>
		public void Get<T>(string url, AsyncServiceCallback<T> callback) where T : ResponseDTO {
			var targetUri = BaseUrl + url;
			var request = new HttpRequest<T>(returnCodeMapper, this.serviceCallback,
				null, "GET", targetUri,
				null, null,
				this.cookies);
			request.Callback(callback);
		}
		
		public void Delete<T>(string url, AsyncServiceCallback<T> callback) where T : ResponseDTO {
			var targetUri = BaseUrl + url;
			var request = new HttpRequest<T>(returnCodeMapper, this.serviceCallback,
				null, "DELETE", targetUri,
				null, null,
				this.cookies);
			request.Callback(callback);
		}
		
		public void Post<T>(string url, String contentType, RequestDTO body, AsyncServiceCallback<T> callback) where T : ResponseDTO {
			var targetUri = BaseUrl + url;
			var request = new HttpRequest<T>(returnCodeMapper, this.serviceCallback,
				contentType, "POST", targetUri,
				body, null,
				this.cookies);
			request.Callback(callback);
		}

		public void Put<T>(string url, String contentType, RequestDTO body, AsyncServiceCallback<T> callback) where T : ResponseDTO {
			var targetUri = BaseUrl + url;
			var request = new HttpRequest<T>(returnCodeMapper, this.serviceCallback,
				contentType, "PUT", targetUri,
				body, null,
				this.cookies);
			request.Callback(callback);
		}

		#endregion

		#region Service
		public IAsyncResponse<T> Get<T>(string url) where T : ResponseDTO {
			var targetUri = BaseUrl + url;
			
			var request = new HttpRequest<T>(returnCodeMapper, this.serviceCallback,
				null, "GET", targetUri,
				null, null,
				this.cookies);
			return request;
		}
		
		public IAsyncResponse<T> Delete<T>(string url) where T : ResponseDTO{
			var targetUri = BaseUrl + url;
			
			var request = new HttpRequest<T>(returnCodeMapper, this.serviceCallback,
				null, "DELETE", targetUri,
				null, null,
				cookies);
			return request;
		}

		/// <summary>
		/// The content type is left null because the multipart boundary header is set in
		/// InitRequest.
		/// </summary>
		public IAsyncResponse<T> PostMultipart<T>(string url, FileParameter fileParameter) where T : ResponseDTO {
			var targetUri = BaseUrl + url;

			var request = new HttpRequest<T>(returnCodeMapper, this.serviceCallback,
				null, "POST", targetUri,
				null, fileParameter,
				this.cookies);

			return request;
		}
		
		public IAsyncResponse<T> Post<T>(string url, String contentType, RequestDTO body) where T : ResponseDTO {
			var targetUri = BaseUrl + url;
			
			var request = new HttpRequest<T>(returnCodeMapper, this.serviceCallback,
				contentType, "POST", targetUri,
				body, null,
				this.cookies);
			return request;
		}

		public IAsyncResponse<T> Put<T>(string url, string contentType, RequestDTO body) where T : ResponseDTO {
			var targetUri = BaseUrl + url;

			var request = new HttpRequest<T>(returnCodeMapper, this.serviceCallback,
				contentType, "PUT", targetUri,
				body, null,
				this.cookies);
			return request;
		}

		#endregion

		public enum RequestState {
			NOT_STARTED,
			IN_PROGRESS,
			COMPLETED_SUCCESSFULLY,
			FAILED
		}
	}
}
