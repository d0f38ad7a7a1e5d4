// Facebook login, cloud save and friends' lives: the Facebook driver, the PlayFab login holder, the
// login/logout buttons, the player's avatar, the friends' lives badge and its two dialogs.
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        static partial void Social(string scene)
        {
            // The level and the reward map get none of the social setup.
            if (scene == "game" || scene == "mapReward") return;
            Add<NetworkManager>("NetworkManager").titleId = "5E1F";
            Add<FBLogin>("FBLogin");
            var fb = Add<FBLoginDeneme>("FBLoginDeneme");
            fb.FacebookFailed = Obj("Canvas/FacebookFailed", false);
            // The menu has only the Login button and returns here. The dialogs and friend rows
            // below are built on the maps only.
            if (scene == "menu")
            {
                fb.facebookButton = Add<GUIEvents>("Canvas/Login").gameObject;
                return;
            }
            fb.facebookButton = Add<GUIEvents>("Canvas/Connect").gameObject;
            Add<GUIEvents>("Canvas/Logout");
            Obj("Canvas/LoadingMapUp", false);
            Obj("Canvas/ConnectSuccess", false);
            Wire(Add<PlayerAvatar>("Canvas/Avatar"));

            // One friend row prefab is built here. It is given to both the ask-for-lives dialog
            // and the messages dialog as their row template.
            GameObject row = Resources.Prefab("FriendRow");
            var data = row.AddComponent<LifeRequestData>();
            // Takes the named prefab and parents it under the row without keeping its world
            // position. It returns the component of the given type, which the caller casts.
            Component Part(string name, System.Type type)
            {
                GameObject part = Resources.Prefab(name);
                part.transform.SetParent(row.transform, false);
                return part.GetComponent(type);
            }
            data.Toggle = row.AddComponent<Toggle>();
            // The Check image is the toggle's target graphic, so it is the part that shows the
            // toggle's state.
            data.Toggle.targetGraphic = (Image)Part("Check", typeof(Image));
            data.Text0 = (Text)Part("Text0", typeof(Text));
            data.Text1 = (Text)Part("Text1", typeof(Text));
            data.ProfileImage = (RawImage)Part("Picture", typeof(RawImage));

            var ask = Add<AskForLivesDialog>("Canvas/AskForLives", false);
            Obj("Canvas/AskForLives/Image/NoMessagesBox", false);
            // The template is set through a non-public field, using the Private flags below. This
            // has to happen before Wire runs on the dialog.
            typeof(AskForLivesDialog).GetField("_askForElement", Private).SetValue(ask, row);
            Wire(ask).tag = "UI";
            var messages = Add<MessagesDialog>("Canvas/MessagesDialog", false);
            typeof(MessagesDialog).GetField("_friendElement", Private).SetValue(messages, row);
            Wire(messages).tag = "UI";
            // The "all" toggles call their dialog, as their scene listeners do.
            Obj("Canvas/AskForLives/_askForAllToggle").GetComponent<Toggle>().onValueChanged.AddListener(on => ask.OnAskForAllToggleClicked());
            Obj("Canvas/MessagesDialog/_requestAllToggle").GetComponent<Toggle>().onValueChanged.AddListener(on => messages.OnRequestAllToggleClicked());
            Obj("Canvas/MessagesDialog/_receiveAllToggle").GetComponent<Toggle>().onValueChanged.AddListener(on => messages.OnReceiveAllToggleClicked());
            var hud = Add<FacebookMessagesHud>("Canvas/MessagesHud");
            // The hud needs both dialogs in its private fields before it is wired.
            typeof(FacebookMessagesHud).GetField("_messagesDialog", Private).SetValue(hud, messages);
            typeof(FacebookMessagesHud).GetField("_askForLivesDialog", Private).SetValue(hud, ask);
            Wire(hud);
        }

        /// <summary>
        /// Instance non-public flags. Type.GetField returns null when no such field exists, and
        /// SetValue on that null throws.
        /// </summary>
        const System.Reflection.BindingFlags Private = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
    }
}
