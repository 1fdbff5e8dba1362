// The start (example host): what the game's scenes and a few prefabs would hold, built by name.
// Only root objects, names, tags and the project components that no code adds; everything else is
// a blank placeholder of the engine stand-in.
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    /// <summary>Keeps its object across scene loads, as the persistent parents of the real scenes do.</summary>
    public class Persistent : MonoBehaviour
    {
        void Awake() { DontDestroyOnLoad(gameObject); }
    }

    public static class Scenes
    {
        public const string First = "Start";

        public static void Build(string name)
        {
            switch (name)
            {
                case First: BuildFirst(); break;
                case "Login": break;
                case "MySelfHome": BuildShop(true); break;
                case "FriendHome": BuildShop(false); break;
                case "Current": New("Current").AddComponent<MyChangScene>(); break;
                default: Debug.LogWarning("host: no scene named " + name); break;
            }
        }

        /// <summary>The prefabs whose own components or tags no code adds.</summary>
        public static void Prefab(string path, GameObject prefab)
        {
            switch (System.IO.Path.GetFileName(path))
            {
                case "Login":
                    prefab.tag = "highest";
                    prefab.AddComponent<Persistent>();
                    prefab.transform.Find("LoginGame").gameObject.AddComponent<LoginGame>();
                    break;
                case "GameStartLogo":
                    prefab.AddComponent<GameStartLogo>();
                    break;
            }
        }

        static void BuildFirst()
        {
            GameObject cam = New("Main Camera", "MainCamera");
            cam.AddComponent<Camera>().orthographic = true;
            GameObject canvas = New("Canvas");
            canvas.AddComponent<Canvas>();
            GameObject main = Child(canvas, "MainCanvas");
            main.AddComponent<CanvasScaler>();
            Child(main, "Panel");
            Child(main, "Prompt");
            Child(Child(main, "highest"), "Background");
            Child(canvas, "TipCanvas").AddComponent<CanvasScaler>();
            Child(canvas, "BigMapCanvas");
            New("BeginnerCont", "BeginnerCont");
            canvas.AddComponent<Persistent>();
            GameObject.Find("BeginnerCont").AddComponent<Persistent>();

            New("Shapes").AddComponent<PathologicalGames.SpawnPool>();
            GameObject.Find("Shapes").AddComponent<Persistent>();
            GameObject loading = New("Loading", "Loading");
            Child(Child(loading, "Canva"), "Panel");
            loading.AddComponent<GameSwitch>();
            loading.AddComponent<AudioSource>();
            loading.AddComponent<MusicController>();
            loading.AddComponent<MyPoolManager>();
            loading.AddComponent<ShowModule>();
            loading.AddComponent<GameMain>();
            New("GameStart", "GameController").AddComponent<GameStart>();
            loading.AddComponent<LoadGame>();
        }

        static void BuildShop(bool own)
        {
            GameObject cameraPoint = New("CameraPoint", "CameraPoint");
            GameObject camera = Child(cameraPoint, "Camera");
            camera.tag = "MainCamera";
            camera.AddComponent<Camera>().orthographic = true;
            Child(New("prompt", "prompt"), "Prompt");
            foreach (string tag in new[] { "BigmapPoint", "NpcPoint", "TaskNpcPoint", "sceneProductionBuild", "sceneShopDecoration",
                "InputBuilding", "SceneBuild", "SceneGoods", "WallPaper", "Floor", "sellMaterialShelf", "sellBioShelf" })
                New(tag, tag);
            New("WallDecoration", "WallDecoration");
            New("Ornament", "Ornament");
            New("Tree");
            Child(GameObject.FindWithTag("SceneBuild"), "Npc_Game");
            GameObject scene = New(own ? "MySelfHome" : "FriendHome");
            scene.AddComponent<Animator>();
            scene.AddComponent<SceneAnimationController>();
            if (own) scene.AddComponent<MySelfHomeInit>();
            else scene.AddComponent<MyFriendInit>();
        }

        static GameObject New(string name, string tag = null)
        {
            GameObject go = new GameObject(name);
            if (tag != null) go.tag = tag;
            return go;
        }

        static GameObject Child(GameObject parent, string name)
        {
            GameObject go = new GameObject(name);
            go.transform.SetParent(parent.transform, false);
            return go;
        }
    }
}
