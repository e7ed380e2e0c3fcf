using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Threading;
using Scene;
using UnityEngine;
using Wellelor.Pelleria.Unity.Controller;

namespace Host
{
    /// <summary>
    /// The Unity player's part: loads the scene, starts its MonoBehaviours, then runs frames,
    /// feeding each "tap X Y" line of standard input to Input as one release. At the end of input
    /// it runs three more seconds of frames, so a message on screen has time to go, and stops.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            AppController app = SceneObjects.Load(new SceneViewFactory(), new SceneFacebook(), new SceneAnalytics());
            GameObject sos = GameObject.Find("SOS");
            app.Start();
            sos.SendMessage("Start");

            Queue<string> lines = new Queue<string>();
            bool inputEnded = false;
            Thread reader = new Thread(() => {
                string line;
                while ((line = Console.ReadLine()) != null)
                {
                    lock (lines) lines.Enqueue(line);
                }
                inputEnded = true;
            });
            reader.IsBackground = true;
            reader.Start();

            Stopwatch sinceEnd = null;
            string shown = null;
            while (sinceEnd == null || sinceEnd.ElapsedMilliseconds < 3000)
            {
                string line = null;
                lock (lines) if (lines.Count > 0) line = lines.Dequeue();
                if (line != null)
                {
                    string[] parts = line.Split(' ');
                    if (parts.Length == 3 && parts[0] == "tap")
                        Input.SetMouseUp(new Vector3(float.Parse(parts[1], CultureInfo.InvariantCulture), float.Parse(parts[2], CultureInfo.InvariantCulture), 0));
                }
                else if (inputEnded && sinceEnd == null)
                {
                    sinceEnd = Stopwatch.StartNew();
                }

                app.Update();
                sos.SendMessage("Update");
                MonoBehaviour.StepCoroutines();
                GUI.Labels.Clear();
                sos.SendMessage("OnGUI");
                string label = GUI.Labels.Count > 0 ? GUI.Labels[0] : null;
                if (label != shown)
                {
                    Console.WriteLine("Screen: " + (label ?? "(no message)"));
                    shown = label;
                }
                Input.EndFrame();
                Thread.Sleep(16);
            }
        }
    }
}
