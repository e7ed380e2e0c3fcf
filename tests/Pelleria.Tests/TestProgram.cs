using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Scene;
using UnityEngine;
using Wellelor.Pelleria.Unity.Controller;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Pelleria.Tests
{
    /// <summary>
    /// Starts the program as the host does, against the server stand-in (one for the whole run),
    /// with the console captured in Log.
    /// </summary>
    public class TestProgram : IDisposable
    {
        public static readonly GameServer.Server Server = GameServer.Server.Start(0);

        public readonly StringWriter Log = new StringWriter();
        public readonly SceneViewFactory Views = new SceneViewFactory();
        public readonly SceneFacebook Facebook = new SceneFacebook();
        public readonly SceneAnalytics Analytics = new SceneAnalytics();
        public readonly AppController Controller;
        public readonly GameObject Sos;
        private readonly TextWriter console = Console.Out;

        public TestProgram()
        {
            string data = Path.Combine(Path.GetTempPath(), "pelleria-tests-" + Process.GetCurrentProcess().Id);
            Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", data);
            Environment.SetEnvironmentVariable("UNITY_WWW_REWRITE", "https://environments.example/=" + Server.Url + "/");
            Console.SetOut(TextWriter.Synchronized(Log));
            PlayerPrefs.DeleteAll();
            PlayerPrefs.SetString("serverUrlOverride", Server.Url);
            PlayerPrefs.Save();
            Controller = SceneObjects.Load(Views, Facebook, Analytics);
            Sos = GameObject.Find("SOS");
            Controller.Start();
            Sos.SendMessage("Start");
        }

        public PelleriaContext Context
        {
            get { return Controller.context; }
        }

        /// <summary>
        /// Runs frames, as the host does, until the condition holds; fails after five seconds.
        /// </summary>
        public void RunUntil(Func<bool> done)
        {
            Stopwatch clock = Stopwatch.StartNew();
            while (!done())
            {
                if (clock.ElapsedMilliseconds > 5000)
                    throw new TimeoutException("Condition not met; log:\n" + Log);
                Frame();
            }
        }

        /// <summary>
        /// One frame as the host runs it; a tap is one release of the mouse in this frame.
        /// </summary>
        public void Frame()
        {
            Controller.Update();
            Sos.SendMessage("Update");
            MonoBehaviour.StepCoroutines();
            GUI.Labels.Clear();
            Sos.SendMessage("OnGUI");
            Input.EndFrame();
            Thread.Sleep(5);
        }

        public void Tap(float x, float y)
        {
            Input.SetMouseUp(new Vector3(x, y, 0));
            Frame();
        }

        /// <summary>
        /// A user the server knows, signed in as the login screens would do it.
        /// </summary>
        public GameServer.User SignIn(string username)
        {
            GameServer.User user = Server.State.AddUser(username, username + "@mail.example", "secret");
            Context.PlayerCreated(user.Id, "session-" + user.Id);
            RunUntil(() => Context.UserProfile.Username != null);
            return user;
        }

        public void Dispose()
        {
            Console.SetOut(console);
        }
    }
}
