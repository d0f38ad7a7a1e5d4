// The QA and cheat panels: TestManager under every scene's Canvas (its tap buttons, password field
// and sections; a UI child, so its DontDestroyOnLoad keeps nothing and each scene has its own), the
// IMGUI cheat panels on the maps and in a level, and the FPS readout and the reload key in a level.
using Assets.Plugins.SmartLevelsMap.Scripts;
using com.adjust.sdk;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        static partial void Debugging(string scene)
        {
            QaPanel();
            if (scene == "mapReward") Add<TestLevelGUIReward>("TestLevelGUI");
            else if (scene != "menu") Add<TestLevelGUI>("TestLevelGUI");
            if (scene == "menu" && Object.FindObjectOfType<Adjust>() == null) Add<Adjust>("Adjust");
            if (scene != "game") return;
            // The bot closes the goal popup by its AnimationManager, as its close button does.
            GameObject tutorial = GameObject.Find("Canvas").transform.Find("GameTutorial").gameObject;
            if (tutorial.GetComponent<AnimationManager>() == null) tutorial.AddComponent<AnimationManager>();
            Add<DisplayFPS>("Main Camera");
            Add<ReloadSceneOnKeyDown>("Main Camera");
        }

        static void QaPanel()
        {
            var qa = Add<TestManager>("Canvas/TestManager");
            qa.leftButton = Obj("Canvas/TestManager/LeftButton");
            qa.rightButton = Obj("Canvas/TestManager/RightButton");
            Wire(qa, 4);
            qa.input.textComponent = Obj("Canvas/TestManager/input/Text").AddComponent<Text>();
            qa.input.placeholder = Obj("Canvas/TestManager/input/Placeholder").AddComponent<Text>();
            foreach (Text field in new[] { qa.level, qa.stars }) field.gameObject.AddComponent<InputField>().textComponent = field;
            Obj("Canvas/TestManager/gameInfoGeneric/Text").AddComponent<Text>();
            Add<UserReportingScript>("Canvas/TestManager/bugReport/UserReporting");
        }
    }
}
