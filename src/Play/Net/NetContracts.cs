/*
 * Declares the HTTP service layer. IAsyncService returns an IAsyncResponse handle for each verb,
 * and IService takes a callback instead. Response payloads must derive from ResponseDTO. An
 * IResponse bundles the status code, a success flag, the typed DTO and the raw bytes. Further
 * contracts cover request and response hooks, cookie setting, loading raw bytes from a URL, and a
 * Process step.
 */
using System;
using System.Net;
using Wellelor.Play.Protocol.Api.Shared;

namespace Wellelor.Play.Net
{
    /// <summary>
    /// The constraint limits callbacks to ResponseDTO payloads.
    /// </summary>
    public delegate void AsyncServiceCallback<T>(IResponse<T> response) where T : ResponseDTO;

    /// <summary>
    /// Offers three ways to read one result: register a callback, get the full response, or get
    /// just the DTO through Await.
    /// </summary>
    public interface IAsyncResponse<T> where T : ResponseDTO
    {
        void Callback(AsyncServiceCallback<T> callback);

        IResponse<T> Get();

        /// <summary>
        /// Returns only the DTO, without the status code or bytes that Get provides.
        /// </summary>
        T Await();
    }

    public interface IAsyncService
    {
        void SetCookie(string name, string value);

        IAsyncResponse<T> Get<T>(string url) where T : ResponseDTO;

        IAsyncResponse<T> Delete<T>(string url) where T : ResponseDTO;

        IAsyncResponse<T> Post<T>(string url, string contentType, RequestDTO body) where T : ResponseDTO;

        /// <summary>
        /// Sends a file parameter, with no content type or request DTO.
        /// </summary>
        IAsyncResponse<T> PostMultipart<T>(string url, FileParameter fileParameter) where T : ResponseDTO;

        IAsyncResponse<T> Put<T>(string url, string contentType, RequestDTO body) where T : ResponseDTO;
    }

    /// <summary>
    /// Hooks that receive each outgoing request and each incoming response, with the same payload
    /// constraint.
    /// </summary>
    public interface IHttpServiceCallback
    {
        void OnRequest<T>(HttpRequest<T> request) where T : ResponseDTO;

        void OnResponse<T>(HttpResponse<T> response) where T : ResponseDTO;
    }

    public interface IProcessable
    {
        void Process();
    }

    public interface IRemoteStorage
    {
        /// <summary>
        /// Delivers the loaded bytes through the callback rather than as a return value.
        /// </summary>
        void Load(Uri url, Action<byte[]> callback);
    }

    /// <summary>
    /// Has no ResponseDTO constraint, unlike the service methods that produce it.
    /// </summary>
    public interface IResponse<T>
    {
        HttpStatusCode StatusCode { get; }

        bool Success { get; }

        T DTO { get; }

        byte[] Bytes { get; }
    }

    /// <summary>
    /// Callback-based counterpart of IAsyncService, with no multipart upload and no cookie setter.
    /// </summary>
    public interface IService
    {
        void Get<T>(string url, AsyncServiceCallback<T> callback) where T : ResponseDTO;

        void Delete<T>(string url, AsyncServiceCallback<T> callback) where T : ResponseDTO;

        void Post<T>(string url, string contentType, RequestDTO body, AsyncServiceCallback<T> callback) where T : ResponseDTO;

        void Put<T>(string url, string contentType, RequestDTO body, AsyncServiceCallback<T> callback) where T : ResponseDTO;
    }
}
