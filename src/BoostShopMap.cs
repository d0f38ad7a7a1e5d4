/*
 * A single-boost purchase panel. SetBoost fills in text, icon and price for one boost type and
 * shows the panel, and the panel's BuyBoost later charges the matching price through
 * AnimationManager. Prices come from pricesgame in "game" and from pricesmap in any scene other
 * than "menu" and "game". Index 0 serves ColorBallBoost and AimBoost, index 1 serves FireBallBoost
 * and ExtraSwitchBallsBoost, and icons uses the same pairing. BuyBoost relies on the type stored
 * by SetBoost, so SetBoost must run first.
 */
using Lean;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class BoostShopMap : MonoBehaviour
{
	public Sprite[] icons;

	public int[] pricesmap;

	public int[] pricesgame;

	public Image icon;

	public Text description;

	public Text header;

	/// <summary>
	/// New stored count passed to AnimationManager, one above the current PlayerPrefs value.
	/// </summary>
	public int count = 1;

	/// <summary>
	/// Looked up again on each SetBoost, because the label's path has an extra "ButtonMedium" level
	/// in "map" and "map2".
	/// </summary>
	private Text price;

	private BoostType boostType;

	public int pricesboost;

	private void Start()
	{
	}

	public void SetBoost(BoostType _boostType)
	{
		string text = _boostType.ToString();
		// Only aim and swap set a localized description and header; other types keep whatever text
		// the labels already hold.
		if (text == "AimBoost")
		{
			description.text = LeanLocalization.GetTranslationText("Use it to reach more distant point!");
			header.text = LeanLocalization.GetTranslationText("SHARP AIM LINE");
		}
		else if (text == "ExtraSwitchBallsBoost")
		{
			description.text = LeanLocalization.GetTranslationText("Swap three bubbles!");
			header.text = LeanLocalization.GetTranslationText("TRIPPLE SWAP");
		}
		boostType = _boostType;
		gameObject.SetActive(value: true);
		if (SceneManager.GetActiveScene().name == "map" || SceneManager.GetActiveScene().name == "map2")
		{
			price = GameObject.Find("Canvas").transform.Find("BoostShopSingle").transform.Find("Image")
				.transform.Find("BuyBoost")
				.transform.Find("ButtonMedium")
				.transform.Find("Price")
				.GetComponent<Text>();
		}
		else
		{
			price = GameObject.Find("Canvas").transform.Find("BoostShopSingle").transform.Find("Image")
				.transform.Find("BuyBoost")
				.transform.Find("Price")
				.GetComponent<Text>();
		}
		switch (_boostType)
		{
		case BoostType.ColorBallBoost:
			icon.sprite = icons[0];
			// In "menu" neither branch runs, so the price label keeps its previous text.
			if (SceneManager.GetActiveScene().name != "menu" && SceneManager.GetActiveScene().name != "game")
			{
				price.text = pricesmap[0].ToString();
			}
			else if (SceneManager.GetActiveScene().name == "game")
			{
				price.text = pricesgame[0].ToString();
			}
			break;
		case BoostType.FireBallBoost:
			icon.sprite = icons[1];
			if (SceneManager.GetActiveScene().name != "menu" && SceneManager.GetActiveScene().name != "game")
			{
				price.text = pricesmap[1].ToString();
			}
			else if (SceneManager.GetActiveScene().name == "game")
			{
				price.text = pricesgame[1].ToString();
			}
			break;
		case BoostType.AimBoost:
			icon.sprite = icons[0];
			if (SceneManager.GetActiveScene().name != "menu" && SceneManager.GetActiveScene().name != "game")
			{
				price.text = pricesmap[0].ToString();
			}
			else if (SceneManager.GetActiveScene().name == "game")
			{
				price.text = pricesgame[0].ToString();
			}
			break;
		case BoostType.ExtraSwitchBallsBoost:
			icon.sprite = icons[1];
			if (SceneManager.GetActiveScene().name != "menu" && SceneManager.GetActiveScene().name != "game")
			{
				price.text = pricesmap[1].ToString();
			}
			else if (SceneManager.GetActiveScene().name == "game")
			{
				price.text = pricesgame[1].ToString();
			}
			break;
		}
	}

	/// <summary>
	/// Example: a stored FireBallBoost of 2 in scene "map" gives count 3 and price pricesmap[1],
	/// and both go to AnimationManager.BuyBoost. In "menu" pricesboost keeps its last value. The
	/// panel hides itself in every case, including for types with no case here.
	/// </summary>
	public void BuyBoost()
	{
		count = PlayerPrefs.GetInt(boostType.ToString()) + 1;
		switch (boostType)
		{
		case BoostType.ColorBallBoost:
			if (SceneManager.GetActiveScene().name != "menu" && SceneManager.GetActiveScene().name != "game")
			{
				pricesboost = pricesmap[0];
			}
			else if (SceneManager.GetActiveScene().name == "game")
			{
				pricesboost = pricesgame[0];
			}
			GetComponent<AnimationManager>().BuyBoost(boostType, pricesboost, count);
			break;
		case BoostType.FireBallBoost:
			if (SceneManager.GetActiveScene().name != "menu" && SceneManager.GetActiveScene().name != "game")
			{
				pricesboost = pricesmap[1];
			}
			else if (SceneManager.GetActiveScene().name == "game")
			{
				pricesboost = pricesgame[1];
			}
			GetComponent<AnimationManager>().BuyBoost(boostType, pricesboost, count);
			break;
		case BoostType.AimBoost:
			if (SceneManager.GetActiveScene().name != "menu" && SceneManager.GetActiveScene().name != "game")
			{
				pricesboost = pricesmap[0];
			}
			else if (SceneManager.GetActiveScene().name == "game")
			{
				pricesboost = pricesgame[0];
			}
			GetComponent<AnimationManager>().BuyBoost(boostType, pricesboost, count);
			break;
		case BoostType.ExtraSwitchBallsBoost:
			if (SceneManager.GetActiveScene().name != "menu" && SceneManager.GetActiveScene().name != "game")
			{
				pricesboost = pricesmap[1];
			}
			else if (SceneManager.GetActiveScene().name == "game")
			{
				pricesboost = pricesgame[1];
			}
			GetComponent<AnimationManager>().BuyBoost(boostType, pricesboost, count);
			break;
		}
		gameObject.SetActive(value: false);
	}
}
