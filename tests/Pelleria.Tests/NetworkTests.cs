/*
 * Exercises the HTTP client stack against an in-process Server that each test instance starts in
 * its field initializer and stops in Dispose. Most tests wrap the shared HttpService in a typed
 * service, call it and block with Await or Get. Together they cover cookies, JSON, binary and
 * empty bodies, route coverage reporting, error-code mapping, an unreachable port, and how the
 * queued and direct response handlers differ.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using GameServer;
using Wellelor.Pelleria.Protocol.Api.Email;
using Wellelor.Pelleria.Protocol.Api.Username;
using Wellelor.Pelleria.Protocol.Api.Userprofile;
using Wellelor.Pelleria.Protocol.Shared;
using Wellelor.Play.Net;
using Wellelor.Play.Protocol.Api.Coverage;
using Wellelor.Play.Protocol.Api.Shared;
using Wellelor.Play.Protocol.Api.Status;
using Xunit;

namespace Pelleria.Tests
{
    public class NetworkTests : IDisposable
    {
        private readonly Server server = Server.Start(0);
        private readonly HttpService service;

        public NetworkTests()
        {
            // DirectResponseHandler delivers replies without any Process call, unlike the queued
            // handler in the last test.
            service = new HttpService(server.Url, new PelleriaErrorCodeMapper(), new DirectResponseHandler());
        }

        public void Dispose()
        {
            server.Stop();
        }

        [Fact]
        public void HttpLayerSendsEachMethodKeepsCookiesAndReadsJsonBinaryAndEmptyBodies()
        {
            PelleriaUserProfileService profiles = new PelleriaUserProfileService(service);
            CreatePelleriaUserProfileResponseDTO created = profiles.Create(
                new CreatePelleriaUserProfileRequestDTO("anna", "anna@mail.example", "secret")).Await();
            long id = created.UserId;

            // The second call carries the session cookie from the create call, and the server
            // records it as LastSessionCookie.
            Assert.Equal("anna", profiles.Get(id).Await().Username);
            Assert.Equal(created.SessionId, server.State.LastSessionCookie);

            UpdatePelleriaUserProfileRequestDTO change = new UpdatePelleriaUserProfileRequestDTO();
            change.Email = "anna@other.example";
            Assert.Equal("anna@other.example", profiles.SetEmail(id, change).Await().Email);
            Assert.True(profiles.ConnectFacebook(id, new ConnectWithFacebookRequestDTO("token")).Await().FacebookConnected);
            Assert.False(profiles.DisconnectFacebook(id).Await().FacebookConnected);

            // These bytes include 0 and 255, so a round trip that altered binary data would fail
            // the equality check.
            byte[] picture = { 137, 80, 78, 71, 0, 255 };
            string pictureUrl = profiles.SetPicture(id, new FileParameter(picture)).Await().PictureUrl;
            // The returned URL is cut down to its path before the fetch, and the raw Bytes of the
            // reply must equal the upload.
            IResponse<ResponseDTO> fetched = service.Get<ResponseDTO>(new Uri(pictureUrl).AbsolutePath).Get();
            Assert.Equal(picture, fetched.Bytes);

            IResponse<ResponseDTO> sent = new EmailService(service)
                .SendValidationEmail(id, new EmailValidationRequestDTO("anna@other.example")).Get();
            // A 204 reply gives a null DTO rather than throwing.
            Assert.Equal(HttpStatusCode.NoContent, sent.StatusCode);
            Assert.Null(sent.DTO);
            Assert.Equal(new[] { "anna@other.example" }, server.State.SentValidationEmails);
        }

        [Fact]
        public void StatusServiceGivesTheServersState()
        {
            Assert.Equal(GetStatusResponseDTO.RUNNING_STATE, new ApplicationStatusService(service).GetStatus().Await().State);
        }

        [Fact]
        public void CoverageListsTheRoutesCalledWithTheirCodes()
        {
            new ApplicationStatusService(service).GetStatus().Await();
            // This lookup fails with 404, which the coverage report records as the only return
            // code of that route.
            new UsernameService(service).GetUsername("nobody").Get();

            CoverageReportResponseDTO report = new CoverageService(service).GetCoverage().Await();

            // Routes are reported in template form, so the concrete username does not appear.
            Assert.Equal(new[] { "/status", "/username/{username}" }, report.CoveredResources.Select(r => r.Uri).OrderBy(u => u));
            ReturnCodeDTO notFound = report.CoveredResources.Single(r => r.Uri == "/username/{username}").Codes.Single();
            Assert.Equal(404, notFound.StatusCode);
            Assert.Equal(ErrorCode.NotFound, notFound.ErrorCode);
            Assert.Contains(report.UncoveredResources, r => r.HttpMethod == "POST" && r.Uri == "/game" && r.Codes.Count == 0);
            // Two routes are covered out of 2 plus the uncovered count, and the percentage uses
            // integer division. For example, with 6 uncovered routes, 200 / 8 gives 25.
            Assert.Equal(200 / (2 + report.UncoveredResources.Count), report.CoveredPercent);
        }

        [Fact]
        public void NonSuccessReplyThrowsTheMappedException()
        {
            IResponse<GetUsernameResponseDTO> response = new UsernameService(service).GetUsername("nobody").Get();

            Assert.Equal(HttpStatusCode.NotFound, response.StatusCode);
            Assert.False(response.Success);
            // Reading DTO on a failed reply throws the mapped exception, here NotFoundException
            // for 404.
            Assert.Throws<NotFoundException>(() => response.DTO);
        }

        [Fact]
        public void UnknownErrorCodeGivesAnApplicationExceptionNamingIt()
        {
            FailedResponseDTO failed = new FailedResponseDTO();
            failed.ErrorCode = 99;
            failed.ErrorMessage = "odd";

            // Code 99 has no mapping, so the mapper falls back to a plain ApplicationException
            // whose message carries the code and the server's message.
            ApplicationException e = new PelleriaErrorCodeMapper().ServerErrorToException(failed);

            Assert.Equal(typeof(ApplicationException), e.GetType());
            Assert.Equal("Unknown server error code 99: odd", e.Message);
        }

        [Fact]
        public void NoServerListeningGives503()
        {
            // Binds port 0 to get a free port, then releases it so nothing is listening there when
            // the request is sent.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            HttpService nowhere = new HttpService("http://127.0.0.1:" + port, new PelleriaErrorCodeMapper(), new DirectResponseHandler());

            IResponse<GetStatusResponseDTO> response = new ApplicationStatusService(nowhere).GetStatus().Get();

            // A refused connection comes back as a 503 reply, and reading its DTO throws
            // UnknownServerProblemException.
            Assert.Equal(HttpStatusCode.ServiceUnavailable, response.StatusCode);
            Assert.Throws<UnknownServerProblemException>(() => response.DTO);
        }

        [Fact]
        public void QueuedHandlerDeliversOnlyInProcessDirectHandlerAtOnce()
        {
            QueuedResponseHandler queue = new QueuedResponseHandler();
            HttpService queued = new HttpService(server.Url, new PelleriaErrorCodeMapper(), queue);
            IResponse<GetStatusResponseDTO> queuedReply = null;
            ManualResetEvent directReply = new ManualResetEvent(false);

            new ApplicationStatusService(queued).GetStatus().Callback(r => queuedReply = r);
            new ApplicationStatusService(service).GetStatus().Callback(r => directReply.Set());

            // The direct reply arrives without help within 5 s. The 200 ms sleep then gives the
            // queued reply time to arrive while it is still held back.
            Assert.True(directReply.WaitOne(5000));
            Thread.Sleep(200);
            Assert.Null(queuedReply);
            // Each Process call hands over whatever replies are queued. The loop allows up to 500
            // rounds of 10 ms, about 5 s.
            for (int i = 0; i < 500 && queuedReply == null; i++)
            {
                Thread.Sleep(10);
                queue.Process();
            }
            Assert.Equal(GetStatusResponseDTO.RUNNING_STATE, queuedReply.DTO.State);
        }
    }
}
