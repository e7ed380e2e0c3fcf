// Stands in for the game's server: its routes, answered from the state kept in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.AspNetCore.Routing;
using Microsoft.AspNetCore.WebUtilities;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace GameServer
{
    /// <summary>
    /// The numbers of Wellelor.Pelleria.Protocol.Shared.ErrorCode.
    /// </summary>
    public static class ErrorCodes
    {
        public const int NotFound = 2;
        public const int NotAllowed = 9;
        public const int ReceiptExhausted = 20;
        public const int InvalidReceipt = 21;
        public const int ReceiptAlreadyUsed = 22;
        public const int InvalidEmail = 23;
        public const int EmailInUse = 24;
        public const int AlreadyWaitingForGame = 25;
        public const int AlreadyWaitingForRandomGame = 26;
        public const int MaxGamesReachedForOpponent = 27;
        public const int MaxGamesReachedForYou = 28;
        public const int FacebookAlreadyConnected = 29;
    }

    public class Server
    {
        private WebApplication app;

        /// <summary>
        /// One request at a time, so the handlers share the state without locks.
        /// </summary>
        private readonly SemaphoreSlim gate = new SemaphoreSlim(1, 1);

        /// <summary>
        /// "METHOD pattern" of each route called, with the distinct (status, error code) pairs it answered.
        /// </summary>
        private readonly Dictionary<string, List<int[]>> calls = new Dictionary<string, List<int[]>>();

        public string Url { get; private set; }

        public ServerState State { get; private set; }

        /// <summary>
        /// Listens on 127.0.0.1; port 0 takes a free port, which Url then names. The SOS list is
        /// GAMESERVER_SOS_URLS ('|' or ',' between URLs), else the server's own URL.
        /// </summary>
        public static Server Start(int port)
        {
            Server server = new Server();
            server.State = new ServerState();
            WebApplicationBuilder builder = WebApplication.CreateSlimBuilder();
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls("http://127.0.0.1:" + port);
            server.app = builder.Build();
            server.Map();
            server.app.Start();
            server.Url = server.app.Urls.First();
            string sos = Environment.GetEnvironmentVariable("GAMESERVER_SOS_URLS");
            server.State.SosUrls = string.IsNullOrEmpty(sos)
                ? new List<string> { server.Url }
                : sos.Split('|', ',').Select(u => u.Trim()).Where(u => u.Length > 0).ToList();
            return server;
        }

        public void Stop()
        {
            app.StopAsync().Wait();
            app.DisposeAsync().AsTask().Wait();
        }

        public void WaitForShutdown()
        {
            app.WaitForShutdown();
        }

        private static IResult Fail(HttpContext c, int status, int code, string message)
        {
            c.Items["errorCode"] = code;
            return Results.Json(new { errorCode = code, errorMessage = message }, (JsonSerializerOptions)null, "application/json", status);
        }

        private static IResult NoUser(HttpContext c, long userId)
        {
            return Fail(c, 404, ErrorCodes.NotFound, "No user " + userId);
        }

        private static string Str(JsonElement body, string name)
        {
            JsonElement value;
            if (body.ValueKind == JsonValueKind.Object && body.TryGetProperty(name, out value) && value.ValueKind == JsonValueKind.String)
                return value.GetString();
            return null;
        }

        private static long Long(JsonElement body, string name)
        {
            JsonElement value;
            if (body.ValueKind == JsonValueKind.Object && body.TryGetProperty(name, out value) && value.ValueKind == JsonValueKind.Number)
                return value.GetInt64();
            return 0;
        }

        /// <summary>
        /// One @, a name before it and a dotted domain with no empty label after it.
        /// </summary>
        private static bool ValidEmail(string email)
        {
            string[] parts = email == null ? new string[0] : email.Split('@');
            return parts.Length == 2 && parts[0].Length > 0 && parts[1].Contains(".")
                && parts[1].Split('.').All(label => label.Length > 0);
        }

        private static async Task<byte[]> ReadFile(HttpContext c)
        {
            string contentType = c.Request.ContentType;
            string boundary = contentType.Substring(contentType.IndexOf("boundary=") + 9).Trim('"');
            MultipartSection section = await new MultipartReader(boundary, c.Request.Body).ReadNextSectionAsync();
            MemoryStream file = new MemoryStream();
            await section.Body.CopyToAsync(file);
            return file.ToArray();
        }

        private object Profile(User u)
        {
            return new {
                userId = u.Id, username = u.Username, email = u.Email, emailVerified = u.EmailVerified,
                facebookConnected = u.FacebookToken != null, coinz = u.Coinz, premium = u.Premium,
                passwordSet = !string.IsNullOrEmpty(u.Password),
                pictureUrl = u.Picture == null ? null : Url + "/userprofile/" + u.Id + "/picture",
                questionLanguage = u.QuestionLanguage
            };
        }

        /// <summary>
        /// Applies each field the body holds; the answer is an error, or null when all applied.
        /// </summary>
        private IResult Change(HttpContext c, User u, JsonElement body)
        {
            string username = Str(body, "username");
            string email = Str(body, "email");
            User other = username == null ? null : State.FindByUsername(username);
            if (other != null && other != u)
                return Fail(c, 409, ErrorCodes.NotAllowed, "Username " + username + " is taken");
            if (email != null && !ValidEmail(email))
                return Fail(c, 400, ErrorCodes.InvalidEmail, "Invalid email " + email);
            other = email == null ? null : State.FindByEmail(email);
            if (other != null && other != u)
                return Fail(c, 409, ErrorCodes.EmailInUse, "Email " + email + " is in use");
            if (username != null)
                u.Username = username;
            if (email != null && email != u.Email)
            {
                u.Email = email;
                u.EmailVerified = false;
            }
            u.Password = Str(body, "password") ?? u.Password;
            u.QuestionLanguage = Str(body, "questionLanguage") ?? u.QuestionLanguage;
            return null;
        }

        private object GameAnswer(Game g)
        {
            return new { gameId = g.Id, userId = g.UserId, opponentUserId = g.OpponentId, waiting = g.Waiting, closed = g.Closed };
        }

        private IResult CreateGame(HttpContext c, JsonElement body)
        {
            long userId = Long(body, "userId");
            long opponentId = Long(body, "opponentUserId");
            if (State.FindUser(userId) == null)
                return NoUser(c, userId);
            if (opponentId != 0 && State.FindUser(opponentId) == null)
                return NoUser(c, opponentId);
            List<Game> waiting = State.Games.FindAll(g => g.Waiting && !g.Closed);
            if (opponentId == 0 && waiting.Exists(g => g.UserId == userId && g.OpponentId == 0))
                return Fail(c, 409, ErrorCodes.AlreadyWaitingForRandomGame, "Already waiting for a random game");
            if (opponentId != 0 && waiting.Exists(g => (g.UserId == userId && g.OpponentId == opponentId) || (g.UserId == opponentId && g.OpponentId == userId)))
                return Fail(c, 409, ErrorCodes.AlreadyWaitingForGame, "Already waiting for a game with " + opponentId);
            if (State.OpenGames(userId) >= ServerState.MaxOpenGames)
                return Fail(c, 409, ErrorCodes.MaxGamesReachedForYou, "You have too many games");
            if (opponentId != 0 && State.OpenGames(opponentId) >= ServerState.MaxOpenGames)
                return Fail(c, 409, ErrorCodes.MaxGamesReachedForOpponent, "The opponent has too many games");
            Game game = new Game();
            game.Id = State.Games.Count + 1;
            game.UserId = userId;
            game.OpponentId = opponentId;
            game.Waiting = true;
            State.Games.Add(game);
            if (opponentId != 0)
                State.QueueEvent(opponentId, ServerState.GameStarted, new Dictionary<string, object> { { "gameId", game.Id }, { "userId", userId } });
            return Results.Json(new { gameId = game.Id });
        }

        /// <summary>
        /// Only a test receipt (type 3: Base64 of {"productId": "coinz_N"}) is valid; it credits N
        /// coinz once to each user (test receipts of one product are all alike).
        /// </summary>
        private IResult CreatePurchase(HttpContext c, long userId, JsonElement body)
        {
            User u = State.FindUser(userId);
            if (u == null)
                return NoUser(c, userId);
            string receipt = Str(body, "receipt");
            string productId = null;
            long coinz = 0;
            try
            {
                if (Long(body, "receiptType") == 3)
                    productId = JsonDocument.Parse(Convert.FromBase64String(receipt)).RootElement.GetProperty("productId").GetString();
            }
            catch (Exception)
            {
            }
            if (productId == null || !productId.StartsWith("coinz_") || !long.TryParse(productId.Substring(6), out coinz) || coinz <= 0)
                return Fail(c, 400, ErrorCodes.InvalidReceipt, "Invalid receipt");
            if (State.UsedReceipts.Contains(userId + ":" + receipt))
                return Fail(c, 409, ErrorCodes.ReceiptAlreadyUsed, "Receipt already used");
            if (u.Coinz + coinz > ServerState.MaxCoinz)
                return Fail(c, 409, ErrorCodes.ReceiptExhausted, "Receipt exhausted");
            State.UsedReceipts.Add(userId + ":" + receipt);
            u.Coinz += coinz;
            State.QueueEvent(u.Id, ServerState.CoinzChanged, new Dictionary<string, object> { { "coinz", u.Coinz } });
            return Results.Json(new { inventory = new { coinz = u.Coinz, premium = u.Premium } });
        }

        private IResult CoverageReport()
        {
            List<object> covered = new List<object>();
            List<object> uncovered = new List<object>();
            IEnumerable<RouteEndpoint> routes = ((IEndpointRouteBuilder)app).DataSources.SelectMany(d => d.Endpoints).OfType<RouteEndpoint>();
            foreach (RouteEndpoint route in routes)
            {
                string method = route.Metadata.GetMetadata<HttpMethodMetadata>().HttpMethods[0];
                string pattern = route.RoutePattern.RawText;
                List<int[]> codes;
                calls.TryGetValue(method + " " + pattern, out codes);
                object resource = new {
                    m = method, uri = pattern, s = pattern.Split('/')[1],
                    codes = (codes ?? new List<int[]>()).Select(code => new { s = code[0], e = code[1] })
                };
                (codes == null ? uncovered : covered).Add(resource);
            }
            return Results.Json(new { cs = covered, us = uncovered, t = covered.Count * 100 / (covered.Count + uncovered.Count) });
        }

        private async Task Guard(HttpContext c, Func<Task> next)
        {
            await gate.WaitAsync();
            try
            {
                State.LastSessionCookie = c.Request.Cookies["sessionId"];
                await next();
                RouteEndpoint route = c.GetEndpoint() as RouteEndpoint;
                if (route != null)
                {
                    string key = c.Request.Method + " " + route.RoutePattern.RawText;
                    int[] code = { c.Response.StatusCode, c.Items.ContainsKey("errorCode") ? (int)c.Items["errorCode"] : 0 };
                    if (!calls.ContainsKey(key))
                        calls[key] = new List<int[]>();
                    if (!calls[key].Exists(known => known[0] == code[0] && known[1] == code[1]))
                        calls[key].Add(code);
                }
            }
            finally
            {
                gate.Release();
            }
        }

        private void Map()
        {
            app.Use(Guard);

            app.MapGet("/status", () => Results.Json(new { e = "local", v = "stand-in", es = State.Status }));
            app.MapGet("/test/coverage", CoverageReport);
            app.MapGet("/sos/{package}/sos.txt", (string package) => Results.Text(string.Join("\n", State.SosUrls), "text/plain"));

            app.MapGet("/event/{userId:long}", (long userId) =>
                Results.Json(new { events = State.TakeEvents(userId).Select(e => new { type = e.Type, @params = e.Parameters }) }));

            app.MapGet("/purchase/{userId:long}/inventory", (HttpContext c, long userId) => {
                User u = State.FindUser(userId);
                return u == null ? NoUser(c, userId) : Results.Json(new { coinz = u.Coinz, premium = u.Premium });
            });
            app.MapPost("/purchase/{userId:long}/receipt", (HttpContext c, long userId, JsonElement body) => CreatePurchase(c, userId, body));

            app.MapPost("/email", (HttpContext c, JsonElement body) => {
                string email = Str(body, "email");
                if (!ValidEmail(email))
                    return Fail(c, 400, ErrorCodes.InvalidEmail, "Invalid email " + email);
                return Results.Json(new { available = State.FindByEmail(email) == null });
            });
            app.MapPost("/email/{userId:long}/validation", (HttpContext c, long userId, JsonElement body) => {
                string email = Str(body, "email");
                if (State.FindUser(userId) == null)
                    return NoUser(c, userId);
                if (!ValidEmail(email))
                    return Fail(c, 400, ErrorCodes.InvalidEmail, "Invalid email " + email);
                State.SentValidationEmails.Add(email);
                return Results.NoContent();
            });

            app.MapGet("/username/{username}", (HttpContext c, string username) => {
                User u = State.FindByUsername(username);
                if (u == null)
                    return Fail(c, 404, ErrorCodes.NotFound, "No user named " + username);
                return Results.Json(new { userId = u.Id, username = u.Username });
            });

            app.MapPost("/userprofile", (HttpContext c, JsonElement body) => {
                User u = new User();
                IResult refused = Change(c, u, body);
                if (refused != null)
                    return refused;
                u = State.AddUser(u.Username, u.Email, u.Password);
                c.Response.Cookies.Append("sessionId", u.SessionId);
                return Results.Json(new { userId = u.Id, sessionId = u.SessionId });
            });
            app.MapGet("/userprofile/{userId:long}", (HttpContext c, long userId) => {
                User u = State.FindUser(userId);
                return u == null ? NoUser(c, userId) : Results.Json(Profile(u));
            });
            app.MapPut("/userprofile/{userId:long}", (HttpContext c, long userId, JsonElement body) => {
                User u = State.FindUser(userId);
                if (u == null)
                    return NoUser(c, userId);
                return Change(c, u, body) ?? Results.NoContent();
            });
            foreach (string field in new[] { "password", "username", "email", "questionlanguage" })
            {
                app.MapPut("/userprofile/{userId:long}/" + field, (HttpContext c, long userId, JsonElement body) => {
                    User u = State.FindUser(userId);
                    if (u == null)
                        return NoUser(c, userId);
                    return Change(c, u, body) ?? Results.Json(Profile(u));
                });
            }
            foreach (string setting in new[] { "tutorial", "chat" })
            {
                app.MapPut("/userprofile/{userId:long}/" + setting, (HttpContext c, long userId) => {
                    User u = State.FindUser(userId);
                    return u == null ? NoUser(c, userId) : Results.Json(Profile(u));
                });
            }
            app.MapPut("/userprofile/{userId:long}/facebook", (HttpContext c, long userId, JsonElement body) => {
                User u = State.FindUser(userId);
                if (u == null)
                    return NoUser(c, userId);
                string token = Str(body, "accessToken");
                if (State.Users.Exists(other => other != u && other.FacebookToken == token))
                    return Fail(c, 409, ErrorCodes.FacebookAlreadyConnected, "Facebook account linked to another user");
                u.FacebookToken = token;
                return Results.Json(Profile(u));
            });
            app.MapDelete("/userprofile/{userId:long}/facebook", (HttpContext c, long userId) => {
                User u = State.FindUser(userId);
                if (u == null)
                    return NoUser(c, userId);
                u.FacebookToken = null;
                return Results.Json(Profile(u));
            });
            app.MapGet("/userprofile/{userId:long}/opponents", (HttpContext c, long userId, string q) => {
                IEnumerable<User> found = State.Users.Where(u => u.Id != userId && u.Username != null
                    && u.Username.IndexOf(q ?? "", StringComparison.OrdinalIgnoreCase) >= 0);
                return Results.Json(new { users = found.Select(u => new { userId = u.Id, username = u.Username }) });
            });
            app.MapPost("/userprofile/{userId:long}/picture", async (HttpContext c, long userId) => {
                User u = State.FindUser(userId);
                if (u == null)
                    return NoUser(c, userId);
                u.Picture = await ReadFile(c);
                return Results.Json(new { pictureUrl = Url + "/userprofile/" + u.Id + "/picture" });
            });
            app.MapGet("/userprofile/{userId:long}/picture", (HttpContext c, long userId) => {
                User u = State.FindUser(userId);
                if (u == null || u.Picture == null)
                    return Fail(c, 404, ErrorCodes.NotFound, "No picture for user " + userId);
                return Results.Bytes(u.Picture, "image/png");
            });

            app.MapPost("/game", (HttpContext c, JsonElement body) => CreateGame(c, body));
            app.MapPost("/game/screenshot/{userId:long}", async (HttpContext c, long userId) => {
                if (State.FindUser(userId) == null)
                    return NoUser(c, userId);
                return Results.Json(new { size = (await ReadFile(c)).Length });
            });
            MapGameAction("GET", "");
            foreach (string action in new[] { "/guess", "/invite", "/lifeline", "/round", "/tile/{tileRef}", "/answer", "/hint", "/close", "/giveup" })
            {
                MapGameAction("POST", action);
            }
            MapGameAction("PUT", "/guess");
            MapGameAction("DELETE", "/guess");
        }

        /// <summary>
        /// A game call of one of the game's players: accepting the invite ends the waiting, closing
        /// or giving up closes the game; each answers the game.
        /// </summary>
        private void MapGameAction(string method, string action)
        {
            app.MapMethods("/game/{gameId:long}/{userId:long}" + action, new[] { method }, (HttpContext c, long gameId, long userId) => {
                Game game = State.Games.Find(g => g.Id == gameId && !g.Closed && (g.UserId == userId || g.OpponentId == userId));
                if (game == null)
                    return Fail(c, 404, ErrorCodes.NotFound, "No open game " + gameId + " for user " + userId);
                if (action == "/invite")
                    game.Waiting = false;
                if (action == "/close" || action == "/giveup")
                    game.Closed = true;
                return Results.Json(GameAnswer(game));
            });
        }
    }
}
