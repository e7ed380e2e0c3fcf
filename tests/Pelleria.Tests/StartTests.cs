/*
 * Tests program start and the hidden server switch. Start builds the context from the shipped
 * brand parameter file and the PlayerPrefs server override, then logs the server check. The hidden
 * switch is driven by taps on the SOS object: it fetches a list of URLs from the server's sos
 * endpoint, shows a label, then stores the chosen URL and resets the context. Other tests cover
 * the prefab instantiator and the errors that malformed brand parameter lines raise when
 * BrandParameters is constructed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Wellelor.Pelleria.Asset;
using Wellelor.Pelleria.Parameters;
using Wellelor.Pelleria.UI;
using Xunit;

namespace Pelleria.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartBuildsTheContextFromTheShippedFilesAndChecksTheServer()
        {
            using (TestProgram program = new TestProgram())
            {
                // The server check completes over several frames, so the test waits for its log
                // line.
                program.RunUntil(() => program.Log.ToString().Contains("Server state: running"));
                string log = program.Log.ToString();
                Assert.Contains("Brand parameters loaded: server http://127.0.0.1:5080, webpage https://pelleria.example/", log);
                Assert.Contains("Server URL: " + TestProgram.Server.Url, log);
                Assert.Equal(TestProgram.Server.Url, program.Context.ServerUrl);
                Assert.Equal(new Uri("http://127.0.0.1:5080/chat"), program.Context.BrandParameters.ChatServerUrl);
                Assert.True(program.Context.BrandParameters.UseGradients);
                Assert.Equal(80, program.Context.BrandParameters.GameListBackgroundAlphaPercent);
            }
        }

        [Fact]
        public void TheHiddenSwitchStoresTheFetchedUrlAndResetsTheContext()
        {
            using (TestProgram program = new TestProgram())
            {
                PlayerPrefs.DeleteKey("serverUrlOverride");
                // With the override removed, a reset falls back to the brand parameter server.
                program.Context.Reset(null);
                Assert.Equal("http://127.0.0.1:5080", program.Context.ServerUrl);
                string slashed = TestProgram.Server.Url + "/";
                // The trailing slash makes the switched URL distinct from the one used so far.
                TestProgram.Server.State.SosUrls = new List<string> { slashed };

                // These taps come before the pattern and do not stop it from being recognised
                // later.
                program.Tap(100, 1900);
                program.Tap(100, 100);
                TapPattern(program, "LLLRRRLL");
                // An extra frame lets a label appear if eight pattern taps were enough. None does,
                // so the ninth "L" is needed.
                program.Frame();
                Assert.Empty(GUI.Labels);
                TapPattern(program, "L");
                string message = "Changing environment to: " + slashed;
                program.RunUntil(() => GUI.Labels.Count == 1 && GUI.Labels[0].Contains(message));
                // The URL does not change while the message is showing. It changes only after the
                // label goes away.
                Assert.Equal("http://127.0.0.1:5080", program.Context.ServerUrl);
                // Later checks only the log written after this point, so the earlier "Server
                // state: running" line cannot satisfy the wait.
                int shown = program.Log.ToString().Length;

                program.RunUntil(() => GUI.Labels.Count == 0);
                Assert.Equal(slashed, program.Context.ServerUrl);
                program.RunUntil(() => program.Log.ToString().Substring(shown).Contains("Server state: running"));
                // The override is written to playerprefs.json under the persistent data path.
                string saved = File.ReadAllText(Path.Combine(Application.persistentDataPath, "playerprefs.json"));
                Assert.Contains(slashed, saved);

                // Starting the controller again keeps the stored URL.
                program.Controller.Start();
                Assert.Equal(slashed, program.Context.ServerUrl);

                // A list of two used once, then a list of one.
                Switch(program, TestProgram.Server.Url, TestProgram.Server.Url, "http://127.0.0.1:1");
                Switch(program, slashed, slashed);
                Assert.Equal(slashed, program.Context.ServerUrl);
            }
        }

        /// <summary>
        /// Sets the list the server returns, taps the full nine-tap pattern, waits for the label
        /// naming the expected URL, then waits until the label goes away.
        /// </summary>
        private static void Switch(TestProgram program, string expected, params string[] urls)
        {
            TestProgram.Server.State.SosUrls = new List<string>(urls);
            TapPattern(program, "LLLRRRLLL");
            program.RunUntil(() => GUI.Labels.Count == 1 && GUI.Labels[0].Contains("Changing environment to: " + expected));
            program.RunUntil(() => GUI.Labels.Count == 0);
        }

        [Fact]
        public void TheHiddenSwitchShowsTheErrorWhenTheListCannotBeFetched()
        {
            using (TestProgram program = new TestProgram())
            {
                // Rewrites the environments host to a local port, so fetching the list fails. The
                // label must still name the original environments URL.
                Environment.SetEnvironmentVariable("UNITY_WWW_REWRITE", "https://environments.example/=http://127.0.0.1:1/");
                TapPattern(program, "LLLRRRLLL");
                program.RunUntil(() => GUI.Labels.Count == 1);
                Assert.Contains("Error: ", GUI.Labels[0]);
                Assert.Contains(" for https://environments.example/sos/", GUI.Labels[0]);
            }
        }

        /// <summary>
        /// "L" taps at x 100; any other character taps at x 1000. Every tap is at y 1800.
        /// </summary>
        private static void TapPattern(TestProgram program, string pattern)
        {
            foreach (char side in pattern)
                program.Tap(side == 'L' ? 100 : 1000, 1800);
        }

        [Fact]
        public void ThePrefabInstantiatorCopiesTheGameListPrefabIntoTheScene()
        {
            using (TestProgram program = new TestProgram())
            {
                Assert.Null(GameObject.Find("GameList(Clone)"));
                // Unity names a cloned object after its prefab with "(Clone)" appended.
                program.Context.PrefabInstantiator.CreatePrefab("GameList");
                Assert.NotNull(GameObject.Find("GameList(Clone)"));
            }
        }

        [Theory]
        [InlineData("GameListButtonsAlpha: 100", "GameListButtonsAlpha: 1.5", "1.5 could not be parsed to an int")]
        [InlineData("UseGradients: true", "UseGradients: yes", "yes could not be parsed to a bool")]
        [InlineData("ChatServerUrl: http://127.0.0.1:5080/chat", "ChatServerUrl: not a url", "Invalid URI")]
        public void AMalformedBrandParameterFailsAtConstruction(string good, string bad, string message)
        {
            string shipped = new UnityAssetManager().GetBrandParameterFile("params");
            // Proves the line exists, so Replace really changes the text and the exception comes
            // from the bad value.
            Assert.Contains(good, shipped);
            Exception e = Assert.ThrowsAny<Exception>(() => new BrandParameters(new ParamsFile(shipped.Replace(good, bad))));
            Assert.Contains(message, e.Message);
        }

        /// <summary>
        /// An asset manager that answers only the brand parameter file, with the given text. Other
        /// files and textures are null and the aspect ratio is NORMAL.
        /// </summary>
        private class ParamsFile : IAssetManager
        {
            private readonly string text;

            public ParamsFile(string text)
            {
                this.text = text;
            }

            public string GetFile(string name) { return null; }
            public string GetBrandParameterFile(string name) { return text; }
            public ITexture GetTexture(string name) { return null; }
            public AspectRatio AspectRatio { get { return AspectRatio.NORMAL; } }
        }
    }
}
