// Stand-in for the Unity scene: the objects it holds, with blank clips and an empty GameList prefab.
using System.Collections.Generic;
using SOS;
using UnityEngine;
using Wellelor.Pelleria.Unity.Controller;
using Wellelor.Pelleria.Unity.Prefab;
using Wellelor.Play.Audio.Basic.Wave.Unity.Component;

namespace Scene
{
    public static class SceneObjects
    {
        /// <summary>
        /// Loads the scene anew and hands the scene's renderer, Facebook and analytics to the
        /// AppController, which is not started yet.
        /// </summary>
        public static AppController Load(SceneViewFactory views, SceneFacebook facebook, SceneAnalytics analytics)
        {
            GameObject.ClearScene();
            AppController app = new GameObject("AppController").AddComponent<AppController>();
            app.viewFactory = views;
            app.facebook = facebook;
            app.analytics = analytics;
            new GameObject("SOS").AddComponent<SOSDetector>().appController = app;
            new GameObject("PrefabContainer").AddComponent<PrefabContainer>().GameList = new GameObject("GameList");
            new GameObject("AudioEmitter.Buttons").AddComponent<AudioSource>();
            new GameObject("AudioEmitter.Dialog").AddComponent<AudioSource>();
            Waves("AudioWave.ButtonUpClicks", 0.5f, "click1", "click2", "click3");
            Waves("AudioWave.SwooshIn", 0.8f, "swooshIn");
            Waves("AudioWave.SwooshOut", 0.8f, "swooshOut");
            return app;
        }

        private static void Waves(string name, float volume, params string[] clipNames)
        {
            UnityAudioWavesComponent waves = new GameObject(name).AddComponent<UnityAudioWavesComponent>();
            waves.volume = volume;
            waves.clips = new List<AudioClip>();
            foreach (string clipName in clipNames)
            {
                waves.clips.Add(new AudioClip { name = clipName });
            }
        }
    }
}
