/*
 * Drives the find-opponent view model against the in-process test server, signing users in through
 * TestProgram and pumping its loop with RunUntil until an event handler has stored a result.
 * CreateVM builds the view model from the shared context, and AddOpenGames pushes games straight
 * into the server state so the open-game limits can be reached without playing. The first test
 * covers search, a challenge and three refusals; the second covers the email and SMS invite links
 * and the Facebook connect-then-invite flow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GameServer;
using UnityEngine;
using Wellelor.Pelleria.Model.Game;
using Wellelor.Pelleria.Unity.Controller;
using Wellelor.Pelleria.ViewModel.Game;
using Xunit;

namespace Pelleria.Tests
{
    public class FindOpponentTests
    {
        /// <summary>
        /// Reads each service from the context when called, so callers build the view model only
        /// after SignIn has filled the context in.
        /// </summary>
        private static FindOpponentVM CreateVM(PelleriaContext context)
        {
            return new FindOpponentVM(context.FindOpponent, context.Texts, context.UserProfile, context.BrandParameters, context.Facebook, false);
        }

        /// <summary>
        /// Adds count games from userId against opponentId directly to the server's game list,
        /// without going through the game service. Each id is one past the list's current count, so
        /// with an empty list and count 3 the ids are 1, 2 and 3.
        /// </summary>
        private static void AddOpenGames(long userId, long opponentId, int count)
        {
            for (int i = 0; i < count; i++)
            {
                Game game = new Game();
                game.Id = TestProgram.Server.State.Games.Count + 1;
                game.UserId = userId;
                game.OpponentId = opponentId;
                TestProgram.Server.State.Games.Add(game);
            }
        }

        [Fact]
        public void FindOpponentSearchesChallengesTheSelectedUserAndShowsEachRefusal()
        {
            using (TestProgram program = new TestProgram())
            {
                User erik = program.SignIn("fo_erik");
                ServerState state = TestProgram.Server.State;
                User fredrik = state.AddUser("fo_fredrik", "fo_fredrik@mail.example", "secret");
                User fredrika = state.AddUser("fo_fredrika", "fo_fredrika@mail.example", "secret");
                User gustav = state.AddUser("fo_gustav", "fo_gustav@mail.example", "secret");
                FindOpponentVM vm = CreateVM(program.Context);
                List<FoundOpponentModel> found = null;
                List<string> seen = new List<string>();
                vm.SearchResultUpdated += list => found = list;
                vm.OnBack += () => seen.Add("back");
                vm.AlreadyWaitingForGameError += text => seen.Add(text.Value);
                vm.MaxGamesReachedForOpponent += text => seen.Add(text.Value);
                vm.MaxGamesReachedForYou += text => seen.Add(text.Value);
                bool alreadyWaiting = false;
                program.Context.FindOpponent.AlreadyWaitingForGameError += () => alreadyWaiting = true;

                // With no opponent selected, the challenge throws at once instead of reporting an
                // error through an event.
                Assert.Throws<ApplicationException>(() => vm.ClickChallenge());

                // The query is upper case and the names are lower case, so the assertion below
                // shows the search ignores case and returns both names sharing the prefix, in that
                // order.
                vm.EnterText("FO_FRED");
                program.RunUntil(() => found != null);
                Assert.Equal(new[] { "fo_fredrik", "fo_fredrika" }, found.Select(o => o.Username.Raw));
                // A successful challenge raises OnBack and no error text, and it leaves a waiting
                // game from the signed-in user to the chosen user on the server.
                vm.ClickedOpponent(found[0]);
                vm.ClickChallenge();
                program.RunUntil(() => seen.Count == 1);
                Assert.Equal("back", seen[0]);
                Assert.True(state.Games.Exists(g => g.UserId == erik.Id && g.OpponentId == fredrik.Id && g.Waiting));

                // The view model leaves this refusal unshown on purpose.
                vm.ClickChallenge();
                // The model-level AlreadyWaitingForGameError still fires, so the loop waits on
                // that flag and then checks that no text reached the seen list.
                program.RunUntil(() => alreadyWaiting);
                Assert.Single(seen);

                // Filling the second found user's games up to MaxOpenGames makes the next
                // challenge fail on the opponent's side.
                vm.ClickedOpponent(found[1]);
                AddOpenGames(fredrika.Id, gustav.Id, ServerState.MaxOpenGames);
                vm.ClickChallenge();
                program.RunUntil(() => seen.Count == 2);
                // Together with the waiting game from the first challenge, MaxOpenGames - 1 more
                // games bring the signed-in user to the limit. For example, with a limit of 5, one
                // waiting game plus four added games makes five.
                AddOpenGames(erik.Id, gustav.Id, ServerState.MaxOpenGames - 1);
                vm.ClickChallenge();
                program.RunUntil(() => seen.Count == 3);
                Assert.Equal(new[] { "Your opponent has too many games going.", "You have too many games going." }, seen.Skip(1));
            }
        }

        [Fact]
        public void FindOpponentInvitesByEmailSmsAndFacebookAfterConnectingIt()
        {
            using (TestProgram program = new TestProgram())
            {
                User hanna = program.SignIn("fo_hanna");
                PelleriaContext context = program.Context;
                FindOpponentVM vm = CreateVM(context);
                List<FoundOpponentModel> found = null;
                vm.SearchResultUpdated += list => found = list;

                vm.ClickInviteByEmail();
                vm.ClickInviteBySMS();
                string mailBody = "Hi! Let's play Pelleria. Get it at https://pelleria.example/ and challenge me, my user name is fo_hanna.";
                string smsBody = "Let's play Pelleria! Get it at https://pelleria.example/ and challenge me: fo_hanna";
                // Subject and bodies are escaped with Uri.EscapeDataString, and both bodies name
                // the signed-in user. Only the last two opened URLs are compared, so the check
                // holds however many URLs earlier tests opened.
                Assert.Equal(new[] {
                    "mailto:?subject=" + Uri.EscapeDataString("Play Pelleria with me") + "&body=" + Uri.EscapeDataString(mailBody),
                    "sms:?body=" + Uri.EscapeDataString(smsBody)
                }, Application.OpenedUrls.Skip(Application.OpenedUrls.Count - 2));

                // No Facebook login has been let through yet, so this invite sends nothing.
                vm.ClickInviteViaFacebook();
                Assert.Empty(program.Facebook.Sent);
                // Once the login is allowed, the invite connects the account and then sends it.
                // RunUntil also waits for a SearchResultUpdated call, which arrives after the
                // connection.
                program.Facebook.LetLoginThrough("fb_fo_hanna");
                vm.ClickInviteViaFacebook();
                program.RunUntil(() => program.Facebook.Sent.Count == 1 && found != null);
                Assert.Equal("invite: Come and play with me!", program.Facebook.Sent[0]);
                // The token handed to the login is stored on the user record on the server.
                Assert.Equal("fb_fo_hanna", hanna.FacebookToken);
                Assert.True(vm.IsFacebookConnected());

                // Once connected, the invite is sent straight away, without pumping the loop.
                vm.ClickInviteViaFacebook();
                Assert.Equal(2, program.Facebook.Sent.Count);

                // A second user who connects the same Facebook token gets the refusal event and
                // stays unconnected.
                program.SignIn("fo_ivar");
                bool refused = false;
                program.Context.UserProfile.FacebookAlreadyConnectedWithDifferentAccount += () => refused = true;
                program.Context.UserProfile.ConnectFacebook("fb_fo_hanna");
                program.RunUntil(() => refused);
                Assert.False(program.Context.UserProfile.IsFacebookConnected);
            }
        }
    }
}
