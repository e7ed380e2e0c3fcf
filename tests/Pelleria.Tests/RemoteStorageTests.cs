/*
 * Tests the context's RemoteStorage against the shared test server. Picture registers a user
 * picture on the server and returns its URL, RemoteStorage.Load gets each URL, and RunUntil runs
 * frames until the callbacks have recorded enough answers. The first test checks that queued loads
 * finish in order. The second checks that a repeated URL shares one fetch, and that a later
 * request fetches the URL again.
 */
using System;
using System.Collections.Generic;
using GameServer;
using Xunit;

namespace Pelleria.Tests
{
    public class RemoteStorageTests
    {
        /// <summary>
        /// Adds a user with the given picture to the one server that every test shares. Users stay
        /// after the test ends, so each call here uses a different name. Returns the URL of that
        /// user's picture.
        /// </summary>
        private static Uri Picture(string username, byte[] picture)
        {
            User user = TestProgram.Server.State.AddUser(username, username + "@mail.example", "secret");
            user.Picture = picture;
            return new Uri(TestProgram.Server.Url + "/userprofile/" + user.Id + "/picture");
        }

        [Fact]
        public void UrlsAskedForAtOnceAreFetchedOneAfterAnotherInOrder()
        {
            using (TestProgram program = new TestProgram())
            {
                Uri[] urls = { Picture("rs_first", new byte[] { 1 }), Picture("rs_second", new byte[] { 2, 2 }), Picture("rs_third", new byte[] { 3, 3, 3 }) };
                List<string> answers = new List<string>();
                for (int i = 0; i < urls.Length; i++)
                {
                    // The loop variable i is shared by every iteration, so each callback needs its
                    // own copy to report its own position.
                    int index = i;
                    program.Context.RemoteStorage.Load(urls[i], bytes => {
                        // Looks at the log when this answer arrives. If the next URL's fetch is
                        // already logged, a suffix is added and the assertion below fails. The
                        // last URL has no next one, so the check is skipped for it.
                        bool nextStarted = index + 1 < urls.Length && program.Log.ToString().Contains("Fetching from storage " + urls[index + 1]);
                        answers.Add(index + ":" + string.Join(",", bytes) + (nextStarted ? " while the next was fetched" : ""));
                    });
                }
                program.RunUntil(() => answers.Count == 3);

                Assert.Equal(new[] { "0:1", "1:2,2", "2:3,3,3" }, answers);
                // Shows that fetches are logged in this form, so the missing suffixes above are
                // not just missing log lines.
                Assert.Contains("Fetching from storage " + urls[2], program.Log.ToString());
            }
        }

        [Fact]
        public void TheSameUrlAskedForTwiceIsFetchedOnceForBothAndAnewLater()
        {
            using (TestProgram program = new TestProgram())
            {
                Uri url = Picture("rs_twice", new byte[] { 4 });
                List<byte[]> answers = new List<byte[]>();
                // Both loads are queued before any frame runs, so the second one asks while the
                // first is still pending.
                program.Context.RemoteStorage.Load(url, answers.Add);
                program.Context.RemoteStorage.Load(url, answers.Add);
                program.RunUntil(() => answers.Count == 2);

                Assert.Equal(new byte[] { 4 }, answers[0]);
                // The same array instance reaches both callbacks, so the two requests were served
                // by a single fetch.
                Assert.Same(answers[0], answers[1]);

                // Changes the picture on the server. The next load must bring the new bytes, which
                // shows the earlier result is not reused after it was delivered.
                TestProgram.Server.State.FindByUsername("rs_twice").Picture = new byte[] { 5 };
                program.Context.RemoteStorage.Load(url, answers.Add);
                program.RunUntil(() => answers.Count == 3);
                Assert.Equal(new byte[] { 5 }, answers[2]);
            }
        }
    }
}
