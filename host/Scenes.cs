// The scenes the game loads, built as the engine would load them: each object with the game's
// components and the serialized fields their jobs read. Objects the scripts only look up by
// Transform.Find come from the engine's blank placeholders.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        public static readonly string[] Names = { "menu", "map", "map2", "mapReward", "game" };

        /// <summary>Registers the scenes and prefabs and loads the first scene.</summary>
        public static void Start(string first = "menu")
        {
            SceneManager.BuildScenes.Clear();
            SceneManager.BuildScenes.AddRange(Names);
            SceneManager.sceneLoaded += (scene, mode) => Build(scene.name);
            Prefabs();
            SceneManager.LoadScene(first);
        }

        /// <summary>The player leaves the app: the scripts hear OnApplicationQuit and the saved data is written.</summary>
        public static void Quit()
        {
            if (!Engine.QuitRequested) Application.Quit();
        }

        static void Build(string scene)
        {
            using (Engine.Load())
            {
                switch (scene)
                {
                    case "menu": Menu(); break;
                }
            }
        }

        // ---- building helpers ----

        /// <summary>The object at this path (a/b/c), made active where it doesn't exist yet.</summary>
        public static GameObject Obj(string path, bool active = true)
        {
            GameObject go = null;
            foreach (string part in path.Split('/'))
            {
                GameObject next = null;
                if (go == null)
                {
                    foreach (GameObject root in Engine.Roots())
                        if (root.name == part) next = root;
                }
                else
                    foreach (Transform child in go.transform)
                        if (child.name == part) next = child.gameObject;
                if (next == null)
                {
                    next = new GameObject(part);
                    if (go != null) next.transform.SetParent(go.transform, false);
                }
                go = next;
            }
            go.SetActive(active);
            return go;
        }

        public static T Add<T>(string path, bool active = true) where T : Component
        {
            return Obj(path, active).AddComponent<T>();
        }

        static T[] Array<T>(params T[] items) => items;

        // ---- prefabs ----
        static void Prefabs()
        {
        }

        // ---- menu ----
        static void Menu()
        {
            Camera();
            Obj("Canvas");
            Add<StartUp>("StartUp");
            Add<AudioSource>("SoundBase");
            Add<SoundBase>("SoundBase");
            var logo = Add<Logo>("Canvas/Logo");
            logo.LogoOrg = Obj("Canvas/Logo/LogoOrg");
            logo.LogoJap = Obj("Canvas/Logo/LogoJap", false);
            var language = Add<Language>("Canvas/Intro");
            language.IntroImage_English = Obj("Canvas/Intro/IntroImage_English");
            language.IntroImage_Turkish = Obj("Canvas/Intro/IntroImage_Turkish", false);
            language.IntroImage_Chinese = Obj("Canvas/Intro/IntroImage_Chinese", false);
            Add<LoadingScreen>("Canvas/LoadingPanel");
        }

        static Camera Camera()
        {
            GameObject go = Obj("Main Camera");
            go.tag = "MainCamera";
            Camera cam = go.AddComponent<Camera>();
            cam.orthographicSize = 6.4f;
            return cam;
        }
    }
}
