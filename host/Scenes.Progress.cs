// Progress: the level maps (stars, locks, stages, chests, the player's icon), the reward game and
// its map ("mapReward"), the back key and its Exit popup, the quit panel and the offline best score.
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        static partial void Progress(string scene)
        {
            if (scene == "mapReward") RewardMap();
            if (scene == "map" || scene == "map2") LevelMap(scene);
            if (scene == "game")
            {
                // The settings button's Quit opens the quit panel, whose Exit goes back to the map.
                Get<AnimationManager>("Canvas/Settings", true);
                Popup("Canvas/Quit");
                Get<AnimationManager>("Canvas/Quit", false);
                Wire(Get<quit>("Canvas/Quit", false), 3);
                // In a reward level the same Quit opens RewardQuit, and a lost one RewardMenuGameOver.
                Menu("Canvas/RewardQuit");
                Menu("Canvas/RewardMenuGameOver");
                // The double-stars video after a win doubles a claim as the chest's video does.
                Wire(Popup("Canvas/Claimscreen").AddComponent<ChestGift>(), 5);
                var best = Add<leadboardoffline>("Canvas/MenuComplete/Leadboardoffline", false);
                best.score = Obj("Canvas/MenuComplete/Leadboardoffline/Slot/Score").GetComponent<Text>();
            }
            if (scene != "game") BackKey();
        }

        /// <summary>The component on the object at this path: the one there, or a new one.</summary>
        static T Get<T>(string path, bool active) where T : Component
        {
            var go = Obj(path, active);
            return go.GetComponent<T>() ?? go.AddComponent<T>();
        }

        /// <summary>A popup, hidden: an object tagged "UI" blocks map taps and closes on the back key.</summary>
        static GameObject Popup(string path)
        {
            var go = Obj(path, false);
            go.tag = "UI";
            return go;
        }

        static void BackKey()
        {
            Obj("Canvas").AddComponent<neversleep>();
            Popup("Canvas/Exit").AddComponent<neversleep>();
            // The quit popup's video offer, or its greyed-out button while no video is ready.
            Obj("Canvas/Exit/Image/Reward", false);
            Obj("Canvas/Exit/Image/RewardOff", false);
        }

        static void LevelMap(string scene)
        {
            bool main = scene == "map";
            var screen = GameObject.Find("Main Camera").GetComponent<MapScreen>();
            if (main) screen.character.name = "Character1";
            Wire(screen.character.GetComponent<MainIconMove>(), 3);
            // The camera scrolled past the map's end (map, above its social signs) or start (map2) loads the other map.
            screen.gameObject.AddComponent<MapLoad>();
            screen.gameObject.AddComponent<BoxCollider2D>().isTrigger = true;
            var load = Obj(main ? "LevelsMap/MapLoad2" : "LevelsMap/MapLoad1");
            load.transform.position = new Vector3(0, main ? 310 : -12, 0);
            load.AddComponent<BoxCollider2D>().isTrigger = true;
            // The sign after the last playable level: the next stage, or when it opens.
            Add<LevelCrossPromo>("LevelsMap/LevelCross").transform.position = new Vector3(0, main ? 70 : 4, 0);
            // The cross-promo button mapCanvasManager shows from level 30 on; it opens CrossMenuComplete4.
            Menu("Canvas/Cross2");
            Add<MapLevelNumber>("LevelsMap/LevelCross/NumberCross");
            Obj("LevelsMap/Maps/ChestSingle", false).tag = "Chest";
            // The claim screen's gift entries are the preview's, so the labels ChestMap writes in
            // them ("+1", "6 hrs") show under the gift the preview opens.
            var preview = Wire(Popup("Canvas/ChestGift").AddComponent<ChestGift>(), 5);
            var claim = Popup("Canvas/Claimscreen").AddComponent<ChestGift>();
            claim.reward1 = preview.reward1;
            claim.reward2 = preview.reward2;
            Wire(claim, 5);
            Add<Text>("Canvas/ChestGift/Image/Label");
            Add<Text>("Canvas/ChestGift/reward11/etiket/Text");
            for (int i = 2; i < 4; i++) { Add<Text>("Canvas/ChestGift/reward1" + i + "/Text"); Add<Text>("Canvas/ChestGift/reward2" + i + "/Text"); }
            var unlock = GameObject.Find("LevelUnlockManager").GetComponent<LevelUnlockManager>();
            unlock.popup = Popup("Canvas/UnlockPopup 2");
            Wire(Popup("Canvas/NewLevels2").AddComponent<NewLevels>());
            unlock.newLevels = Add<NewLevelsTimer>("Canvas/NewLevels2/Image/Timer").GetComponent<Text>();
            Wire(Popup("Canvas/NewLevels").AddComponent<ComingSoon>(), 11);
            Obj("Canvas/MenuPlay", false).tag = "UI";
            Add<Offlineleadboard>("Canvas/MenuPlay/Leadboardoffline", false);
            Add<Text>("Canvas/MenuPlay/Leadboardoffline/Slot/Score");
            Wire(Add<newBoost>("Canvas/NewBoost", false));
            Add<AutoDisable>("Canvas/LoadingOpen", false);
            Add<LevelManager>("LevelManager");
            Add<GUIEvents>("Canvas/Share");
            // The reward game's button (RG_number odd), its countdown and its popup.
            Obj("Canvas/RewardGame", false);
            Menu("Canvas/RewardGame/RewardGame", true);
            Add<RewardTimer>("Canvas/RewardGame/RewardGame/time/Timer");
            var popup = Popup("Canvas/RewardPopup");
            popup.AddComponent<AnimationManager>();
            Wire(popup.AddComponent<RewardPopup>(), 2);
            Wire(popup.AddComponent<RewardPopupGift>(), 2);
            var gifts = Wire(Add<RewardGifts>("Canvas/RewardPopup/Gifts"), 5);
            // Its gifts go after it, so that they still stand when it is disabled as the scene closes.
            foreach (var g in gifts.rewardgift1.Concat(gifts.rewardgift2)) g.transform.SetParent(popup.transform, false);
        }

        // ---- mapReward: the reward game's 10 levels ----
        static void RewardMap()
        {
            Common();
            GameObject.Find("Main Camera").AddComponent<MapCamera>();
            Add<LevelsMap>("LevelsMap");
            Pins(1, 10, -2.8f);
            Obj("LevelsMap/Levels/Level11/PathPivot").transform.position = new Vector3(0, 9.2f, 0);
            Add<RewardIconMove>("Character");
            Obj("Canvas/MenuPlay", false).tag = "UI";
            Menu("Canvas/MenuPlay");
            // The boost tutorial opens with this MenuPlay too and hands out these boosters.
            foreach (BoostType type in new[] { BoostType.AimBoost, BoostType.ExtraSwitchBallsBoost })
                Wire(Add<BoostIcon>("Canvas/MenuPlay/Image/Boosters/" + type)).type = type;
            var info = Add<InfoLevel>("Canvas/MenuPlay/Image/InfoLevel");
            info.levels = Enumerable.Range(1, 10).Select(i => Obj("Canvas/MenuPlay/Image/InfoLevel/level" + i, false)).ToArray();
            Add<rewardname>("Canvas/MenuPlay/Image/rewardname");
            var gift = Popup("Canvas/RewardMenuGift");
            gift.AddComponent<RewardManager>();
            Wire(gift.AddComponent<RewardGifts>(), 5);
            Wire(gift.AddComponent<RewardButtons>(), 2);
            Add<AutoDisable>("Canvas/LoadingOpen", false);
            Wire(Add<InOutManager>("Canvas/InOutManager"));
        }
    }
}
