/*
 * Shows the goal popup before a level starts. OnEnable loads the level file to work out its mode,
 * sets the goal icon and text from that mode, and runs the boost tutorials for the active boosts.
 * It then shows either the goal target or a rewarded-ad offer. PreTutorialClose waits, sets the
 * game state and fires crown boosts before hiding the popup. The static modeNumber and
 * rewardButton are reset on each enable and read by the later steps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class PreTutorial : MonoBehaviour
{
	/// <summary>
	/// Parallel to label: entry i of picture and entry i of label belong to the same slot.
	/// </summary>
	public Image[] picture;

	public Sprite[] pictures;

	public Text[] label;

	public GameObject Target;

	public GameObject[] adsTutorial;

	/// <summary>
	/// Level mode parsed from the level file. It indexes pictures and picks the goal text.
	/// </summary>
	public static int modeNumber = 0;

	public static bool rewardButton = false;

	private int level;
	private void OnEnable()
	{
		// Both statics are reset here so values from the last level do not leak into this one.
		PreTutorial.rewardButton = false;
		PreTutorial.modeNumber = 0;
		AMR.AMRSDK.loadRewardedVideo();
		StartCoroutine(BoostControl());
		LoadLevel();
		// The button stays disabled until PreTutorialClose enables it two seconds after the popup
		// opens.
		if (GetComponent<UnityEngine.UI.Button>().enabled)
		{
			GetComponent<UnityEngine.UI.Button>().enabled = false;
		}
	}

	public void Stop()
	{
		SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.swish[1]);
		// Deactivating the object also stops its running coroutines, so a pending PreTutorialClose
		// does not run after Stop.
		GamePlay.Instance.GameStatus = GameState.Tutorial;
		gameObject.SetActive(false);
		SoundBase.Instance.GetComponent<AudioSource>().PlayOneShot(SoundBase.Instance.hit);
	}

	private IEnumerator BoostControl()
	{
		// With both boosts active, AimBoostActive chains into the extra-switch tutorial itself.
		// Every path ends in exactly one PreTutorialOpen call.
		if (BoostVariables.AimBoost && BoostVariables.ExtraSwitchBallsBoost)
		{
			StartCoroutine(AimBoostActive());
		}
		else
		{
			if (BoostVariables.AimBoost)
			{
				StartCoroutine(AimBoostActive());
			}
			else
			{
				if (BoostVariables.ExtraSwitchBallsBoost)
				{
					StartCoroutine(ExtraSwitchBoostActive());
				}
				else
				{
					PreTutorialOpen();
				}
			}
		}
		yield return new WaitForSeconds(0f);
		yield break;
	}

	private IEnumerator AimBoostActive()
	{
		// The tutorial prefab is parented to Canvas and rescaled to 1, then destroyed after two
		// seconds.
		GameObject AimBoostTuto = UnityEngine.Object.Instantiate(Resources.Load("Prefabs/AimBoostTutorial")) as GameObject;
		AimBoostTuto.transform.parent = GameObject.Find("Canvas").transform;
		AimBoostTuto.transform.localScale = new Vector3(1f, 1f, 1f);
		if (BoostVariables.ExtraSwitchBallsBoost)
		{
			yield return new WaitForSeconds(2f);
			StartCoroutine(ExtraSwitchBoostActive());
			UnityEngine.Object.Destroy(AimBoostTuto);
		}
		else
		{
			yield return new WaitForSeconds(2f);
			UnityEngine.Object.Destroy(AimBoostTuto);
			PreTutorialOpen();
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
		PreTutorialOpen();
		yield break;
	}

	private void PreTutorialOpen()
	{
		level = PlayerPrefs.GetInt("OpenLevel");
		int offerIndex = UnityEngine.Random.Range(0, 3);
		level = PlayerPrefs.GetInt("OpenLevel");
		// An ad offer appears only when a rewarded video is ready, the level is at least 2 and the
		// level is not in the listed set. Otherwise the plain goal target is shown.
		if (AMR.AMRSDK.isRewardedVideoReady() && level >= 2 && level != 15 && level != 26 && level != 35 && level != 37 && level != 98)
		{
			if (Target.activeSelf)
			{
				Target.SetActive(false);
			}
			// offerIndex runs from 0 to 2, so adsTutorial needs at least three entries.
			adsTutorial[offerIndex].SetActive(true);
		}
		else
		{
			if (!Target.activeSelf)
			{
				Target.SetActive(true);
			}
			for (int i = 0; i < adsTutorial.Length; i++)
			{
				if (adsTutorial[i].gameObject.activeSelf)
				{
					adsTutorial[i].SetActive(false);
				}
			}
		}
		// With both boosts active, the popup closes about 8 s after enable: 2 s per boost tutorial
		// plus the two 2 s waits here.
		StartCoroutine(PreTutorialClose());
	}

	public void MenuPlayBoosters()
	{
		if (GamePlay.Instance.GameStatus != GameState.Playing)
		{
			GamePlay.Instance.GameStatus = GameState.GameTutorial;
		}
	}

	public IEnumerator PreTutorialClose()
	{
		// For the first two seconds the popup cannot be dismissed by its button. A further two
		// seconds pass before it closes on its own.
		yield return new WaitForSeconds(2f);
		GetComponent<UnityEngine.UI.Button>().enabled = true;
		yield return new WaitForSeconds(2f);
		if (!PreTutorial.rewardButton)
		{
			ChangeGameStatus();
		}
		else
		{
			// Reward levels, where RewadLevels is 5, go straight to Playing. Other levels switch
			// to GameTutorial unless already Playing.
			if (PlayerPrefs.GetInt("RewadLevels") == 5)
			{
				GamePlay.Instance.GameStatus = GameState.Playing;
			}
			else
			{
				if (GamePlay.Instance.GameStatus != GameState.Playing)
				{
					GamePlay.Instance.GameStatus = GameState.GameTutorial;
				}
			}
		}
		// crownNumber 2, 3 or 4 selects which crown-boost component on the first child of
		// "-Meshes" is triggered. When the matching "Active" key is 1, randomInterval is called a
		// second time.
		if (PlayerPrefs.GetInt("crownNumber") == 2)
		{
			GameObject meshes = GameObject.Find("-Meshes");
			meshes.gameObject.transform.GetChild(0).GetComponent<CrownBoostDynamite>().randomInterval();
			if (PlayerPrefs.GetInt("DynamiteActive") == 1)
			{
				meshes.gameObject.transform.GetChild(0).GetComponent<CrownBoostDynamite>().randomInterval();
			}
			MenuPlayBoosters();
		}
		else
		{
			if (PlayerPrefs.GetInt("crownNumber") == 3)
			{
				GameObject meshes = GameObject.Find("-Meshes");
				meshes.gameObject.transform.GetChild(0).GetComponent<CrownBoostExtraBall>().randomInterval();
				if (PlayerPrefs.GetInt("ExtraBallActive") == 1)
				{
					meshes.gameObject.transform.GetChild(0).GetComponent<CrownBoostExtraBall>().randomInterval();
				}
				MenuPlayBoosters();
			}
			else
			{
				if (PlayerPrefs.GetInt("crownNumber") == 4)
				{
					GameObject meshes = GameObject.Find("-Meshes");
					meshes.gameObject.transform.GetChild(0).GetComponent<CrownBoostEagle>().randomInterval();
					if (PlayerPrefs.GetInt("EagleActive") == 1)
					{
						meshes.gameObject.transform.GetChild(0).GetComponent<CrownBoostEagle>().randomInterval();
					}
					MenuPlayBoosters();
				}
				else
				{
					MenuPlayBoosters();
				}
			}
		}
		gameObject.SetActive(false);
	}

	public void LoadLevel()
	{
		// Reward levels read their number from OpenLevel_reward. A stored 0 falls back to level 1.
		if (PlayerPrefs.GetInt("RewadLevels") == 5)
		{
			mainscript.Instance.currentLevel = PlayerPrefs.GetInt("OpenLevel_reward");
		}
		else
		{
			mainscript.Instance.currentLevel = PlayerPrefs.GetInt("OpenLevel");
		}
		if (mainscript.Instance.currentLevel == 0)
		{
			mainscript.Instance.currentLevel = 1;
		}
		LoadDataFromLocal(mainscript.Instance.currentLevel);
	}

	public bool LoadDataFromLocal(int currentLevel)
	{
		// Integer division pairs RG_number values: 3 and 4 both give folder 2, so level 12 loads
		// "RewardLevels_2/12".
		int folderNumber = (PlayerPrefs.GetInt("RG_number") + 1) / 2;
		if (PlayerPrefs.GetInt("RewadLevels") == 5)
		{
			TextAsset textAsset = Resources.Load("RewardLevels_" + folderNumber + "/" + currentLevel) as TextAsset;
			if (textAsset == null)
			{
				textAsset = (Resources.Load("RewardLevels_" + folderNumber + "/" + currentLevel) as TextAsset);
			}
			// If the asset is not found, textAsset is null and reading .text throws
			// NullReferenceException.
			ProcessGameDataFromString(textAsset.text);
		}
		else
		{
			TextAsset textAsset = Resources.Load("Levels/" + currentLevel) as TextAsset;
			if (textAsset == null)
			{
				textAsset = (Resources.Load("Levels/" + currentLevel) as TextAsset);
			}
			ProcessGameDataFromString(textAsset.text);
		}
		TargetIconDescription();
		return true;
	}

	private int ProcessGameDataFromString(string mapText)
	{
		// Empty lines are dropped, so line indexes below count only non-empty lines.
		string[] lines = mapText.Split(new string[]
		{
			"\n"
		}, StringSplitOptions.RemoveEmptyEntries);
		foreach (string text in lines)
		{
			if (text.StartsWith("MODE "))
			{
				// Trim removes a trailing carriage return, so "MODE 3\r" parses as 3. If several
				// MODE lines exist, the last one wins.
				PreTutorial.modeNumber = int.Parse(text.Replace("MODE", string.Empty).Trim());
			}
		}
		if (PreTutorial.modeNumber == 1)
		{
			if (lines[12].Split(new string[]
			{
				" "
			}, StringSplitOptions.RemoveEmptyEntries)[5].Contains("7"))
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
		// Only slots whose parent is active are updated. A mode outside 0–8 leaves the icons and
		// texts unchanged.
		switch (PreTutorial.modeNumber)
		{
			case 0:
				for (int i = 0; i < picture.Length; i++)
				{
					if (picture[i].gameObject.transform.parent.gameObject.activeSelf)
					{
						picture[i].sprite = pictures[0];
						label[i].text = "和小鸡汇合";
					}
				}
				break;
			case 1:
				for (int i = 0; i < picture.Length; i++)
				{
					if (picture[i].gameObject.transform.parent.gameObject.activeSelf)
					{
						picture[i].sprite = pictures[1];
						label[i].text = "小鸡救援行动";
					}
				}
				break;
			case 2:
				for (int i = 0; i < picture.Length; i++)
				{
					if (picture[i].gameObject.transform.parent.gameObject.activeSelf)
					{
						picture[i].sprite = pictures[2];
						label[i].text = "可爱动物救援行动";
					}
				}
				break;
			case 3:
				for (int i = 0; i < picture.Length; i++)
				{
					if (picture[i].gameObject.transform.parent.gameObject.activeSelf)
					{
						picture[i].sprite = pictures[3];
						label[i].text = "帮助小鸡逃脱";
					}
				}
				break;
			case 4:
				for (int i = 0; i < picture.Length; i++)
				{
					if (picture[i].gameObject.transform.parent.gameObject.activeSelf)
					{
						picture[i].sprite = pictures[4];
						label[i].text = "获得风车";
					}
				}
				break;
			case 5:
				for (int i = 0; i < picture.Length; i++)
				{
					if (picture[i].gameObject.transform.parent.gameObject.activeSelf)
					{
						picture[i].sprite = pictures[5];
						label[i].text = "小鸡救援行动";
					}
				}
				break;
			case 6:
				for (int i = 0; i < picture.Length; i++)
				{
					if (picture[i].gameObject.transform.parent.gameObject.activeSelf)
					{
						picture[i].sprite = pictures[6];
						label[i].text = "救出篮子里的小鸡";
					}
				}
				break;
			case 7:
				for (int i = 0; i < picture.Length; i++)
				{
					if (picture[i].gameObject.transform.parent.gameObject.activeSelf)
					{
						picture[i].sprite = pictures[7];
						label[i].text = "救出网里的泡泡们";
					}
				}
				break;
			case 8:
				for (int i = 0; i < picture.Length; i++)
				{
					if (picture[i].gameObject.transform.parent.gameObject.activeSelf)
					{
						picture[i].sprite = pictures[8];
						label[i].text = "收集马蹄铁";
					}
				}
				break;
		}
	}

	/// <summary>
	/// Does nothing once rewardButton is set. Otherwise it applies the same Playing / GameTutorial
	/// rule as the other status setters.
	/// </summary>
	public void ChangeGameStatus()
	{
		if (!PreTutorial.rewardButton)
		{
			if (PlayerPrefs.GetInt("RewadLevels") == 5)
			{
				GamePlay.Instance.GameStatus = GameState.Playing;
			}
			else
			{
				if (GamePlay.Instance.GameStatus != GameState.Playing)
				{
					GamePlay.Instance.GameStatus = GameState.GameTutorial;
				}
			}
		}
	}

	/// <summary>
	/// Same state rule as ChangeGameStatus but without the rewardButton check, for use after a
	/// rewarded video.
	/// </summary>
	public void ChangeGameStatusRewarded()
	{
		if (PlayerPrefs.GetInt("RewadLevels") == 5)
		{
			GamePlay.Instance.GameStatus = GameState.Playing;
		}
		else
		{
			if (GamePlay.Instance.GameStatus != GameState.Playing)
			{
				GamePlay.Instance.GameStatus = GameState.GameTutorial;
			}
		}
	}

	public void ClosePopup()
	{
		if (PlayerPrefs.GetInt("RewadLevels") == 5)
		{
			GamePlay.Instance.GameStatus = GameState.Playing;
		}
		else
		{
			if (GamePlay.Instance.GameStatus != GameState.Playing)
			{
				GamePlay.Instance.GameStatus = GameState.GameTutorial;
			}
		}
		// Deactivating here stops a pending PreTutorialClose, so its crown-boost calls are not
		// repeated. The code after this line still runs within this call.
		gameObject.SetActive(false);
		if (PlayerPrefs.GetInt("crownNumber") == 2)
		{
			GameObject meshes = GameObject.Find("-Meshes");
			meshes.gameObject.transform.GetChild(0).GetComponent<CrownBoostDynamite>().randomInterval();
			if (PlayerPrefs.GetInt("DynamiteActive") == 1)
			{
				meshes.gameObject.transform.GetChild(0).GetComponent<CrownBoostDynamite>().randomInterval();
			}
			MenuPlayBoosters();
		}
		else
		{
			if (PlayerPrefs.GetInt("crownNumber") == 3)
			{
				GameObject meshes = GameObject.Find("-Meshes");
				meshes.gameObject.transform.GetChild(0).GetComponent<CrownBoostExtraBall>().randomInterval();
				if (PlayerPrefs.GetInt("ExtraBallActive") == 1)
				{
					meshes.gameObject.transform.GetChild(0).GetComponent<CrownBoostExtraBall>().randomInterval();
				}
				MenuPlayBoosters();
			}
			else
			{
				if (PlayerPrefs.GetInt("crownNumber") == 4)
				{
					GameObject meshes = GameObject.Find("-Meshes");
					meshes.gameObject.transform.GetChild(0).GetComponent<CrownBoostEagle>().randomInterval();
					if (PlayerPrefs.GetInt("EagleActive") == 1)
					{
						meshes.gameObject.transform.GetChild(0).GetComponent<CrownBoostEagle>().randomInterval();
					}
					MenuPlayBoosters();
				}
				else
				{
					MenuPlayBoosters();
				}
			}
		}
	}
}
