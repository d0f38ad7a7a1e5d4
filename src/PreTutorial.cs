using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Pre-level panel. It reads the level file to pick the goal icon and text, shows booster intros
/// and may offer a rewarded ad. After a delay it moves the game state on and closes itself.
/// </summary>
public class PreTutorial : MonoBehaviour
{
	public Image[] picture;

	public Sprite[] pictures;

	public Text[] label;

	public GameObject Target;

	public GameObject[] adsTutorial;

	public static int modeNumber = 0;

	public static bool rewardButton = false;

	private int level;
	private void OnEnable()
	{
		// Statics outlive the panel, so they are reset every time it opens.
		PreTutorial.rewardButton = false;
		PreTutorial.modeNumber = 0;
		AMR.AMRSDK.loadRewardedVideo();
		base.StartCoroutine(this.BoostControl());
		this.LoadLevel();
		bool enabled = base.GetComponent<UnityEngine.UI.Button>().enabled;
		if (enabled)
		{
			// The button stays off until PreTutorialClose turns it back on, 2 s after the panel
			// content appears.
			base.GetComponent<UnityEngine.UI.Button>().enabled = false;
		}
	}

	public void Stop()
	{
		SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.swish[1]);
		GamePlay.Instance.GameStatus = GameState.Tutorial;
		base.gameObject.SetActive(false);
		SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.hit);
	}

	private IEnumerator BoostControl()
	{
		// Every branch ends in exactly one PreTutorialOpen call. With both boosts, the aim intro
		// runs 2 s and the extra-switch intro 2 s more.
		bool flag = BoostVariables.AimBoost && BoostVariables.ExtraSwitchBallsBoost;
		if (flag)
		{
			base.StartCoroutine(this.AimBoostActive());
		}
		else
		{
			bool aimBoost = BoostVariables.AimBoost;
			if (aimBoost)
			{
				base.StartCoroutine(this.AimBoostActive());
			}
			else
			{
				bool extraSwitchBallsBoost = BoostVariables.ExtraSwitchBallsBoost;
				if (extraSwitchBallsBoost)
				{
					base.StartCoroutine(this.ExtraSwitchBoostActive());
				}
				else
				{
					this.PreTutorialOpen();
				}
			}
		}
		yield return new WaitForSeconds(0f);
		yield break;
	}

	private IEnumerator AimBoostActive()
	{
		GameObject AimBoostTuto = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/AimBoostTutorial")) as GameObject;
		AimBoostTuto.transform.parent = GameObject.Find("Canvas").transform;
		AimBoostTuto.transform.localScale = new Vector3(1f, 1f, 1f);
		bool extraSwitchBallsBoost = BoostVariables.ExtraSwitchBallsBoost;
		if (extraSwitchBallsBoost)
		{
			yield return new WaitForSeconds(2f);
			base.StartCoroutine(this.ExtraSwitchBoostActive());
			UnityEngine.Object.Destroy(AimBoostTuto);
		}
		else
		{
			yield return new WaitForSeconds(2f);
			UnityEngine.Object.Destroy(AimBoostTuto);
			this.PreTutorialOpen();
		}
		yield break;
	}

	private IEnumerator ExtraSwitchBoostActive()
	{
		GameObject ExtraSwitchTuto = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/ExtraSwitchTutorial")) as GameObject;
		ExtraSwitchTuto.transform.parent = GameObject.Find("Canvas").transform;
		ExtraSwitchTuto.transform.localScale = new Vector3(1f, 1f, 1f);
		yield return new WaitForSeconds(2f);
		UnityEngine.Object.Destroy(ExtraSwitchTuto);
		this.PreTutorialOpen();
		yield break;
	}

	private void PreTutorialOpen()
	{
		this.level = PlayerPrefs.GetInt("OpenLevel");
		// Picks 0, 1 or 2, so adsTutorial needs at least three entries.
		int num = UnityEngine.Random.Range(0, 3);
		this.level = PlayerPrefs.GetInt("OpenLevel");
		// The ad offer needs a ready rewarded video, level 2 or higher, and none of the listed
		// levels. Target is hidden while the offer shows.
		bool flag = AMR.AMRSDK.isRewardedVideoReady() && this.level >= 2 && this.level != 15 && this.level != 26 && this.level != 35 && this.level != 37 && this.level != 98;
		if (flag)
		{
			bool activeSelf = this.Target.activeSelf;
			if (activeSelf)
			{
				this.Target.SetActive(false);
			}
			this.adsTutorial[num].SetActive(true);
		}
		else
		{
			bool flag2 = !this.Target.activeSelf;
			if (flag2)
			{
				this.Target.SetActive(true);
			}
			for (int i = 0; i < this.adsTutorial.Length; i++)
			{
				bool activeSelf2 = this.adsTutorial[i].gameObject.activeSelf;
				if (activeSelf2)
				{
					this.adsTutorial[i].SetActive(false);
				}
			}
		}
		base.StartCoroutine(this.PreTutorialClose());
	}

	public void MenuPlayBoosters()
	{
		// A game already Playing is never pulled back to GameTutorial.
		bool flag = GamePlay.Instance.GameStatus != GameState.Playing;
		if (flag)
		{
			GamePlay.Instance.GameStatus = GameState.GameTutorial;
		}
	}

	public IEnumerator PreTutorialClose()
	{
		// After 2 s the panel can be tapped. After 2 s more it proceeds on its own.
		yield return new WaitForSeconds(2f);
		base.GetComponent<UnityEngine.UI.Button>().enabled = true;
		yield return new WaitForSeconds(2f);
		// If the reward button was not pressed, ChangeGameStatus applies. Otherwise the same state
		// rules are applied here directly.
		bool flag = !PreTutorial.rewardButton;
		if (flag)
		{
			this.ChangeGameStatus();
		}
		else
		{
			bool flag2 = PlayerPrefs.GetInt("RewadLevels") == 5;
			if (flag2)
			{
				GamePlay.Instance.GameStatus = GameState.Playing;
			}
			else
			{
				bool flag3 = GamePlay.Instance.GameStatus != GameState.Playing;
				if (flag3)
				{
					GamePlay.Instance.GameStatus = GameState.GameTutorial;
				}
			}
		}
		// crownNumber 2, 3 and 4 select the dynamite, extra ball and eagle booster on the first
		// child of "-Meshes", which must exist.
		bool flag4 = PlayerPrefs.GetInt("crownNumber") == 2;
		if (flag4)
		{
			GameObject gameObject = GameObject.Find("-Meshes");
			gameObject.gameObject.transform.GetChild(0).GetComponent<CrownBoostDynamite>().randomInterval();
			bool flag5 = PlayerPrefs.GetInt("DynamiteActive") == 1;
			if (flag5)
			{
				gameObject.gameObject.transform.GetChild(0).GetComponent<CrownBoostDynamite>().randomInterval();
			}
			this.MenuPlayBoosters();
		}
		else
		{
			bool flag6 = PlayerPrefs.GetInt("crownNumber") == 3;
			if (flag6)
			{
				GameObject gameObject2 = GameObject.Find("-Meshes");
				gameObject2.gameObject.transform.GetChild(0).GetComponent<CrownBoostExtraBall>().randomInterval();
				bool flag7 = PlayerPrefs.GetInt("ExtraBallActive") == 1;
				if (flag7)
				{
					gameObject2.gameObject.transform.GetChild(0).GetComponent<CrownBoostExtraBall>().randomInterval();
				}
				this.MenuPlayBoosters();
			}
			else
			{
				bool flag8 = PlayerPrefs.GetInt("crownNumber") == 4;
				if (flag8)
				{
					GameObject gameObject3 = GameObject.Find("-Meshes");
					gameObject3.gameObject.transform.GetChild(0).GetComponent<CrownBoostEagle>().randomInterval();
					bool flag9 = PlayerPrefs.GetInt("EagleActive") == 1;
					if (flag9)
					{
						gameObject3.gameObject.transform.GetChild(0).GetComponent<CrownBoostEagle>().randomInterval();
					}
					this.MenuPlayBoosters();
				}
				else
				{
					this.MenuPlayBoosters();
				}
			}
		}
		// Hiding the panel also stops any coroutine still running on it.
		base.gameObject.SetActive(false);
	}

	public void LoadLevel()
	{
		// Reward levels read "OpenLevel_reward". A missing key reads 0, which becomes level 1.
		bool flag = PlayerPrefs.GetInt("RewadLevels") == 5;
		if (flag)
		{
			mainscript.Instance.currentLevel = PlayerPrefs.GetInt("OpenLevel_reward");
		}
		else
		{
			mainscript.Instance.currentLevel = PlayerPrefs.GetInt("OpenLevel");
		}
		bool flag2 = mainscript.Instance.currentLevel == 0;
		if (flag2)
		{
			mainscript.Instance.currentLevel = 1;
		}
		this.LoadDataFromLocal(mainscript.Instance.currentLevel);
	}

	public bool LoadDataFromLocal(int currentLevel)
	{
		// Integer division pairs the reward groups. RG_number 1 or 2 gives folder RewardLevels_1
		// and 3 or 4 gives RewardLevels_2, so level 7 of group 3 loads "RewardLevels_2/7".
		int num = (PlayerPrefs.GetInt("RG_number") + 1) / 2;
		bool flag = PlayerPrefs.GetInt("RewadLevels") == 5;
		if (flag)
		{
			TextAsset textAsset = Resources.Load("RewardLevels_" + num + "/" + currentLevel) as TextAsset;
			bool flag2 = textAsset == null;
			if (flag2)
			{
				textAsset = (Resources.Load("RewardLevels_" + num + "/" + currentLevel) as TextAsset);
			}
			// The asset must exist, or reading its text fails.
			this.ProcessGameDataFromString(textAsset.text);
		}
		else
		{
			TextAsset textAsset2 = Resources.Load("Levels/" + currentLevel) as TextAsset;
			bool flag3 = textAsset2 == null;
			if (flag3)
			{
				textAsset2 = (Resources.Load("Levels/" + currentLevel) as TextAsset);
			}
			this.ProcessGameDataFromString(textAsset2.text);
		}
		this.TargetIconDescription();
		return true;
	}

	private int ProcessGameDataFromString(string mapText)
	{
		// Empty lines are dropped, so the indexes below count only non-empty lines.
		string[] array = mapText.Split(new string[]
		{
			"\n"
		}, StringSplitOptions.RemoveEmptyEntries);
		foreach (string text in array)
		{
			bool flag = text.StartsWith("MODE ");
			if (flag)
			{
				// The last "MODE " line wins. Trim also strips a trailing carriage return, so
				// "MODE 3\r" gives 3.
				PreTutorial.modeNumber = int.Parse(text.Replace("MODE", string.Empty).Trim());
			}
		}
		bool flag2 = PreTutorial.modeNumber == 1;
		if (flag2)
		{
			// Mode 1 is refined from the sixth token of the thirteenth line (index 12). If it
			// contains "7" the mode stays 1, otherwise it becomes 4. The file then needs at least
			// 13 lines and six tokens on that line.
			bool flag3 = array[12].Split(new string[]
			{
				" "
			}, StringSplitOptions.RemoveEmptyEntries)[5].Contains("7");
			if (flag3)
			{
				PreTutorial.modeNumber = 1;
			}
			else
			{
				PreTutorial.modeNumber = 4;
			}
		}
		return PreTutorial.modeNumber;
	}

	private void TargetIconDescription()
	{
		SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.swish[0]);
		// Mode n uses pictures[n], so pictures needs nine entries for modes 0 to 8, and label must
		// be as long as picture. Any other mode leaves the slots unchanged. Only slots whose
		// parent is active are filled.
		int num = PreTutorial.modeNumber;
		switch (num)
		{
			case 0:
				for (int i = 0; i < this.picture.Length; i++)
				{
					bool activeSelf = this.picture[i].gameObject.transform.parent.gameObject.activeSelf;
					if (activeSelf)
					{
						this.picture[i].sprite = this.pictures[0];
						this.label[i].text = "和小鸡汇合";
					}
				}
				break;
			case 1:
				for (int j = 0; j < this.picture.Length; j++)
				{
					bool activeSelf2 = this.picture[j].gameObject.transform.parent.gameObject.activeSelf;
					if (activeSelf2)
					{
						this.picture[j].sprite = this.pictures[1];
						this.label[j].text = "小鸡救援行动";
					}
				}
				break;
			case 2:
				for (int k = 0; k < this.picture.Length; k++)
				{
					bool activeSelf3 = this.picture[k].gameObject.transform.parent.gameObject.activeSelf;
					if (activeSelf3)
					{
						this.picture[k].sprite = this.pictures[2];
						this.label[k].text = "可爱动物救援行动";
					}
				}
				break;
			case 3:
				for (int l = 0; l < this.picture.Length; l++)
				{
					bool activeSelf4 = this.picture[l].gameObject.transform.parent.gameObject.activeSelf;
					if (activeSelf4)
					{
						this.picture[l].sprite = this.pictures[3];
						this.label[l].text = "帮助小鸡逃脱";
					}
				}
				break;
			case 4:
				for (int m = 0; m < this.picture.Length; m++)
				{
					bool activeSelf5 = this.picture[m].gameObject.transform.parent.gameObject.activeSelf;
					if (activeSelf5)
					{
						this.picture[m].sprite = this.pictures[4];
						this.label[m].text = "获得风车";
					}
				}
				break;
			case 5:
				for (int n = 0; n < this.picture.Length; n++)
				{
					bool activeSelf6 = this.picture[n].gameObject.transform.parent.gameObject.activeSelf;
					if (activeSelf6)
					{
						this.picture[n].sprite = this.pictures[5];
						this.label[n].text = "小鸡救援行动";
					}
				}
				break;
			case 6:
				for (int num2 = 0; num2 < this.picture.Length; num2++)
				{
					bool activeSelf7 = this.picture[num2].gameObject.transform.parent.gameObject.activeSelf;
					if (activeSelf7)
					{
						this.picture[num2].sprite = this.pictures[6];
						this.label[num2].text = "救出篮子里的小鸡";
					}
				}
				break;
			case 7:
				for (int num3 = 0; num3 < this.picture.Length; num3++)
				{
					bool activeSelf8 = this.picture[num3].gameObject.transform.parent.gameObject.activeSelf;
					if (activeSelf8)
					{
						this.picture[num3].sprite = this.pictures[7];
						this.label[num3].text = "救出网里的泡泡们";
					}
				}
				break;
			case 8:
				for (int num4 = 0; num4 < this.picture.Length; num4++)
				{
					bool activeSelf9 = this.picture[num4].gameObject.transform.parent.gameObject.activeSelf;
					if (activeSelf9)
					{
						this.picture[num4].sprite = this.pictures[8];
						this.label[num4].text = "收集马蹄铁";
					}
				}
				break;
		}
	}

	public void ChangeGameStatus()
	{
		bool flag = !PreTutorial.rewardButton;
		if (flag)
		{
			bool flag2 = PlayerPrefs.GetInt("RewadLevels") == 5;
			if (flag2)
			{
				GamePlay.Instance.GameStatus = GameState.Playing;
			}
			else
			{
				bool flag3 = GamePlay.Instance.GameStatus != GameState.Playing;
				if (flag3)
				{
					GamePlay.Instance.GameStatus = GameState.GameTutorial;
				}
			}
		}
	}

	/// <summary>
	/// Same state rules as ChangeGameStatus, applied whether or not the reward button was pressed.
	/// </summary>
	public void ChangeGameStatusRewarded()
	{
		bool flag = PlayerPrefs.GetInt("RewadLevels") == 5;
		if (flag)
		{
			GamePlay.Instance.GameStatus = GameState.Playing;
		}
		else
		{
			bool flag2 = GamePlay.Instance.GameStatus != GameState.Playing;
			if (flag2)
			{
				GamePlay.Instance.GameStatus = GameState.GameTutorial;
			}
		}
	}

	public void ClosePopup()
	{
		bool flag = PlayerPrefs.GetInt("RewadLevels") == 5;
		if (flag)
		{
			GamePlay.Instance.GameStatus = GameState.Playing;
		}
		else
		{
			bool flag2 = GamePlay.Instance.GameStatus != GameState.Playing;
			if (flag2)
			{
				GamePlay.Instance.GameStatus = GameState.GameTutorial;
			}
		}
		// Deactivating first stops the pending PreTutorialClose coroutine, so the boosters below
		// are not applied a second time.
		base.gameObject.SetActive(false);
		bool flag3 = PlayerPrefs.GetInt("crownNumber") == 2;
		if (flag3)
		{
			GameObject gameObject = GameObject.Find("-Meshes");
			gameObject.gameObject.transform.GetChild(0).GetComponent<CrownBoostDynamite>().randomInterval();
			bool flag4 = PlayerPrefs.GetInt("DynamiteActive") == 1;
			if (flag4)
			{
				gameObject.gameObject.transform.GetChild(0).GetComponent<CrownBoostDynamite>().randomInterval();
			}
			this.MenuPlayBoosters();
		}
		else
		{
			bool flag5 = PlayerPrefs.GetInt("crownNumber") == 3;
			if (flag5)
			{
				GameObject gameObject2 = GameObject.Find("-Meshes");
				gameObject2.gameObject.transform.GetChild(0).GetComponent<CrownBoostExtraBall>().randomInterval();
				bool flag6 = PlayerPrefs.GetInt("ExtraBallActive") == 1;
				if (flag6)
				{
					gameObject2.gameObject.transform.GetChild(0).GetComponent<CrownBoostExtraBall>().randomInterval();
				}
				this.MenuPlayBoosters();
			}
			else
			{
				bool flag7 = PlayerPrefs.GetInt("crownNumber") == 4;
				if (flag7)
				{
					GameObject gameObject3 = GameObject.Find("-Meshes");
					gameObject3.gameObject.transform.GetChild(0).GetComponent<CrownBoostEagle>().randomInterval();
					bool flag8 = PlayerPrefs.GetInt("EagleActive") == 1;
					if (flag8)
					{
						gameObject3.gameObject.transform.GetChild(0).GetComponent<CrownBoostEagle>().randomInterval();
					}
					this.MenuPlayBoosters();
				}
				else
				{
					this.MenuPlayBoosters();
				}
			}
		}
	}
}
