// Settings and sound, language banners, notifications: the settings panel with its sound and music
// toggles, the music prefab the map plays, the social and cross-promo links, the per-language
// banners, the local reminders and the push start.
using UnityEngine;

namespace Host
{
    public static partial class Scenes
    {
        static partial void SettingsAndLanguage(string scene)
        {
            // The menu gets only the push component. The music, settings and reminder setup below
            // is for the two maps and the level.
            if (scene == "menu") Add<OneNotification>("Notifications");
            if (scene == "map" || scene == "map2")
            {
                // The music prefab is built and registered only when the one loaded from
                // Prefabs/Music has no MusicPlay. Otherwise the loaded prefab is left as it is.
                if (Resources.Load<GameObject>("Prefabs/Music").GetComponent<MusicPlay>() == null)
                {
                    GameObject music = Resources.Prefab("Music");
                    music.AddComponent<AudioSource>();
                    music.AddComponent<MusicPlay>();
                    Resources.Add("Prefabs/Music", music);
                }
                // On the maps the reminders and the push starter share the Notifications object.
                // The push uses the same life text that Reminders gives.
                Reminders(Add<NotificationSystem>("Notifications"));
                var push = Add<AutoNotification>("Notifications");
                push.title = "A new life";
                push.body = "Your life is back: come and play!";
                // The settings panel starts inactive. Its "UI" tag lets it block map taps and
                // close on the back key, and the Settings button's click runs its Settings method.
                var settings = Add<MenuSettings>("Canvas/MenuSettings", false);
                settings.tag = "UI";
                Add<UnityEngine.UI.Button>("Canvas/Settings").onClick.AddListener(settings.Settings);
                settings.gameObject.AddComponent<AudioSettingsUI>();
                settings.SetContent = Obj("Canvas/MenuSettings/SettingsContent", false);
                (settings.CloseButton = Obj("Canvas/MenuSettings/CloseButton")).AddComponent<UnityEngine.UI.Button>().onClick.AddListener(settings.Close);
                // The support button shows the version and player id that MenuSettings writes.
                var support = Obj("Canvas/MenuSettings/SettingsContent/Support");
                // Text components for the version and player id, which the support object shows
                // once the support button activates it.
                foreach (string text in new[] { "Version", "PlayfabId" }) Add<UnityEngine.UI.Text>("Canvas/MenuSettings/SettingsContent/Support/" + text);
                Add<UnityEngine.UI.Button>("Canvas/MenuSettings/SettingsContent/SupportButton").onClick.AddListener(() => support.SetActive(true));
                // Wired only after SetContent and CloseButton are set.
                Wire(settings);
                Menu("Canvas/MenuSettings/SettingsContent/SoundOff", true);
                Menu("Canvas/MenuSettings/SettingsContent/MusicOff", true);
                Menu("Canvas/CrossPromoButton", true);
                Wire(Add<CrossPromo>("Canvas/CrossPromo", false), 4);
                // All four social links get a collider and sit at the same point, y 300.
                foreach (var link in new MonoBehaviour[] { Add<FaceMedia>("FaceMedia"), Add<LikeButton>("LikeButton"), Add<LikeButtonIns>("LikeButtonIns"), Add<LikeButtonTwitter>("LikeButtonTwitter") })
                {
                    link.gameObject.AddComponent<BoxCollider2D>();
                    link.transform.position = new Vector3(0, 300, 0);
                }
                Wire(Add<ComingSoon>("Canvas/ComingSoon"), 11);
                Wire(Add<firedouble>("Canvas/FireDouble"));
            }
            // Everything below is for the level only.
            if (scene != "game") return;
            // In the level the reminders live on the inactive game-over menu rather than on a
            // Notifications object.
            Reminders(Add<NotificationSystem>("Canvas/MenuGameOver", false));
            var panel = Add<AudioSettingsUI>("Canvas/MenuSettings", false).gameObject;
            var open = Get<AnimationManager>("Canvas/Settings", true);
            // The Settings button reuses its AnimationManager, or gets a new one. A click passes
            // this panel to ShowSettings.
            open.gameObject.AddComponent<UnityEngine.UI.Button>().onClick.AddListener(() => open.ShowSettings(panel));
            panel.tag = "UI";
            Wire(panel.AddComponent<LateOpen>());
            Menu("Canvas/MenuSettings/Image/SoundOff", true);
            Menu("Canvas/MenuSettings/Image/MusicOff", true);
            // MuteSound controls the Effects object, which gets the AudioSource it needs to play.
            Add<MuteSound>("Sound").Sound = Obj("Sound/Effects");
            Obj("Sound/Effects").AddComponent<AudioSource>();
            // The fire sound is a separate inactive AudioSource under Music, handed to firesound
            // as a GameObject.
            Add<firesound>("Music").fire = Add<AudioSource>("Music/fire", false).gameObject;
            Events(Add<SoundParticle>("Particle").gameObject, "Stop", "Hit");
        }

        /// <summary>The reminders' own texts, for a language with no case of its own.</summary>
        static void Reminders(NotificationSystem reminders)
        {
            reminders.title = "A new life";
            reminders.body = "Your life is back: come and play!";
            // The unlimited-lives and reward reminders share one title but keep their own bodies.
            reminders.title_Unlimited = reminders.title_Reward = "Reminder";
            reminders.body_Unlimited = "Last hour of unlimited lives!";
            reminders.body_Reward = "Last day of the reward game!";
        }
    }
}
