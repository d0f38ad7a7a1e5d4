/*
 * Runs a purchase popup for one of three boosts. SetBoost fills the popup in for a chosen boost
 * type (localized description, icons, headline, visible buy buttons, price labels and panel
 * height) and remembers that type. BuyBoost later reads the clicked button's name to pick a
 * quantity and a price. It passes them, with the remembered type, to the AnimationManager on the
 * same GameObject. While the popup is active, the game is held paused every frame.
 */
using UnityEngine;
using UnityEngine.UI;
using Lean;
using InitScriptName;
using DG.Tweening;

public class BoostShop : MonoBehaviour
{
	public Sprite[] icons;
	public Sprite[] smallicons;
	public string[] titles;
	public string[] descriptions;
	public string[] counts;
	public int[] prices;
	public int[] prices2;
	public int[] prices3;
	public Image icon;
	public Image smallicon;
	public Image smallicon2;
	public Image smallicon3;
	public Text description;
	public Text price;
	public Text price2;
	public Text price3;
	public Text counttext;
	public Text counttext2;
	public Text counttext3;
	public Text head;
	public int count;
	public int pricesboost;
	public GameObject[] buttons;

	public GameObject Image;

	/// <summary>
	/// Set by SetBoost and read by BuyBoost, so SetBoost must run before any buy button is pressed.
	/// </summary>
	private BoostType boostType;

	// Use this for initialization
	void Start()
	{

	}

	/// <summary>
	/// Re-applies Pause on every frame, so any other code that resumes the game is overridden until
	/// this object is deactivated.
	/// </summary>
	void Update()
	{
		GamePlay.Instance.GameStatus = GameState.Pause;
	}

	public void SetBoost(BoostType _boostType)
	{
		// Descriptions are stored in blocks of three per language and indexed by the language's
		// offset plus the boost's integer value; for example, value 1 with French reads
		// descriptions[7]. A language not listed here leaves the previous description text in
		// place.
		switch(PlayerPrefs.GetString("GameLanguage"))
		{
			case "Turkish":
				description.text=descriptions[(int)_boostType+3];
				break;
			case "French":
				description.text=descriptions[(int)_boostType+6];
				break;
			case "Spanish":
				description.text=descriptions[(int)_boostType+9];
				break;
			case "Japanese":
				description.text=descriptions[(int)_boostType+12];
				break;
			case "Portuguese":
				description.text=descriptions[(int)_boostType+15];
				break;
			case "Chinese":
				description.text=descriptions[(int)_boostType+18];
				break;
			case "Korean":
				description.text=descriptions[(int)_boostType+21];
				break;
			case "Russian":
				description.text=descriptions[(int)_boostType+30];
				break;
			case "Arabic":
				description.text=descriptions[(int)_boostType+27];
				break;
			case "German":
				description.text=descriptions[(int)_boostType+24];
				break;
			case "Italian":
				description.text=descriptions[(int)_boostType+33];
				break;
			case "English":
				description.text=descriptions[(int)_boostType];
				break;
		}

		GamePlay.Instance.GameStatus = GameState.Pause;

		boostType = _boostType;
		gameObject.SetActive(true);
		icon.sprite = icons[(int)_boostType];

		smallicon.sprite = smallicons[(int)_boostType];
		smallicon2.sprite = smallicons[(int)_boostType];
		smallicon3.sprite = smallicons[(int)_boostType];

		// The five-balls offer uses a single purchase button and a shorter panel, and its price
		// labels are not rewritten.
		if (_boostType == BoostType.FiveBallsBoost)
		{
			buttons[0].gameObject.SetActive(false);
			buttons[1].gameObject.SetActive(false);
			buttons[2].gameObject.SetActive(false);
			buttons[3].gameObject.SetActive(true);
			head.text =Lean.LeanLocalization.GetTranslationText("+5 Balls");
			Image.GetComponent<RectTransform>().sizeDelta = new Vector2(600, 620);
		}
		else if (_boostType == BoostType.ColorBallBoost)
		{
			buttons[0].gameObject.SetActive(true);
			buttons[1].gameObject.SetActive(true);
			buttons[2].gameObject.SetActive(true);
			buttons[3].gameObject.SetActive(false);
			head.text =Lean.LeanLocalization.GetTranslationText("ColorBall");
			price.text = prices2[0].ToString();
			price2.text = prices2[1].ToString();
			price3.text = prices2[2].ToString();
			Image.GetComponent<RectTransform>().sizeDelta = new Vector2(600, 740);
		}
		else if (_boostType == BoostType.FireBallBoost)
		{
			buttons[0].gameObject.SetActive(true);
			buttons[1].gameObject.SetActive(true);
			buttons[2].gameObject.SetActive(true);
			buttons[3].gameObject.SetActive(false);
			head.text =Lean.LeanLocalization.GetTranslationText("FireBall");
			price.text = prices3[0].ToString();
			price2.text = prices3[1].ToString();
			price3.text = prices3[2].ToString();
			Image.GetComponent<RectTransform>().sizeDelta = new Vector2(600, 740);
		}
		// Quantity labels come from counts whatever the boost type; with counts[0] = "3" the first
		// label reads "+ 3 =".
		counttext.text = "+ " + counts[0]+" =";
		counttext2.text = "+ "  + counts[1]+" =";
		counttext3.text = "+ " +counts[2]+" =";
	}

	/// <summary>
	/// Quantity and price follow the button's name. The three tier buttons give 3, 6 or 12, each
	/// with the matching entry from the current type's price array, and BuyBoost5Ball gives 1 for
	/// 40. An unmatched name leaves count and pricesboost at their previous values, and those are
	/// still forwarded.
	/// </summary>
	public void BuyBoost(GameObject button)
	{
		if(button.name=="BuyBoost")
		{
			count=3;
			if (boostType == BoostType.FiveBallsBoost)
				pricesboost = prices[0];
			else if (boostType == BoostType.ColorBallBoost)
				pricesboost = prices2[0];
			else if (boostType == BoostType.FireBallBoost)
				pricesboost = prices3[0];
		}
		else if(button.name=="BuyBoost2")
		{
			count=6;
			if (boostType == BoostType.FiveBallsBoost)
				pricesboost = prices[1];
			else if (boostType == BoostType.ColorBallBoost)
				pricesboost = prices2[1];
			else if (boostType == BoostType.FireBallBoost)
				pricesboost = prices3[1];
		}
		else if(button.name=="BuyBoost3")
		{
			count=12;
			if (boostType == BoostType.FiveBallsBoost)
				pricesboost = prices[2];
			else if (boostType == BoostType.ColorBallBoost)
				pricesboost = prices2[2];
			else if (boostType == BoostType.FireBallBoost)
				pricesboost = prices3[2];
		}

		else	if(button.name=="BuyBoost5Ball")
		{
			count=1;
			pricesboost = 40;
		}

		GetComponent<AnimationManager>().BuyBoost(boostType, pricesboost, count);
	}
}
