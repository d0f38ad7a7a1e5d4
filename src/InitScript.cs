using System;
using UnityEngine;

namespace InitScriptName
{
    /// <summary>
    /// The player's saved state: gems, lives, unlimited lives, boost counts and the offer timers.
    /// Gems, lives and boost counts live in PlayerPrefs ("Gems", "Lifes", the BoostType names);
    /// the timers are kept across starts under their own names.
    /// </summary>
    public class InitScript : MonoBehaviour
    {
        public static InitScript Instance;
        public static int CapOfLife = 5;
        public int FirstGems = 100;
        public static bool sound;
        public static bool music;
        public static Sprite profilePic;
        public static bool waitedPurchaseGems;

        public static string DateOfExit2 { get { return PlayerPrefs.GetString("DateOfExit2"); } set { PlayerPrefs.SetString("DateOfExit2", value); } }
        public static string DateOfExit3 { get { return PlayerPrefs.GetString("DateOfExit3"); } set { PlayerPrefs.SetString("DateOfExit3", value); } }
        public static string DateOfExit4 { get { return PlayerPrefs.GetString("DateOfExit4"); } set { PlayerPrefs.SetString("DateOfExit4", value); } }
        public static float RestLifeTimer2, RestLifeTimer3, RestLifeTimer4;
        public static DateTime DateOfRestLife2, DateOfRestLife3, DateOfRestLife4;

        public bool BoostActivated;
        public int FiveBallsBoost;
        public int ColorBallBoost;
        public int FireBallBoost;

        public static int Gems
        {
            get { return PlayerPrefs.GetInt("Gems"); }
            set { PlayerPrefs.SetInt("Gems", value); PlayerPrefs.Save(); }
        }

        public static int Lifes
        {
            get { return PlayerPrefs.GetInt("Lifes"); }
            private set { PlayerPrefs.SetInt("Lifes", Mathf.Clamp(value, 0, CapOfLife)); PlayerPrefs.Save(); }
        }

        public int LifesUnlimited
        {
            get { return PlayerPrefs.GetInt("LifesUnlimited"); }
            set { PlayerPrefs.SetInt("LifesUnlimited", value); }
        }

        void Awake()
        {
            Instance = this;
            // A fresh install starts with full lives, the first gems, sound and music on.
            if (PlayerPrefs.GetInt("Launched") == 0)
            {
                PlayerPrefs.SetInt("Launched", 1);
                Lifes = CapOfLife;
                Gems = FirstGems;
                PlayerPrefs.SetInt("Sound", 1);
                PlayerPrefs.SetInt("Music", 1);
                PlayerPrefs.Save();
            }
            sound = PlayerPrefs.GetInt("Sound") == 1;
            music = PlayerPrefs.GetInt("Music") == 1;
            ReloadBoosts();
            if (RestLifeTimer2 == 0) RestLifeTimer2 = PlayerPrefs.GetFloat("RestLifeTimer2");
            if (RestLifeTimer3 == 0) RestLifeTimer3 = PlayerPrefs.GetFloat("RestLifeTimer3");
            if (RestLifeTimer4 == 0) RestLifeTimer4 = PlayerPrefs.GetFloat("RestLifeTimer4");
        }

        void OnApplicationPause(bool pauseStatus)
        {
            if (pauseStatus) SaveTimers();
        }

        void OnApplicationQuit()
        {
            SaveTimers();
        }

        void SaveTimers()
        {
            PlayerPrefs.SetFloat("RestLifeTimer2", RestLifeTimer2);
            PlayerPrefs.SetFloat("RestLifeTimer3", RestLifeTimer3);
            PlayerPrefs.SetFloat("RestLifeTimer4", RestLifeTimer4);
            PlayerPrefs.Save();
        }

        public void AddGems(int count)
        {
            Gems += count;
        }

        public void SetGems(int count)
        {
            Gems = count;
        }

        public void SpendGems(int count)
        {
            Gems -= count;
        }

        public void AddLife(int count)
        {
            Lifes += count;
        }

        public void SpendLife(int count)
        {
            Lifes -= count;
        }

        public void RestoreLifes()
        {
            Lifes = CapOfLife;
        }

        public void Restore5Lifes()
        {
            Lifes = 5;
        }

        /// <summary>
        /// Starts unlimited lives for this many hours; LIFESAddUnlimited counts them down.
        /// </summary>
        public void LifesUnlimitedOpen(int hours)
        {
            LifesUnlimited = 1;
            PlayerPrefs.SetInt("UnlimitedLifeTime", hours);
            RestLifeTimer3 = hours * 3600;
            SetUnlimitedLength();
        }

        /// <summary>
        /// Adds hours to running unlimited lives.
        /// </summary>
        public void LifesUnlimitedAdd(int hours)
        {
            RestLifeTimer3 += hours * 3600;
            SetUnlimitedLength();
        }

        void SetUnlimitedLength()
        {
            DateOfExit3 = DateTime.Now.ToString();
            LIFESAddUnlimited.TotalTimeForRestLife = RestLifeTimer3;
            PlayerPrefs.SetFloat("TotalTimeForRestLife", RestLifeTimer3);
            SaveTimers();
        }

        /// <summary>
        /// Shows the unlimited-lives panel in place of the lives panel.
        /// </summary>
        public void LifesObjectChange()
        {
            Purchaser.THIS.OpenLifesUnlimited();
        }

        /// <summary>
        /// Reads the boost counts back from PlayerPrefs and shows them on the boost icons.
        /// </summary>
        public void ReloadBoosts()
        {
            FiveBallsBoost = PlayerPrefs.GetInt(BoostType.FiveBallsBoost.ToString());
            ColorBallBoost = PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString());
            FireBallBoost = PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString());
            foreach (BoostIcon icon in FindObjectsOfType<BoostIcon>())
            {
                if (icon.boostCount != null)
                    icon.boostCount.text = PlayerPrefs.GetInt(icon.type.ToString()).ToString();
                icon.BoostCountText();
            }
        }

        /// <summary>
        /// Spends the price; count is the boost's count after the purchase (the shops pass the
        /// count held plus one, or the pack size when none is held).
        /// </summary>
        public void BuyBoost(BoostType boostType, int price, int count)
        {
            SpendGems(price);
            PlayerPrefs.SetInt(boostType.ToString(), count);
            PlayerPrefs.Save();
            ReloadBoosts();
        }
        /// <summary>
        /// Uses one boost in the level: five more moves, or the loaded ball becomes a colour or a
        /// fire ball until it is shot.
        /// </summary>
        public void SpendBoost(BoostType boostType)
        {
            PlayerPrefs.SetInt(boostType.ToString(), PlayerPrefs.GetInt(boostType.ToString()) - 1);
            PlayerPrefs.Save();
            ReloadBoosts();
            if (boostType == BoostType.FiveBallsBoost)
            {
                LevelData.LimitAmount += 5;
            }
            else if (boostType == BoostType.ColorBallBoost || boostType == BoostType.FireBallBoost)
            {
                BoostActivated = true;
                GameObject loaded = mainscript.Instance.boxCatapult.GetComponent<Grid>().Busy;
                bool fire = boostType == BoostType.FireBallBoost;
                loaded.GetComponent<ball>().fireBall = fire;
                loaded.GetComponent<ball>().colorBall = !fire;
                loaded.tag = "Ball";
                Instantiate(Resources.Load(fire ? "Prefabs/Fireball_Go2" : "Prefabs/Colorball_Start"), loaded.transform);
            }
        }
    }
}
