// The scenes the game loads, built as the engine would load them: each object with the game's
// components and the serialized fields their jobs read. Objects the scripts only look up by
// Transform.Find come from the engine's blank placeholders.
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Host
{
    public static partial class Scenes
    {
        /// <summary>
        /// Start registers these names as the build scenes in this order, but Build has a case only
        /// for menu, game, map and map2, so "mapReward" gets no Common() objects from Build and
        /// only what the part hooks add.
        /// </summary>
        public static readonly string[] Names = { "menu", "map", "map2", "mapReward", "game" };

        /// <summary>Registers the scenes and loads the first scene.</summary>
        public static void Start(string first = "menu")
        {
            // Clearing before AddRange keeps a second Start call from listing each scene twice.
            SceneManager.BuildScenes.Clear();
            SceneManager.BuildScenes.AddRange(Names);
            // The handler is attached before LoadScene so the first scene is built too; every
            // Start call attaches one more handler, and each one builds the loaded scene again.
            SceneManager.sceneLoaded += (scene, mode) => Build(scene.name);
            SceneManager.LoadScene(first);
        }

        /// <summary>The player leaves the app: the scripts hear OnApplicationQuit and the saved data is written.</summary>
        public static void Quit()
        {
            // Application.Quit is only called while Engine.QuitRequested is false, so further Quit
            // calls after a request do nothing.
            if (!Engine.QuitRequested) Application.Quit();
        }

        /// <summary>
        /// Runs from sceneLoaded with the scene's name. The scene's own builder runs before the
        /// part hooks, so a hook that calls Obj on a path the builder made gets the same object
        /// back rather than a new one.
        /// </summary>
        static void Build(string scene)
        {
            // What Engine.Load returns is disposed only after every part hook has run, and also if
            // one of them throws.
            using (Engine.Load())
            {
                // A name with no case here, such as "mapReward", skips straight to the part hooks.
                switch (scene)
                {
                    case "menu": Menu(); break;
                    case "game": Game(); break;
                    // The two map scenes differ only in their pin range: Level01 to Level60 here,
                    // and Level1000 to Level1005 for map2.
                    case "map": Map(1, 60); break;
                    case "map2": Map(1000, 1005); break;
                }
                // Each hook is a partial method; where no part implements one, C# removes the
                // call, so the order below only matters among the parts that exist.
                Tutorials(scene);
                Progress(scene);
                LivesAndBoosts(scene);
                ShopAndAds(scene);
                Social(scene);
                SettingsAndLanguage(scene);
                Debugging(scene);
            }
        }

        // What each part of the game adds to the scenes (Scenes.<part>.cs).
        static partial void Tutorials(string scene);
        static partial void Progress(string scene);
        static partial void LivesAndBoosts(string scene);
        static partial void ShopAndAds(string scene);
        static partial void Social(string scene);
        static partial void SettingsAndLanguage(string scene);
        static partial void Debugging(string scene);

        // ---- building helpers ----

        /// <summary>The object at this path (a/b/c), made active where it doesn't exist yet.</summary>
        public static GameObject Obj(string path, bool active = true)
        {
            // A null go means the next segment is searched among the scene roots rather than among
            // children.
            GameObject go = null;
            // For "Canvas/Logo/LogoOrg" the walk finds or makes the root Canvas, then Logo under
            // it, then LogoOrg under Logo.
            foreach (string part in path.Split('/'))
            {
                GameObject next = null;
                if (go == null)
                {
                    // The loop does not stop at the first match, so when several roots (or
                    // children below) share a name, the last one found is used.
                    foreach (GameObject root in Engine.Roots())
                        if (root.name == part) next = root;
                }
                else
                    foreach (Transform child in go.transform)
                        if (child.name == part) next = child.gameObject;
                if (next == null)
                {
                    // A created segment is parented with worldPositionStays false, so it keeps its
                    // local position under its parent; only the first segment stays a root.
                    next = new GameObject(part);
                    if (go != null) next.transform.SetParent(go.transform, false);
                }
                go = next;
            }
            // The active state is set on every call, whether the object was found or created, so
            // Obj(path, false) hides an object built active earlier. Intermediate objects are left
            // as they were.
            go.SetActive(active);
            return go;
        }

        public static T Add<T>(string path, bool active = true) where T : Component
        {
            // A new component is added on every call, even when the object already has one of that
            // type; Common uses this to put both AudioSource and SoundBase on "SoundBase".
            return Obj(path, active).AddComponent<T>();
        }

        /// <summary>Sets the component's serialized references that are still empty to blank
        /// children named after the field (engine components on active children, objects inactive),
        /// as a scene holds them; arrays get this many blank entries.</summary>
        public static T Wire<T>(T component, int arrays = 0) where T : Component
        {
            // GetFields on the runtime type with NonPublic returns the private fields declared on
            // that type itself, but not those declared on its base classes.
            foreach (var f in component.GetType().GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic))
            {
                // Only fields the engine would serialize are filled: public ones, or ones marked
                // [SerializeField].
                if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), false)) continue;
                Type t = f.FieldType.IsArray ? f.FieldType.GetElementType() : f.FieldType;
                // Element types from other assemblies, including the game's own component classes,
                // are skipped; only GameObject and Component types defined beside Engine are
                // filled.
                bool engine = t.Assembly == typeof(Engine).Assembly;
                if (!engine || !(t == typeof(GameObject) || typeof(Component).IsAssignableFrom(t))) continue;
                if (f.FieldType.IsArray)
                {
                    var array = (System.Array)f.GetValue(component);
                    // An array that already has entries is kept. With arrays 0 an empty array
                    // stays empty; with PreTutorial's 9, a field "x" gets children x0 to x8.
                    if (array.Length > 0 || arrays == 0) continue;
                    array = System.Array.CreateInstance(t, arrays);
                    for (int i = 0; i < arrays; i++) array.SetValue(Blank(component, f.Name + i, t), i);
                    f.SetValue(component, array);
                }
                else if ((f.GetValue(component) as UnityEngine.Object) == null)
                    f.SetValue(component, Blank(component, f.Name, t));
            }
            return component;
        }

        /// <summary>
        /// GameObject fields get the new child itself, left inactive; Transform fields get its
        /// transform; any other component type is fetched from the child with GetComponent.
        /// </summary>
        static object Blank(Component owner, string name, Type t)
        {
            GameObject go = new GameObject(name);
            go.transform.SetParent(owner.transform, false);
            if (t == typeof(GameObject)) { go.SetActive(false); return go; }
            return t == typeof(Transform) ? go.transform : (object)go.GetComponent(t);
        }

        // ---- what every scene holds ----
        static void Common()
        {
            // The camera comes first because Map and Game look it up afterwards with
            // GameObject.Find("Main Camera").
            MainCamera();
            Obj("Canvas");
            Add<InitScriptName.InitScript>("InitScript");
            Add<AudioSource>("SoundBase");
            var sound = Add<SoundBase>("SoundBase");
            // SoundBase's swish array gets two named, empty clips.
            sound.swish = new AudioClip[] { new AudioClip { name = "swish0" }, new AudioClip { name = "swish1" } };
            Add<FireEvents>("FireEvents");
            Add<AdmostStart>("Ads");
        }

        /// <summary>A menu or button carrying AnimationManager, which acts by its object's name.</summary>
        static AnimationManager Menu(string path, bool active = false)
        {
            // Menus start inactive unless asked otherwise; the scripts show them by activating
            // them.
            return Add<AnimationManager>(path, active);
        }

        // ---- menu ----
        static void Menu()
        {
            Common();
            Add<StartUp>("StartUp");
            var logo = Add<Logo>("Canvas/Logo");
            logo.LogoOrg = Obj("Canvas/Logo/LogoOrg");
            logo.LogoJap = Obj("Canvas/Logo/LogoJap", false);
            var language = Add<Language>("Canvas/Intro");
            language.IntroImage_English = Obj("Canvas/Intro/IntroImage_English");
            language.IntroImage_Turkish = Obj("Canvas/Intro/IntroImage_Turkish", false);
            language.IntroImage_Chinese = Obj("Canvas/Intro/IntroImage_Chinese", false);
            Add<LoadingScreen>("Canvas/LoadingPanel");
            Add<MenuLogScreen>("Canvas/MenuLogScreen");
            Obj("Canvas/Login");
            Menu("Canvas/PlayMain", true);
        }

        // ---- the level maps: map (levels from 1), map2 (levels from 1000) ----
        static void Map(int first, int last)
        {
            Common();
            Camera cam = GameObject.Find("Main Camera").GetComponent<Camera>();
            cam.gameObject.AddComponent<MapCamera>();
            var screen = cam.gameObject.AddComponent<MapScreen>();
            screen.character = Obj("Character");
            screen.character.AddComponent<MainIconMove>();
            // Wire runs after character is set, so that reference is kept and only the still-empty
            // ones get blank children.
            Wire(screen);
            Add<LevelsMap>("LevelsMap");
            // The pins start at y -4, so Level01 sits at (0.75, -4) and Level60 at (-0.75, 66.8).
            Pins(first, last, -4f);
            Add<ChestMap>("LevelsMap/Maps/ChestSingle", false);
            var unlock = Add<LevelUnlockManager>("LevelUnlockManager");
            unlock.level = new[] { 1003, 1005 };
            unlock.unlockDates = new[] { new System.DateTime(2020, 1, 1).ToString() };
            Wire(unlock);
            Wire(Add<mapCanvasManager>("Canvas/CanvasManager"));
            var play = Menu("Canvas/MenuPlay");
            foreach (string boost in new[] { "5BallsBoost", "ColorBallBoost", "FireBallBoost", "AimBoost", "ExtraSwitchBallsBoost" })
            {
                var icon = Wire(Add<BoostIcon>("Canvas/MenuPlay/Image/Boosters/" + boost));
                // "5BallsBoost" is not a valid enum name, so it is mapped by hand; the other names
                // go through Enum.Parse, which throws if BoostType lacks that name.
                icon.type = boost == "5BallsBoost" ? BoostType.FiveBallsBoost : (BoostType)System.Enum.Parse(typeof(BoostType), boost);
            }
            Wire(Add<DailyRewards>("Canvas/DailyRewards"));
            Wire(Add<InOutManager>("Canvas/InOutManager"));
            Add<ToastMessage>("ToastMessage");
            Obj("Canvas/Target", false);
        }

        /// <summary>The level pins, 1.2 apart upwards from y, each with its path pivot and number label.</summary>
        static void Pins(int first, int last, float y)
        {
            for (int n = first; n <= last; n++)
            {
                // Levels 1 to 9 get a leading zero (Level07), so paths read Level07, Level10 and
                // Level1000.
                string path = "LevelsMap/Levels/Level" + (n <= 9 ? "0" : "") + n;
                var level = Add<MapLevel>(path);
                level.Number = n;
                // Odd levels sit at x 0.75 and even ones at -0.75, with each step 1.2 higher than
                // the last.
                level.transform.position = new Vector3((n % 2) * 1.5f - 0.75f, (n - first) * 1.2f + y, 0);
                level.gameObject.AddComponent<BoxCollider2D>();
                Obj(path + "/PathPivot");
                Add<MapLevelNumber>(path + "/Number");
            }
        }

        // ---- game: the level in play ----
        static void Game()
        {
            Common();
            Camera cam = GameObject.Find("Main Camera").GetComponent<Camera>();
            // mainscript, GamePlay and DrawLine all sit on the camera tagged MainCamera, which
            // DrawLine's Camera.main lookup finds.
            var main = cam.gameObject.AddComponent<mainscript>();
            cam.gameObject.AddComponent<GamePlay>();
            cam.gameObject.AddComponent<DrawLine>();
            GameObject ball = BallPrefab();
            main.ball = ball;
            var catapult = Slot("Main Camera/boxCatapult", new Vector3(0, -3.8f, 0));
            var second = Slot("Main Camera/boxSecond", new Vector3(-1.4f, -4.3f, 0));
            var first = Slot("Main Camera/boxFirst", new Vector3(-2.4f, -4.4f, 0));
            // The three slots are chained catapult → second → first, and mainscript also gets
            // direct references to all three.
            catapult.boxSecond = second.gameObject;
            second.boxFirst = first.gameObject;
            first.circle = Obj("Main Camera/boxFirst/circle", false);
            main.boxCatapult = catapult.gameObject;
            main.boxSecond = second.gameObject;
            main.boxFirst = first.gameObject;
            Add<Button>("Main Camera/Change").transform.position = new Vector3(-0.9f, -4.6f, 0);
            // MusicOff in a level sets this one's volume; the music itself plays from its child "fire".
            Obj("Music").AddComponent<AudioSource>().playOnAwake = false;
            Obj("CanvasMoves");

            // creatorBall and mainscript share the same ball prefab object.
            Add<creatorBall>("-Meshes").ball = ball;
            // These four Add calls stack four separate components on the one "-Meshes/-Ball"
            // object.
            Add<RewardedBoost>("-Meshes/-Ball");
            Add<CrownBoostDynamite>("-Meshes/-Ball");
            Add<CrownBoostExtraBall>("-Meshes/-Ball");
            Add<CrownBoostEagle>("-Meshes/-Ball");

            Wire(Add<InOutManager>("Canvas/InOutManager"));
            var pre = Wire(Add<PreTutorial>("Canvas/PreTutorial"), 9);
            // Sprite is not a Component, so Wire skips pictures; it is set here to nine empty
            // entries instead.
            pre.pictures = new Sprite[9];
            Wire(Add<GameTutorial>("Canvas/GameTutorial"), 20);
            Wire(Add<ProgressBarScript>("Canvas/ProgressBar"));
            Wire(Add<TargetIcon>("Canvas/Target")).targets = new Sprite[9];
            // MenuComplete carries AnimationManager, menucomptuto, menucomplete and an Animation
            // whose clip calls OnFinished as it ends.
            var complete = Menu("Canvas/MenuComplete").gameObject;
            Wire(complete.AddComponent<menucomptuto>());
            complete.AddComponent<menucomplete>();
            Events(complete, "OnFinished");
            Wire(Menu("Canvas/MenuPreGameOver").gameObject.AddComponent<menupregameover>());
            Wire(Menu("Canvas/MenuGameOver").gameObject.AddComponent<menugameover>());
            // Each empty engine-type array on this menu gets three blank entries.
            Wire(Menu("Canvas/MenuGameoverSelectBooster").gameObject.AddComponent<menugameoverselectbooster>(), 3);
            Events(Menu("Canvas/Text5").gameObject, "Text5Anim");
            foreach (string boost in new[] { "5BallsBoost", "ColorBallBoost", "FireBallBoost" })
                Wire(Menu("Canvas/" + boost, true).gameObject.AddComponent<BoostIcon>());
            Obj("Canvas/Settings");
        }

        static Grid Slot(string path, Vector3 position)
        {
            var grid = Add<Grid>(path);
            grid.transform.position = position;
            return grid;
        }

        /// <summary>The ball prefab the level's balls are made from.</summary>
        static GameObject BallPrefab()
        {
            GameObject ball = Resources.Prefab("ball");
            ball.AddComponent<ball>();
            ball.AddComponent<bouncer>();
            ball.AddComponent<ColorBallScript>();
            ball.AddComponent<SpriteRenderer>();
            ball.AddComponent<CircleCollider2D>().radius = 0.3f;
            ball.layer = LayerMask.NameToLayer("Ball");
            return ball;
        }

        /// <summary>The object's opening animation, which calls these methods when it ends.</summary>
        static void Events(GameObject go, params string[] methods)
        {
            var animation = go.AddComponent<Animation>();
            // The clip length and the event time are both 0.5, so each named method fires when the
            // clip ends; several names add several events at that same moment.
            animation.clip = new AnimationClip { name = go.name, length = 0.5f };
            foreach (string method in methods)
                animation.clip.AddEvent(new AnimationEvent { time = 0.5f, functionName = method });
        }

        static Camera MainCamera()
        {
            GameObject go = Obj("Main Camera");
            // The MainCamera tag is what lets Camera.main find this object.
            go.tag = "MainCamera";
            Camera cam = go.AddComponent<Camera>();
            cam.orthographicSize = 6.4f;
            return cam;
        }
    }
}
