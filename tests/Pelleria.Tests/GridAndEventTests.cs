/*
 * Covers GridModel, fed with GridDTO snapshots built by Grid and Bonus, and the model event
 * receiver that polls the test server for the signed-in user's events. Grid fixes every snapshot
 * at two rows by three columns, so the six-character boxes string is read row by row. The event
 * tests subscribe through GameStartedEvents and create games through Challenge. They then pump the
 * program with RunUntil and check what arrived, what is still queued in the server's Events map,
 * and whether the receiver reports Running.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using GameServer;
using UnityEngine;
using Wellelor.Pelleria.Model;
using Wellelor.Pelleria.Model.Game;
using Wellelor.Pelleria.Protocol.Api.Game;
using Xunit;

namespace Pelleria.Tests
{
    public class GridAndEventTests
    {
        /// <summary>
        /// In boxes, a space marks an uncovered tile, while X and Y both mark covered tiles, as the
        /// IsBlocked checks show.
        /// </summary>
        private static GridDTO Grid(string boxes, params BonusDTO[] bonuses)
        {
            GridDTO grid = new GridDTO();
            grid.Boxes = boxes;
            grid.RowCount = 2;
            grid.ColumnCount = 3;
            grid.ImageUrl = "https://images.example/grid.png";
            grid.Bonuses = new List<BonusDTO>(bonuses);
            return grid;
        }

        private static BonusDTO Bonus(int row, int column, int type, string parameter)
        {
            BonusDTO bonus = new BonusDTO();
            bonus.RowIndex = row;
            bonus.ColumnIndex = column;
            bonus.Type = type;
            bonus.ParameterValue = parameter;
            return bonus;
        }

        [Fact]
        public void GridRevealsEachNewlyUncoveredTileOnceAndReportsBonusChanges()
        {
            // Only tile (0,2) starts uncovered, because the space in "XX XXX" sits at index 2,
            // which is row 0, column 2.
            GridModel grid = new GridModel(Grid("XX XXX", Bonus(0, 0, 1, "5")), new GameId(7));
            List<string> mine = new List<string>();
            List<string> opponents = new List<string>();
            List<BonusesModel> bonuses = new List<BonusesModel>();
            grid.MeTileRevealed += tile => mine.Add(tile.RowIndex + "," + tile.ColumnIndex);
            grid.OpponentTileRevealed += (opponent, tile) => opponents.Add(tile.RowIndex + "," + tile.ColumnIndex);
            grid.BonusesChanged += bonuses.Add;

            Assert.True(grid.IsBlocked(new TileReferenceModel(0, 1)));
            Assert.False(grid.IsBlocked(new TileReferenceModel(0, 2)));
            Assert.Equal(new Uri("https://images.example/grid.png"), grid.ImageUrl);

            // The opponent's reveal is reported directly, before any snapshot says that tile is
            // open.
            grid.OnOpponentTileRevealed(null, new TileReferenceModel(1, 0));
            // A covered tile whose marker changes stays covered.
            grid.Update(Grid("X   XY", Bonus(0, 0, 1, "5")), false);
            // In "X   XY", indexes 1 to 3 are spaces. Tile (0,2) was already open and (1,0) was
            // already revealed by the opponent, so only (0,1) counts as the user's own reveal. The
            // bonus list is unchanged, so no change is raised.
            Assert.Equal(new[] { "1,0" }, opponents);
            Assert.Equal(new[] { "0,1" }, mine);
            Assert.Empty(bonuses);
            Assert.False(grid.IsBlocked(new TileReferenceModel(1, 0)));
            Assert.True(grid.IsBlocked(new TileReferenceModel(1, 2)));

            // Every tile is now uncovered, but with true as the second argument no MeTileRevealed
            // fires. The changed bonus list still raises exactly one change, carrying type 2.
            grid.Update(Grid("      ", Bonus(1, 2, 2, null)), true);
            Assert.Equal(new[] { "0,1" }, mine);
            Assert.Equal(2, Assert.Single(bonuses).Bonuses[0].Type);
        }

        [Fact]
        public void BonusesCompareByCellTypeAndParameterInAnyOrder()
        {
            GridModel grid = new GridModel(Grid("XXXXXX", Bonus(0, 0, 1, "5"), Bonus(1, 2, 2, null)), new GameId(7));
            int changes = 0;
            grid.BonusesChanged += bonuses => changes++;

            // The same two bonuses in reverse order count as unchanged. Changing only the
            // parameter from 5 to 6 counts as one change.
            grid.Update(Grid("XXXXXX", Bonus(1, 2, 2, null), Bonus(0, 0, 1, "5")), false);
            Assert.Equal(0, changes);
            grid.Update(Grid("XXXXXX", Bonus(1, 2, 2, null), Bonus(0, 0, 1, "6")), false);
            Assert.Equal(1, changes);
        }

        [Fact]
        public void ATileOutsideTheGridThrows()
        {
            // Column 3 and row 2 are each one past the 2 by 3 bounds, and a negative row is
            // rejected too. Each case throws exactly the base Exception type.
            GridModel grid = new GridModel(Grid("XXXXXX"), new GameId(7));
            Assert.Throws<Exception>(() => grid.IsBlocked(new TileReferenceModel(0, 3)));
            Assert.Throws<Exception>(() => grid.IsBlocked(new TileReferenceModel(2, 0)));
            Assert.Throws<Exception>(() => grid.OnMeTileRevealed(new TileReferenceModel(-1, 0)));
        }

        /// <summary>
        /// Binds to the receiver the context holds at call time, so after a new sign-in or
        /// PlayerCreated it has to be called again. The returned list fills only while the program
        /// is pumped.
        /// </summary>
        private static List<Dictionary<object, object>> GameStartedEvents(TestProgram program)
        {
            List<Dictionary<object, object>> received = new List<Dictionary<object, object>>();
            ((IModelEventReceiver)program.Context.EventReceiver).EventReceived += (type, parameters) => {
                if (type == (int)GameEventType.GameStarted)
                    received.Add(parameters);
            };
            return received;
        }

        /// <summary>
        /// Creates the game through the client's game service and pumps until the callback has
        /// stored the new id. A returned id of 0 would keep RunUntil waiting.
        /// </summary>
        private static long Challenge(TestProgram program, User challenger, User challenged)
        {
            long gameId = 0;
            program.Context.GameService.Create(new CreateGameRequestDTO(challenger.Id, challenged.Id))
                .Callback(response => gameId = response.DTO.GameId);
            program.RunUntil(() => gameId != 0);
            return gameId;
        }

        [Fact]
        public void TheSignedInUsersReceiverPollsAndRaisesGameStartedWhenChallenged()
        {
            using (TestProgram program = new TestProgram())
            {
                // The clock starts before sign-in, and the assertion below requires at least 2000
                // ms before the event is seen.
                Stopwatch clock = Stopwatch.StartNew();
                User me = program.SignIn("ev_challenged");
                User rival = TestProgram.Server.State.AddUser("ev_challenger", "ev_challenger@mail.example", "secret");
                List<Dictionary<object, object>> received = GameStartedEvents(program);

                long gameId = Challenge(program, rival, me);
                program.RunUntil(() => received.Count > 0);

                Assert.True(clock.ElapsedMilliseconds >= 2000);
                // The parameter map holds its values as object, so they are compared after
                // Convert.ToInt64.
                Assert.Equal(gameId, Convert.ToInt64(received[0]["gameId"]));
                Assert.Equal(rival.Id, Convert.ToInt64(received[0]["userId"]));
            }
        }

        [Fact]
        public void AfterStopTheReceiverPollsNoMore()
        {
            using (TestProgram program = new TestProgram())
            {
                User me = program.SignIn("ev_stopped");
                User rival = TestProgram.Server.State.AddUser("ev_stopper", "ev_stopper@mail.example", "secret");
                List<Dictionary<object, object>> received = GameStartedEvents(program);

                // The receiver is stopped before the challenge, so nothing arrives within 2.5
                // seconds and the event stays queued under the user's id on the server.
                program.Context.EventReceiver.Stop();
                Challenge(program, rival, me);
                Stopwatch clock = Stopwatch.StartNew();
                program.RunUntil(() => clock.ElapsedMilliseconds > 2500);

                Assert.False(program.Context.EventReceiver.Running);
                Assert.Empty(received);
                Assert.True(TestProgram.Server.State.Events.ContainsKey(me.Id));

                // A restart while a pull is in flight leaves one polling loop, which a Stop ends.
                program.Context.EventReceiver.Start(new UserId(me.Id));
                // The entry leaving the server's Events map shows that the pull has taken the
                // queued event, before Stop and Start follow right after.
                program.RunUntil(() => !TestProgram.Server.State.Events.ContainsKey(me.Id));
                program.Context.EventReceiver.Stop();
                program.Context.EventReceiver.Start(new UserId(me.Id));
                program.RunUntil(() => received.Count > 0);
                // After this Stop, an event queued on the server must stay undelivered for 2.5
                // seconds. A second loop still running would add another entry to the received
                // list.
                program.Context.EventReceiver.Stop();
                TestProgram.Server.State.QueueEvent(me.Id, ServerState.GameStarted, new Dictionary<string, object>());
                clock.Restart();
                program.RunUntil(() => clock.ElapsedMilliseconds > 2500);
                Assert.Single(received);
            }
        }

        [Fact]
        public void ASecondStartThrowsAndPollingGoesOnForTheFirstUser()
        {
            using (TestProgram program = new TestProgram())
            {
                User me = program.SignIn("ev_started");
                User rival = TestProgram.Server.State.AddUser("ev_starter", "ev_starter@mail.example", "secret");
                List<Dictionary<object, object>> received = GameStartedEvents(program);

                // Starting while already running throws ApplicationException. The receiver keeps
                // polling for the first user, who still gets the challenge.
                Assert.Throws<ApplicationException>(() => program.Context.EventReceiver.Start(new UserId(rival.Id)));
                Challenge(program, rival, me);
                program.RunUntil(() => received.Count > 0);

                Assert.True(program.Context.EventReceiver.Running);
            }
        }

        [Fact]
        public void ASecondSignInOrAResetStopsTheReceiverAndTheNextSignInPollsTheNewServer()
        {
            // A second server on a free port. The finally block stops it even when an assertion
            // fails.
            Server other = Server.Start(0);
            try
            {
                using (TestProgram program = new TestProgram())
                {
                    program.SignIn("ev_first");
                    // Each sign-in puts a new receiver in the context, so the old instance is kept
                    // in order to check that it stopped.
                    ModelEventReceiver first = program.Context.EventReceiver;
                    User second = program.SignIn("ev_second");
                    Assert.False(first.Running);
                    ModelEventReceiver onOldServer = program.Context.EventReceiver;

                    // The override makes Reset point the context at the second server, which is
                    // where the next receiver polls.
                    PlayerPrefs.SetString("serverUrlOverride", other.Url);
                    program.Context.Reset(null);
                    Assert.False(onOldServer.Running);
                    Assert.Null(program.Context.UserProfile);
                    // This event is queued for the earlier user on the first server after Reset.
                    // It must still be there at the end, which shows that nothing polls that
                    // server any more.
                    TestProgram.Server.State.QueueEvent(second.Id, ServerState.GameStarted, new Dictionary<string, object>());

                    User onNewServer = other.State.AddUser("ev_new", "ev_new@mail.example", "secret");
                    // PlayerCreated signs in with a user id and a session string, and a receiver
                    // then polls the new server. GameStartedEvents is therefore attached only
                    // after this call.
                    program.Context.PlayerCreated(onNewServer.Id, "session-" + onNewServer.Id);
                    List<Dictionary<object, object>> received = GameStartedEvents(program);
                    other.State.QueueEvent(onNewServer.Id, ServerState.GameStarted, new Dictionary<string, object> { { "gameId", 9 } });
                    program.RunUntil(() => received.Count > 0);
                    Assert.Equal(9L, Convert.ToInt64(received[0]["gameId"]));
                    Assert.True(TestProgram.Server.State.Events.ContainsKey(second.Id));

                    // An https server takes the session cookie too.
                    PlayerPrefs.SetString("serverUrlOverride", "https://pelleria.example");
                    // Here the check is only that Reset and PlayerCreated complete without
                    // throwing for an https address.
                    program.Context.Reset(null);
                    program.Context.PlayerCreated(onNewServer.Id, "session-" + onNewServer.Id);
                }
            }
            finally
            {
                other.Stop();
            }
        }
    }
}
