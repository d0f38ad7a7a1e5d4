// Shop, ads and analytics: the store (Purchaser, on the Canvas) and its purchase status in every
// scene, the consent popup in the menu; on the maps and in the level the gems shop (a page and a
// banner per buyer tier, each with its price labels), the offers, the remove-ads shop, and the
// super sale panel with its counter and campaign prices; the rewarded dynamite's flying prefab.
using UnityEngine;
using UnityEngine.UI;

namespace Host
{
    public static partial class Scenes
    {
        static partial void ShopAndAds(string scene)
        {
            Obj("Canvas").AddComponent<Purchaser>();
            Wire(Add<PurchaseStatus>("Canvas/PurchaseStatus", false), 3);
            if (scene == "menu")
            {
                var gdpr = Add<GDPR>("GDPR");
                gdpr.GDPRpop = Popup("Canvas/GDPR");
                Obj("Canvas/GDPR/Image/Accept");
                Wire(gdpr);
                return;
            }
            Menu("Canvas/GemsButton", true);
            var conditions = Menu("Canvas/GemsShop").gameObject.AddComponent<ShopConditions>();
            conditions.tag = "UI";
            var pages = new[] { typeof(ShopPrices1), typeof(ShopPrices2), typeof(ShopPrices3), typeof(ShopPrices4), typeof(ShopPrices5) };
            conditions.Shops = new GameObject[5];
            conditions.Banners = new GameObject[5];
            for (int i = 0; i < 5; i++)
            {
                conditions.Shops[i] = Obj("Canvas/GemsShop/Image/Shop" + (i + 1), false);
                Wire(conditions.Shops[i].AddComponent(pages[i]), 6);
                conditions.Banners[i] = Obj("Canvas/GemsShop/Image/Banners/Banner" + (i + 1));
            }
            Wire(conditions);
            Wire(Add<ShopPricesBanners>("Canvas/GemsShop/Image/Banners"), 5);
            if (scene == "game")
            {
                Add<Text>("Canvas/GemsShop/Lifes/LifesTimer");
                var dynamite = Resources.Prefab("BombBoostTutorial");
                dynamite.AddComponent<Animator>();
                Resources.Add("Prefabs/BombBoostTutorial", dynamite);
            }
            Wire(Add<StarterPrice>("Canvas/StarterPack", false), 2);
            Wire(Add<BestPrice>("Canvas/BestDeal", false), 2);
            Wire(Add<SpecialPrice>("Canvas/SpecialOffer", false), 2);
            Wire(Add<ExclusivePrice>("Canvas/ExclusiveOffer", false), 2);
            Wire(Menu("Canvas/RemoveAdsShop").gameObject.AddComponent<RemovePrice>());
            Wire(Add<XlPrice>("Canvas/SuperCamp"));
            Wire(Add<SmallPrice>("Canvas/SuperCamp"));
            Wire(Add<RemovepcakCam1Price>("Canvas/SuperCamp"));
            Wire(Add<Price1>("Canvas/SuperCamp"), 6);
            Add<Text>("Canvas/SuperCamp/Timer");
            Add<LIFESCampaigneAddCounter>("Canvas/SuperCamp/Timer");
        }
    }
}
