/*
 * A boost button in the UI that mirrors boost counts stored in PlayerPrefs and turns taps into a
 * purchase, a shop opening or an undo of a selection. Start and BoostCountText toggle the child
 * objects "Count" and "Image" according to whether the stored count for the button's boost is
 * above zero, picking the boost by the GameObject's name. BuyBoost spends gems directly for the
 * five-balls boost. For the other boosts it opens the shared BoostShopMap through OpenBoostShop or
 * undoes a selection through UnCheck, branching on the active scene name. Start, OnDisable,
 * BuyBoost and UnCheck finish by copying the three stored counts into InitScript.Instance.
 */
using System;
using InitScriptName;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class BoostIcon : MonoBehaviour
{
	public Text boostCount;

	public BoostType type;

	/// <summary>
	/// Set true by Check and false by InitBoost.
	/// </summary>
	private bool check;

	/// <summary>
	/// When true, BuyBoost treats a tap on the fire-ball button as undoing the selection and calls
	/// UnCheck, which sets this back to false in "game" and in scenes other than "menu".
	/// </summary>
	public bool checkFireBall;

	/// <summary>
	/// Same role as checkFireBall, for the color-ball button.
	/// </summary>
	public bool checkColorBall;

	/// <summary>
	/// Marker objects that UnCheck hides on the icons named "AimBoost" and "ExtraSwitchBallsBoost",
	/// not necessarily on the icon running UnCheck.
	/// </summary>
	public GameObject checkaim;

	public GameObject checkswitch;

	public GameObject selectedAim;

	public GameObject selectedSwap;

	/// <summary>
	/// Syncs the InitScript counters from PlayerPrefs first, then shows Count or Image for the
	/// color- and fire-ball buttons. PlayerPrefs.GetInt returns 0 for a missing key, so a boost
	/// that was never stored shows Image.
	/// </summary>
	public void Start()
	{
		InitScript.Instance.FiveBallsBoost = PlayerPrefs.GetInt(BoostType.FiveBallsBoost.ToString());
		InitScript.Instance.ColorBallBoost = PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString());
		InitScript.Instance.FireBallBoost = PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString());
		try
		{
			if (gameObject.name == "5BallsBoost")
			{
				int @int = PlayerPrefs.GetInt(BoostType.FiveBallsBoost.ToString());
			}
			if (gameObject.name == "ColorBallBoost")
			{
				if (PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) > 0)
				{
					transform.Find("Count").gameObject.SetActive(true);
					transform.Find("Image").gameObject.SetActive(false);
				}
				else
				{
					transform.Find("Count").gameObject.SetActive(false);
					transform.Find("Image").gameObject.SetActive(true);
				}
			}
			if (gameObject.name == "FireBallBoost")
			{
				if (PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) > 0)
				{
					transform.Find("Count").gameObject.SetActive(true);
					transform.Find("Image").gameObject.SetActive(false);
				}
				else
				{
					transform.Find("Count").gameObject.SetActive(false);
					transform.Find("Image").gameObject.SetActive(true);
				}
			}
		}
		catch (Exception)
		{
			throw;
		}
	}

	/// <summary>
	/// Re-syncs the counters when the button is disabled, so counts changed while it was shown
	/// reach InitScript.
	/// </summary>
	private void OnDisable()
	{
		InitScript.Instance.FiveBallsBoost = PlayerPrefs.GetInt(BoostType.FiveBallsBoost.ToString());
		InitScript.Instance.ColorBallBoost = PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString());
		InitScript.Instance.FireBallBoost = PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString());
	}

	/// <summary>
	/// Plays the click sound, then branches on type. Example: FireBallBoost not selected, in
	/// "game", with 12 gems opens GemsShop because 12 &lt; 15; with 15 or more it opens the boost
	/// shop. Outside "menu" and "game" the shop opens with no gem check. In "menu", the color- and
	/// fire-ball types only get the click and the re-sync.
	/// </summary>
	public void BuyBoost()
	{
		SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
		if (type == BoostType.FiveBallsBoost)
		{
			// The five-balls boost is bought here without the shop: 20 gems are spent, the stored
			// count is set to 1 rather than incremented, and Check updates the icon.
			if (InitScript.Gems >= 20)
			{
				InitScript.Instance.SpendGems(20);
				PlayerPrefs.SetInt(BoostType.FiveBallsBoost.ToString(), 1);
				Check();
			}
			else
			{
				GameObject.Find("Canvas").transform.Find("GemsShop").gameObject.SetActive(value: true);
			}
		}
		else if (type == BoostType.ColorBallBoost)
		{
			if (!checkColorBall)
			{
				if (SceneManager.GetActiveScene().name != "menu" && SceneManager.GetActiveScene().name != "game")
				{
					OpenBoostShop(BoostType.ColorBallBoost);
				}
				else if (SceneManager.GetActiveScene().name == "game")
				{
					if (InitScript.Gems >= 10)
					{
						OpenBoostShop(BoostType.ColorBallBoost);
					}
					else
					{
						GameObject.Find("Canvas").transform.Find("GemsShop").gameObject.SetActive(value: true);
					}
				}
			}
			else
			{
				UnCheck();
			}
		}
		else if (type == BoostType.FireBallBoost)
		{
			if (!checkFireBall)
			{
				if (SceneManager.GetActiveScene().name != "menu" && SceneManager.GetActiveScene().name != "game")
				{
					OpenBoostShop(BoostType.FireBallBoost);
				}
				else if (SceneManager.GetActiveScene().name == "game")
				{
					if (InitScript.Gems >= 15)
					{
						OpenBoostShop(BoostType.FireBallBoost);
					}
					else
					{
						GameObject.Find("Canvas").transform.Find("GemsShop").gameObject.SetActive(value: true);
					}
				}
			}
			else
			{
				UnCheck();
			}
		}
		else if (type == BoostType.AimBoost)
		{
			// Aim and extra-switch use the static flags in BoostVariables instead of the per-icon
			// fields. Their "game" and other-scene branches both open the shop with no gem check.
			if (!BoostVariables.AimBoost)
			{
				if (SceneManager.GetActiveScene().name != "menu" && SceneManager.GetActiveScene().name != "game")
				{
					OpenBoostShop(BoostType.AimBoost);
				}
				else if (SceneManager.GetActiveScene().name == "game")
				{
					OpenBoostShop(BoostType.AimBoost);
				}
			}
			else
			{
				UnCheck();
			}
		}
		else if (type == BoostType.ExtraSwitchBallsBoost)
		{
			if (!BoostVariables.ExtraSwitchBallsBoost)
			{
				if (SceneManager.GetActiveScene().name != "menu" && SceneManager.GetActiveScene().name != "game")
				{
					OpenBoostShop(BoostType.ExtraSwitchBallsBoost);
				}
				else if (SceneManager.GetActiveScene().name == "game")
				{
					OpenBoostShop(BoostType.ExtraSwitchBallsBoost);
				}
			}
			else
			{
				UnCheck();
			}
		}
		else
		{
			// Any other type opens the gems shop.
			GameObject.Find("Canvas").transform.Find("GemsShop").gameObject.SetActive(value: true);
		}
		// Re-syncs after whichever branch ran, including the five-balls purchase above.
		InitScript.Instance.FiveBallsBoost = PlayerPrefs.GetInt(BoostType.FiveBallsBoost.ToString());
		InitScript.Instance.ColorBallBoost = PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString());
		InitScript.Instance.FireBallBoost = PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString());
	}

	private void UnCheckBoost()
	{
	}

	/// <summary>
	/// Resets the icon to its unselected look. It hides Count and shows Image, but activates the
	/// Count child named after the type (e.g. "Count/FireBallBoost"), which becomes visible only
	/// once Count itself is active again.
	/// </summary>
	public void InitBoost()
	{
		transform.Find("Count").gameObject.SetActive(value: false);
		transform.Find("Image").gameObject.SetActive(value: true);
		transform.Find("Count/" + type).gameObject.SetActive(value: true);
		check = false;
	}

	/// <summary>
	/// Marks the icon selected and shows Count over Image. BoostCountText then re-evaluates from
	/// PlayerPrefs, and for these buttons it switches back to Image when the stored count is 0.
	/// </summary>
	public void Check()
	{
		check = true;
		if (!transform.Find("Count").gameObject.activeSelf)
		{
			transform.Find("Count").gameObject.SetActive(value: true);
		}
		transform.Find("Image").gameObject.SetActive(value: false);
		BoostCountText();
	}

	/// <summary>
	/// Undoes a selection. For color and fire ball it decrements the stored count and credits gems,
	/// with amounts that depend on the scene. For aim and switch it hides the markers and resets
	/// BoostVariables. The five-balls boost is never undone, and in "menu" only the re-sync and
	/// refresh run.
	/// </summary>
	public void UnCheck()
	{
		if (SceneManager.GetActiveScene().name == "game")
		{
			if (type != BoostType.FiveBallsBoost)
			{
				switch (type)
				{
				case BoostType.ColorBallBoost:
					transform.Find("Count/ColorBallBoost").gameObject.SetActive(value: true);
					// Example: a stored ColorBallBoost of 2 becomes 1 and 14 gems are added in
					// "game"; the other-scene branch adds 9 instead. A stored 0 becomes -1.
					PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) - 1);
					InitScript.Instance.AddGems(14);
					checkColorBall = false;
					break;
				case BoostType.FireBallBoost:
					transform.Find("Count/FireBallBoost").gameObject.SetActive(value: true);
					// Fire ball credits 15 gems in "game" and 10 in other scenes.
					PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) - 1);
					InitScript.Instance.AddGems(15);
					checkFireBall = false;
					break;
				case BoostType.AimBoost:
					GameObject.Find("AimBoost").GetComponent<BoostIcon>().checkaim.SetActive(value: false);
					GameObject.Find("AimBoost").GetComponent<BoostIcon>().selectedAim.SetActive(value: false);
					BoostVariables.resetAim();
					break;
				case BoostType.ExtraSwitchBallsBoost:
					GameObject.Find("ExtraSwitchBallsBoost").GetComponent<BoostIcon>().checkswitch.SetActive(value: false);
					GameObject.Find("ExtraSwitchBallsBoost").GetComponent<BoostIcon>().selectedSwap.SetActive(value: false);
					BoostVariables.resetChange();
					break;
				}
			}
		}
		else if (SceneManager.GetActiveScene().name != "menu" && SceneManager.GetActiveScene().name != "game" && type != BoostType.FiveBallsBoost)
		{
			switch (type)
			{
			case BoostType.ColorBallBoost:
				transform.Find("Count/ColorBallBoost").gameObject.SetActive(value: true);
				PlayerPrefs.SetInt(BoostType.ColorBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) - 1);
				InitScript.Instance.AddGems(9);
				checkColorBall = false;
				break;
			case BoostType.FireBallBoost:
				transform.Find("Count/FireBallBoost").gameObject.SetActive(value: true);
				PlayerPrefs.SetInt(BoostType.FireBallBoost.ToString(), PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) - 1);
				InitScript.Instance.AddGems(10);
				checkFireBall = false;
				break;
			case BoostType.AimBoost:
				// While the stored BoostTutorial value is 1, the aim selection is left in place;
				// the switch case below does the same for the value 3.
				if (PlayerPrefs.GetInt("BoostTutorial") != 1)
				{
					GameObject.Find("AimBoost").GetComponent<BoostIcon>().checkaim.SetActive(value: false);
					GameObject.Find("AimBoost").GetComponent<BoostIcon>().selectedAim.SetActive(value: false);
					BoostVariables.resetAim();
				}
				break;
			case BoostType.ExtraSwitchBallsBoost:
				if (PlayerPrefs.GetInt("BoostTutorial") != 3)
				{
					GameObject.Find("ExtraSwitchBallsBoost").GetComponent<BoostIcon>().checkswitch.SetActive(value: false);
					GameObject.Find("ExtraSwitchBallsBoost").GetComponent<BoostIcon>().selectedSwap.SetActive(value: false);
					BoostVariables.resetChange();
				}
				break;
			}
		}
		// Re-syncs InitScript after the decrement, then refreshes the icons from the new stored
		// counts.
		InitScript.Instance.FiveBallsBoost = PlayerPrefs.GetInt(BoostType.FiveBallsBoost.ToString());
		InitScript.Instance.ColorBallBoost = PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString());
		InitScript.Instance.FireBallBoost = PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString());
		BoostCountText();
	}

	/// <summary>
	/// Shows Count when the stored count for this button's boost (chosen by GameObject name) is
	/// above zero, otherwise Image. In "game" it also updates the ColorBallBoost and FireBallBoost
	/// buttons under Canvas, so a call from any icon refreshes both.
	/// </summary>
	public void BoostCountText()
	{
		if (gameObject.name == "5BallsBoost")
		{
			if (PlayerPrefs.GetInt(BoostType.FiveBallsBoost.ToString()) > 0)
			{
				transform.Find("Count").gameObject.SetActive(value: true);
				transform.Find("Image").gameObject.SetActive(value: false);
			}
			else
			{
				transform.Find("Count").gameObject.SetActive(value: false);
				transform.Find("Image").gameObject.SetActive(value: true);
			}
		}
		if (gameObject.name == "ColorBallBoost")
		{
			if (PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) > 0)
			{
				transform.Find("Count").gameObject.SetActive(value: true);
				transform.Find("Image").gameObject.SetActive(value: false);
			}
			else
			{
				transform.Find("Count").gameObject.SetActive(value: false);
				transform.Find("Image").gameObject.SetActive(value: true);
			}
		}
		if (gameObject.name == "FireBallBoost")
		{
			if (PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) > 0)
			{
				transform.Find("Count").gameObject.SetActive(value: true);
				transform.Find("Image").gameObject.SetActive(value: false);
			}
			else
			{
				transform.Find("Count").gameObject.SetActive(value: false);
				transform.Find("Image").gameObject.SetActive(value: true);
			}
		}
		if (SceneManager.GetActiveScene().name == "game")
		{
			int @int = PlayerPrefs.GetInt(BoostType.FiveBallsBoost.ToString());
			if (PlayerPrefs.GetInt(BoostType.ColorBallBoost.ToString()) > 0)
			{
				GameObject.Find("Canvas").transform.Find("ColorBallBoost").transform.Find("Count").gameObject.SetActive(value: true);
				GameObject.Find("Canvas").transform.Find("ColorBallBoost").transform.Find("Image").gameObject.SetActive(value: false);
			}
			else
			{
				GameObject.Find("Canvas").transform.Find("ColorBallBoost").transform.Find("Count").gameObject.SetActive(value: false);
				GameObject.Find("Canvas").transform.Find("ColorBallBoost").transform.Find("Image").gameObject.SetActive(value: true);
			}
			if (PlayerPrefs.GetInt(BoostType.FireBallBoost.ToString()) > 0)
			{
				GameObject.Find("Canvas").transform.Find("FireBallBoost").transform.Find("Count").gameObject.SetActive(value: true);
				GameObject.Find("Canvas").transform.Find("FireBallBoost").transform.Find("Image").gameObject.SetActive(value: false);
			}
			else
			{
				GameObject.Find("Canvas").transform.Find("FireBallBoost").transform.Find("Count").gameObject.SetActive(value: false);
				GameObject.Find("Canvas").transform.Find("FireBallBoost").transform.Find("Image").gameObject.SetActive(value: true);
			}
		}
	}

	public void LockBoost()
	{
	}

	public void UnLockBoost()
	{
	}

	/// <summary>
	/// True while a child named "Lock" is active.
	/// </summary>
	private bool IsLocked()
	{
		return transform.Find("Lock").gameObject.activeSelf;
	}

	/// <summary>
	/// Parses the boostCount label; int.Parse throws FormatException on non-numeric text.
	/// </summary>
	private int BoostCount()
	{
		return int.Parse(boostCount.text);
	}

	/// <summary>
	/// Plays the click sound and passes the type to the BoostShopMap on Canvas/BoostShopSingle.
	/// SetBoost there activates the panel and fills in its text, icon and price.
	/// </summary>
	public void OpenBoostShop(BoostType boosType)
	{
		SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.click);
		GameObject.Find("Canvas").transform.Find("BoostShopSingle").gameObject.GetComponent<BoostShopMap>()
			.SetBoost(boosType);
	}

	private void ShowPlus(bool show)
	{
	}
}
