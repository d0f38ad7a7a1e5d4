// Boosts, lives and the daily wheel: the boost shops (the single-boost popup on the maps and in the
// level, the three-tier shop in the level), the boost tutorial, the lives panels with their timers
// and + button, the life shop with its hearts, and the daily wheel on the maps.
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        static partial void LivesAndBoosts(string scene)
        {
            if (scene == "menu") return;
            // The single-boost popup; its buy button also calls buyboost's buyaim / buyswitchball.
            var single = Wire(Menu("Canvas/BoostShopSingle").gameObject.AddComponent<BoostShopMap>());
            single.icons = new Sprite[2];
            single.pricesmap = new[] { 9, 10 };
            single.pricesgame = new[] { 14, 15 };
            single.gameObject.AddComponent<buyboost>();
            single.tag = "UI";
            if (scene == "map" || scene == "map2") Add<Text>("Canvas/BoostShopSingle/Image/BuyBoost/ButtonMedium/Price");
            // The lives panel (its timer shows the unlimited countdown or "Full") and the unlimited one.
            Add<Text>("Canvas/Lifes/Image/LifesTimer");
            Add<LIFESAddUnlimited>("Canvas/Lifes/Image/LifesTimer");
            Add<UnityEngine.UI.Button>("Canvas/Lifes/Image/Plus");
            Add<LifeButtonSystem>("Canvas/Lifes").PlusButton = Obj("Canvas/Lifes/Image/Plus");
            Add<Text>("Canvas/LifesUnlimited/Image/LifesTimerUnlimited");
            Add<LIFESAddUnlimited>("Canvas/LifesUnlimited/Image/LifesTimerUnlimited");
            Obj("Canvas/LifesUnlimited", false);
            // The life shop: 5 lives for the gems on its button (the hearts' animations give them),
            // one by video, or asked of friends.
            var live = Menu("Canvas/LiveShop").gameObject.AddComponent<LiveRewarded>();
            live.tag = "UI";
            Add<UnityEngine.UI.Button>("Canvas/LiveShop/Image/AskForLives").onClick.AddListener(live.GetComponent<AnimationManager>().ShowAskForLives);
            Obj("Canvas/Lifes/Image/Plus").GetComponent<UnityEngine.UI.Button>().onClick.AddListener(live.GetComponent<AnimationManager>().BuyLifeShop_button);
            live.buylife1 = Add<UnityEngine.UI.Button>("Canvas/LiveShop/Image/BuyLife1");
            Wire(live);
            Add<Text>("Canvas/LiveShop/Image/BuyLife1/star-price2/Price").text = "25";
            Events(Menu("Canvas/HeartIcon1").gameObject, "HeartAnim5Life");
            Events(Menu("Canvas/HeartIcon5").gameObject, "HeartAnim5LifeEnd");
            if (scene == "game")
            {
                string[] icons = { "5BallsBoost", "ColorBallBoost", "FireBallBoost" };
                for (int i = 0; i < 3; i++) Obj("Canvas/" + icons[i]).GetComponent<BoostIcon>().type = (BoostType)i;
                foreach (BoostType type in new[] { BoostType.ColorBallBoost, BoostType.FireBallBoost })
                    Wire(Add<BoostIcon>("Canvas/MenuGameoverSelectBooster/Image/Boosters/" + type)).type = type;
                var shop = Wire(Menu("Canvas/BoostShop").gameObject.AddComponent<BoostShop>());
                shop.icons = shop.smallicons = new Sprite[3];
                shop.tag = "UI";
                shop.descriptions = new string[36];
                shop.counts = new[] { "3", "6", "12" };
                shop.prices = new[] { 40, 70, 130 };
                shop.prices2 = new[] { 30, 55, 100 };
                shop.prices3 = new[] { 35, 65, 120 };
                shop.buttons = new GameObject[4];
                string[] names = { "BuyBoost", "BuyBoost2", "BuyBoost3", "BuyBoost5Ball" };
                for (int i = 0; i < 4; i++) shop.buttons[i] = Obj("Canvas/BoostShop/Image/" + names[i]);
                return;
            }
            // The boost tutorial, which the scene shows beside MenuPlay: a free aim, then a free extra switch.
            var tutorial = Add<BoostTutorial>("Canvas/BoostTutorial", false);
            tutorial.AimTuto = Obj("Canvas/BoostTutorial/AimBoost", false);
            tutorial.ExtraSwitchTuto = Obj("Canvas/BoostTutorial/ExtraSwitchBoost", false);
            // The daily wheel, opened from its map button.
            Menu("Canvas/DailyRewardsMap");
            Wire(Menu("Canvas/DailyRewardsPopup").gameObject.AddComponent<DailyRewardsInterface>()).tag = "UI";
        }
    }
}
