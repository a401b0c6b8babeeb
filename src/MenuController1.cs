/*
 * Drives the main menu. It writes default unlock flags to PlayerPrefs, restores the saved map and
 * cash, and switches menu panels, weapon and map previews and cameras from button handlers. The
 * current map and gun are held in mapIndex and gunIndex. Each navigation or unlock step changes
 * one of these indexes or a PlayerPrefs key, then calls UnlockMaps or ReleaseGuns to redraw the
 * lock and select buttons from the stored flags. Ads are shown by sending messages to an object
 * named GameObjectAds and through AdsManager.instance. UnlokMapReward and ReleaseGunonADD write
 * the unlock flag for the current map or gun.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class MenuController1 : MonoBehaviour
{
	public GameObject exitPanel;

	/// <summary>
	/// Panels switched by SetUiPanels. Index 0 is the one SHowmain, HideMapGui and the select
	/// handlers return to. ShowGamePlay uses 1, StopSetting 2, ShowMapGui 3 and showWeapons 4.
	/// </summary>
	public GameObject[] UIPanels;

	/// <summary>
	/// Set once Update has shown a Unity ad or removed the banner, so Update stops checking.
	/// </summary>
	public bool unityAdsOnce;

	/// <summary>
	/// Parallel to waponspecs. NextFunction and BackFunction turn off the entry they leave in both
	/// arrays and turn on the one at the new gunIndex.
	/// </summary>
	public GameObject[] waponsList;

	public GameObject[] waponspecs;

	/// <summary>
	/// Cost of each gun, indexed by gunIndex and read by buy.
	/// </summary>
	public int[] gunPrice;

	/// <summary>
	/// Start, nextMap and BackMap turn on Maps[mapIndex]. The two navigation methods also turn off
	/// the map they leave.
	/// </summary>
	public GameObject[] Maps;

	/// <summary>
	/// Level objects. HideLevel expects at least eight entries, and ShowGamePlay turns on one of
	/// them according to the current map.
	/// </summary>
	public GameObject[] Levels;

	public GameObject levelGui;

	/// <summary>
	/// Map n is gated by the key level(n+1)Unlock, and map 0 has no key. nextMap and BackMap keep
	/// the value between 0 and 7.
	/// </summary>
	public int mapIndex;

	/// <summary>
	/// Gun n is gated by the key gun(n+1)Unlock; for example, index 1 reads gun2Unlock.
	/// </summary>
	public int gunIndex;

	public AudioClip btnClick;

	public GameObject[] gunpannelGui;

	/// <summary>
	/// Last value passed to SetUiPanels.
	/// </summary>
	private int currentPanel;

	public GameObject mainGui;

	public GameObject Settingobject;

	public GameObject mapGui;

	public GameObject nextButton;

	public GameObject prevButton;

	public GameObject lockButton;

	public GameObject selectButton;

	public GameObject cam1;

	public GameObject cam2;

	public GameObject lockGUn;

	public GameObject selectGun;

	public GameObject cashBox;

	public GameObject pricebg;

	public Text cash;

	/// <summary>
	/// Price backgrounds per gun, hidden once that gun is unlocked or bought.
	/// </summary>
	public GameObject[] pricbg;

	private void Start()
	{
		// Writes 0 only for level flags not yet stored, so every flag exists after the first
		// launch and saved values are kept.
		if (!PlayerPrefs.HasKey("level2Unlock"))
		{
			PlayerPrefs.SetInt("level2Unlock", 0);
		}
		if (!PlayerPrefs.HasKey("level3Unlock"))
		{
			PlayerPrefs.SetInt("level3Unlock", 0);
		}
		if (!PlayerPrefs.HasKey("level4Unlock"))
		{
			PlayerPrefs.SetInt("level4Unlock", 0);
		}
		if (!PlayerPrefs.HasKey("level5Unlock"))
		{
			PlayerPrefs.SetInt("level5Unlock", 0);
		}
		if (!PlayerPrefs.HasKey("level6Unlock"))
		{
			PlayerPrefs.SetInt("level6Unlock", 0);
		}
		if (!PlayerPrefs.HasKey("level7Unlock"))
		{
			PlayerPrefs.SetInt("level7Unlock", 0);
		}
		if (!PlayerPrefs.HasKey("level8Unlock"))
		{
			PlayerPrefs.SetInt("level8Unlock", 0);
		}
		// Shows panel 0 and the menu camera before the saved state is read.
		SetUiPanels(0);
		cam1.SetActive(true);
		AudioListener.volume = 1f;
		cashBox.SetActive(true);
		print(PlayerPrefs.GetInt("TotalCash"));
		// PlayerPrefs.GetInt returns 0 for a missing key, so a new install shows 0 cash.
		cash.text = PlayerPrefs.GetInt("TotalCash").ToString();
		// Same seeding for gun flags 1 to 18.
		if (!PlayerPrefs.HasKey("gun1Unlock"))
		{
			PlayerPrefs.SetInt("gun1Unlock", 0);
		}
		if (!PlayerPrefs.HasKey("gun2Unlock"))
		{
			PlayerPrefs.SetInt("gun2Unlock", 0);
		}
		if (!PlayerPrefs.HasKey("gun3Unlock"))
		{
			PlayerPrefs.SetInt("gun3Unlock", 0);
		}
		if (!PlayerPrefs.HasKey("gun4Unlock"))
		{
			PlayerPrefs.SetInt("gun4Unlock", 0);
		}
		if (!PlayerPrefs.HasKey("gun5Unlock"))
		{
			PlayerPrefs.SetInt("gun5Unlock", 0);
		}
		if (!PlayerPrefs.HasKey("gun6Unlock"))
		{
			PlayerPrefs.SetInt("gun6Unlock", 0);
		}
		if (!PlayerPrefs.HasKey("gun7Unlock"))
		{
			PlayerPrefs.SetInt("gun7Unlock", 0);
		}
		if (!PlayerPrefs.HasKey("gun8Unlock"))
		{
			PlayerPrefs.SetInt("gun8Unlock", 0);
		}
		if (!PlayerPrefs.HasKey("gun9Unlock"))
		{
			PlayerPrefs.SetInt("gun9Unlock", 0);
		}
		if (!PlayerPrefs.HasKey("gun10Unlock"))
		{
			PlayerPrefs.SetInt("gun10Unlock", 0);
		}
		if (!PlayerPrefs.HasKey("gun11Unlock"))
		{
			PlayerPrefs.SetInt("gun11Unlock", 0);
		}
		if (!PlayerPrefs.HasKey("gun12Unlock"))
		{
			PlayerPrefs.SetInt("gun12Unlock", 0);
		}
		if (!PlayerPrefs.HasKey("gun13Unlock"))
		{
			PlayerPrefs.SetInt("gun13Unlock", 0);
		}
		if (!PlayerPrefs.HasKey("gun14Unlock"))
		{
			PlayerPrefs.SetInt("gun14Unlock", 0);
		}
		if (!PlayerPrefs.HasKey("gun15Unlock"))
		{
			PlayerPrefs.SetInt("gun15Unlock", 0);
		}
		if (!PlayerPrefs.HasKey("gun16Unlock"))
		{
			PlayerPrefs.SetInt("gun16Unlock", 0);
		}
		if (!PlayerPrefs.HasKey("gun17Unlock"))
		{
			PlayerPrefs.SetInt("gun17Unlock", 0);
		}
		if (!PlayerPrefs.HasKey("gun18Unlock"))
		{
			PlayerPrefs.SetInt("gun18Unlock", 0);
		}
		// Restores the saved map. The stored value must be a valid index into Maps, because it is
		// used to turn on a map below.
		if (PlayerPrefs.HasKey("currentMap"))
		{
			mapIndex = PlayerPrefs.GetInt("currentMap");
			print(mapIndex);
		}
		else
		{
			PlayerPrefs.SetInt("currentMap", 0);
			mapIndex = PlayerPrefs.GetInt("currentMap");
		}
		// Hides every level object before the saved map is shown, then redraws the map and gun
		// buttons from the stored flags.
		HideLevel();
		Maps[mapIndex].SetActive(true);
		UnlockMaps();
		ReleaseGuns();
		// Sets time scale back to 1 so the menu runs at normal speed whatever value an earlier
		// scene left.
		Time.timeScale = 1f;
	}

	/// <summary>
	/// Shows either lockGUn or selectGun for the gun at gunIndex, based on its stored flag, where 0
	/// means locked. For indexes 0 to 3, an unlocked gun also hides its pricbg entry. Index 0 shows
	/// the select control whatever its flag holds. Indexes outside 0 to 18 leave both controls as
	/// they were.
	/// </summary>
	private void ReleaseGuns()
	{
		switch (gunIndex)
		{
		case 0:
			if (PlayerPrefs.GetInt("gun1Unlock") == 0)
			{
				lockGUn.SetActive(false);
				selectGun.SetActive(true);
				break;
			}
			lockGUn.SetActive(false);
			selectGun.SetActive(true);
			pricbg[0].SetActive(false);
			break;
		case 1:
			if (PlayerPrefs.GetInt("gun2Unlock") == 0)
			{
				lockGUn.SetActive(true);
				selectGun.SetActive(false);
				break;
			}
			lockGUn.SetActive(false);
			selectGun.SetActive(true);
			pricbg[1].SetActive(false);
			break;
		case 2:
			if (PlayerPrefs.GetInt("gun3Unlock") == 0)
			{
				lockGUn.SetActive(true);
				selectGun.SetActive(false);
				break;
			}
			lockGUn.SetActive(false);
			selectGun.SetActive(true);
			pricbg[2].SetActive(false);
			break;
		case 3:
			if (PlayerPrefs.GetInt("gun4Unlock") == 0)
			{
				lockGUn.SetActive(true);
				selectGun.SetActive(false);
				break;
			}
			lockGUn.SetActive(false);
			selectGun.SetActive(true);
			pricbg[3].SetActive(false);
			break;
		case 4:
			if (PlayerPrefs.GetInt("gun5Unlock") == 0)
			{
				lockGUn.SetActive(true);
				selectGun.SetActive(false);
				break;
			}
			lockGUn.SetActive(false);
			selectGun.SetActive(true);
			break;
		case 5:
			if (PlayerPrefs.GetInt("gun6Unlock") == 0)
			{
				lockGUn.SetActive(true);
				selectGun.SetActive(false);
				break;
			}
			lockGUn.SetActive(false);
			selectGun.SetActive(true);
			break;
		case 6:
			if (PlayerPrefs.GetInt("gun7Unlock") == 0)
			{
				lockGUn.SetActive(true);
				selectGun.SetActive(false);
				break;
			}
			lockGUn.SetActive(false);
			selectGun.SetActive(true);
			break;
		case 7:
			if (PlayerPrefs.GetInt("gun8Unlock") == 0)
			{
				lockGUn.SetActive(true);
				selectGun.SetActive(false);
				break;
			}
			lockGUn.SetActive(false);
			selectGun.SetActive(true);
			break;
		case 8:
			if (PlayerPrefs.GetInt("gun9Unlock") == 0)
			{
				lockGUn.SetActive(true);
				selectGun.SetActive(false);
				break;
			}
			lockGUn.SetActive(false);
			selectGun.SetActive(true);
			break;
		case 9:
			if (PlayerPrefs.GetInt("gun10Unlock") == 0)
			{
				lockGUn.SetActive(true);
				selectGun.SetActive(false);
				break;
			}
			lockGUn.SetActive(false);
			selectGun.SetActive(true);
			break;
		case 10:
			if (PlayerPrefs.GetInt("gun11Unlock") == 0)
			{
				lockGUn.SetActive(true);
				selectGun.SetActive(false);
				break;
			}
			lockGUn.SetActive(false);
			selectGun.SetActive(true);
			break;
		case 11:
			if (PlayerPrefs.GetInt("gun12Unlock") == 0)
			{
				lockGUn.SetActive(true);
				selectGun.SetActive(false);
				break;
			}
			lockGUn.SetActive(false);
			selectGun.SetActive(true);
			break;
		case 12:
			if (PlayerPrefs.GetInt("gun13Unlock") == 0)
			{
				lockGUn.SetActive(true);
				selectGun.SetActive(false);
				break;
			}
			lockGUn.SetActive(false);
			selectGun.SetActive(true);
			break;
		case 13:
			if (PlayerPrefs.GetInt("gun14Unlock") == 0)
			{
				lockGUn.SetActive(true);
				selectGun.SetActive(false);
				break;
			}
			lockGUn.SetActive(false);
			selectGun.SetActive(true);
			break;
		case 14:
			if (PlayerPrefs.GetInt("gun15Unlock") == 0)
			{
				lockGUn.SetActive(true);
				selectGun.SetActive(false);
				break;
			}
			lockGUn.SetActive(false);
			selectGun.SetActive(true);
			break;
		case 15:
			if (PlayerPrefs.GetInt("gun16Unlock") == 0)
			{
				lockGUn.SetActive(true);
				selectGun.SetActive(false);
				break;
			}
			lockGUn.SetActive(false);
			selectGun.SetActive(true);
			break;
		case 16:
			if (PlayerPrefs.GetInt("gun17Unlock") == 0)
			{
				lockGUn.SetActive(true);
				selectGun.SetActive(false);
				break;
			}
			lockGUn.SetActive(false);
			selectGun.SetActive(true);
			break;
		case 17:
			if (PlayerPrefs.GetInt("gun18Unlock") == 0)
			{
				lockGUn.SetActive(true);
				selectGun.SetActive(false);
				break;
			}
			lockGUn.SetActive(false);
			selectGun.SetActive(true);
			break;
		case 18:
			if (PlayerPrefs.GetInt("gun19Unlock") == 0)
			{
				lockGUn.SetActive(true);
				selectGun.SetActive(false);
				break;
			}
			lockGUn.SetActive(false);
			selectGun.SetActive(true);
			break;
		}
	}

	/// <summary>
	/// Shows lockButton instead of selectButton when the current map's flag is 0. Map 0, and any
	/// index outside 1 to 7, takes the default branch and is always selectable.
	/// </summary>
	private void UnlockMaps()
	{
		switch (mapIndex)
		{
		case 1:
			if (PlayerPrefs.GetInt("level2Unlock") == 0)
			{
				selectButton.SetActive(false);
				lockButton.SetActive(true);
			}
			else
			{
				selectButton.SetActive(true);
				lockButton.SetActive(false);
			}
			break;
		case 2:
			if (PlayerPrefs.GetInt("level3Unlock") == 0)
			{
				selectButton.SetActive(false);
				lockButton.SetActive(true);
			}
			else
			{
				selectButton.SetActive(true);
				lockButton.SetActive(false);
			}
			break;
		case 3:
			if (PlayerPrefs.GetInt("level4Unlock") == 0)
			{
				selectButton.SetActive(false);
				lockButton.SetActive(true);
			}
			else
			{
				selectButton.SetActive(true);
				lockButton.SetActive(false);
			}
			break;
		case 4:
			if (PlayerPrefs.GetInt("level5Unlock") == 0)
			{
				selectButton.SetActive(false);
				lockButton.SetActive(true);
			}
			else
			{
				selectButton.SetActive(true);
				lockButton.SetActive(false);
			}
			break;
		case 5:
			if (PlayerPrefs.GetInt("level6Unlock") == 0)
			{
				selectButton.SetActive(false);
				lockButton.SetActive(true);
			}
			else
			{
				selectButton.SetActive(true);
				lockButton.SetActive(false);
			}
			break;
		case 6:
			if (PlayerPrefs.GetInt("level7Unlock") == 0)
			{
				selectButton.SetActive(false);
				lockButton.SetActive(true);
			}
			else
			{
				selectButton.SetActive(true);
				lockButton.SetActive(false);
			}
			break;
		case 7:
			if (PlayerPrefs.GetInt("level8Unlock") == 0)
			{
				selectButton.SetActive(false);
				lockButton.SetActive(true);
			}
			else
			{
				selectButton.SetActive(true);
				lockButton.SetActive(false);
			}
			break;
		default:
			selectButton.SetActive(true);
			lockButton.SetActive(false);
			break;
		}
	}

	private void UnlockByWatchVid()
	{
		// GameObject.Find only sees active objects, so an active object named GameObjectAds must
		// exist in the scene.
		GameObject.Find("GameObjectAds").SendMessage("showAdMobIntertitialMap");
	}

	/// <summary>
	/// Opens the quit confirmation. yesBtn quits the application and noBtn closes the panel again.
	/// </summary>
	public void Exit()
	{
		exitPanel.SetActive(true);
	}

	public void yesBtn()
	{
		// Application.Quit has no effect inside the Unity editor.
		Application.Quit();
	}

	public void noBtn()
	{
		exitPanel.SetActive(false);
	}

	/// <summary>
	/// Sets the current map's flag to 1 and redraws the map buttons. Map 0 writes nothing because
	/// it has no key.
	/// </summary>
	private void UnlokMapReward()
	{
		switch (mapIndex)
		{
		case 1:
			PlayerPrefs.SetInt("level2Unlock", 1);
			break;
		case 2:
			PlayerPrefs.SetInt("level3Unlock", 1);
			break;
		case 3:
			PlayerPrefs.SetInt("level4Unlock", 1);
			break;
		case 4:
			PlayerPrefs.SetInt("level5Unlock", 1);
			break;
		case 5:
			PlayerPrefs.SetInt("level6Unlock", 1);
			break;
		case 6:
			PlayerPrefs.SetInt("level7Unlock", 1);
			break;
		case 7:
			PlayerPrefs.SetInt("level8Unlock", 1);
			break;
		}
		Debug.Log("click Me");
		UnlockMaps();
	}

	public void unlockGunshere()
	{
		GameObject.Find("GameObjectAds").SendMessage("showAdMobIntertitialGun");
	}

	/// <summary>
	/// Marks the gun at gunIndex as unlocked, then redraws the gun controls through ReleaseGuns;
	/// for example, index 4 writes gun5Unlock = 1. buy reuses this method after taking the price.
	/// </summary>
	public void ReleaseGunonADD()
	{
		switch (gunIndex)
		{
		case 0:
			PlayerPrefs.SetInt("gun1Unlock", 1);
			break;
		case 1:
			PlayerPrefs.SetInt("gun2Unlock", 1);
			print("gun2unlock");
			break;
		case 2:
			PlayerPrefs.SetInt("gun3Unlock", 1);
			break;
		case 3:
			PlayerPrefs.SetInt("gun4Unlock", 1);
			break;
		case 4:
			PlayerPrefs.SetInt("gun5Unlock", 1);
			break;
		case 5:
			PlayerPrefs.SetInt("gun6Unlock", 1);
			break;
		case 6:
			PlayerPrefs.SetInt("gun7Unlock", 1);
			break;
		case 7:
			PlayerPrefs.SetInt("gun8Unlock", 1);
			break;
		case 8:
			PlayerPrefs.SetInt("gun9Unlock", 1);
			break;
		case 9:
			PlayerPrefs.SetInt("gun10Unlock", 1);
			break;
		case 10:
			PlayerPrefs.SetInt("gun11Unlock", 1);
			break;
		case 11:
			PlayerPrefs.SetInt("gun12Unlock", 1);
			break;
		case 12:
			PlayerPrefs.SetInt("gun13Unlock", 1);
			break;
		case 13:
			PlayerPrefs.SetInt("gun14Unlock", 1);
			break;
		case 14:
			PlayerPrefs.SetInt("gun15Unlock", 1);
			break;
		case 15:
			PlayerPrefs.SetInt("gun16Unlock", 1);
			break;
		case 16:
			PlayerPrefs.SetInt("gun17Unlock", 1);
			break;
		case 17:
			PlayerPrefs.SetInt("gun18Unlock", 1);
			break;
		case 18:
			PlayerPrefs.SetInt("gun19Unlock", 1);
			break;
		case 19:
			PlayerPrefs.SetInt("gun20Unlock", 1);
			break;
		}
		ReleaseGuns();
	}

	public void SHowmain()
	{
		SetUiPanels(0);
	}

	/// <summary>
	/// Steps forward only while gunIndex is below 3, so index 3 is the last gun reachable here. For
	/// example, from 2 it turns off entry 2 and turns on entry 3 in both arrays, plays the click
	/// and redraws the lock state.
	/// </summary>
	private void NextFunction()
	{
		if (gunIndex < 3)
		{
			gunIndex++;
			waponsList[gunIndex - 1].SetActive(false);
			waponsList[gunIndex].SetActive(true);
			waponspecs[gunIndex - 1].SetActive(false);
			waponspecs[gunIndex].SetActive(true);
			ButtonClick();
			ReleaseGuns();
		}
	}

	/// <summary>
	/// Plays the click only when soundfx is 1. It needs an AudioSource on this same object.
	/// </summary>
	private void ButtonClick()
	{
		if (PlayerPrefs.GetInt("soundfx") == 1)
		{
			GetComponent<AudioSource>().PlayOneShot(btnClick);
		}
	}

	/// <summary>
	/// Mirror of NextFunction that swaps the entries before decrementing. For example, from 1 it
	/// shows entry 0, hides entry 1 and ends at 0.
	/// </summary>
	private void BackFunction()
	{
		if (gunIndex > 0)
		{
			waponsList[gunIndex - 1].SetActive(true);
			waponsList[gunIndex].SetActive(false);
			waponspecs[gunIndex - 1].SetActive(true);
			waponspecs[gunIndex].SetActive(false);
			gunIndex--;
			ButtonClick();
			ReleaseGuns();
		}
	}

	/// <summary>
	/// Saves gunIndex as selectedGun, switches back to cam1 and returns to panel 0.
	/// </summary>
	private void SelectedGun()
	{
		cam1.SetActive(true);
		cam2.SetActive(false);
		PlayerPrefs.SetInt("selectedGun", gunIndex);
		ReleaseGuns();
		print(gunIndex);
		ButtonClick();
		SetUiPanels(0);
	}

	/// <summary>
	/// Takes the price only when the stored cash covers it; otherwise nothing changes. For example,
	/// 500 cash and a price of 300 stores and shows 200, then marks the gun unlocked through
	/// ReleaseGunonADD.
	/// </summary>
	public void buy()
	{
		print(PlayerPrefs.GetInt("TotalCash"));
		if (PlayerPrefs.GetInt("TotalCash") >= gunPrice[gunIndex])
		{
			lockGUn.SetActive(false);
			int totalCash = PlayerPrefs.GetInt("TotalCash");
			totalCash -= gunPrice[gunIndex];
			PlayerPrefs.SetInt("TotalCash", totalCash);
			cash.text = totalCash.ToString();
			ReleaseGunonADD();
			print(gunIndex);
			// Stores the index of the gun just bought, not a count of guns.
			PlayerPrefs.SetInt("totalgunUnlock", gunIndex);
			pricbg[gunIndex].SetActive(false);
		}
	}

	private void hideWeapons()
	{
		cam1.SetActive(true);
		cam2.SetActive(false);
		gunpannelGui[0].SetActive(false);
		gunpannelGui[1].SetActive(false);
		SetUiPanels(0);
		ButtonClick();
	}

	/// <summary>
	/// Switches to cam2 and panel 4 and turns both gun panel objects on. hideWeapons reverses each
	/// of these steps.
	/// </summary>
	public void showWeapons()
	{
		cam2.SetActive(true);
		cam1.SetActive(false);
		gunpannelGui[0].SetActive(true);
		gunpannelGui[1].SetActive(true);
		SetUiPanels(4);
		ButtonClick();
	}

	public void StopSetting()
	{
		SetUiPanels(2);
	}

	public void ShowMapGui()
	{
		SetUiPanels(3);
		ButtonClick();
	}

	public void HideMapGui()
	{
		print("hide");
		SetUiPanels(0);
		ButtonClick();
	}

	/// <summary>
	/// Turns on only UIPanels[value] and turns off the rest. A value outside the array leaves every
	/// panel off.
	/// </summary>
	public void SetUiPanels(int value)
	{
		currentPanel = value;
		for (int i = 0; i < UIPanels.Length; i++)
		{
			if (i == value)
			{
				UIPanels[i].SetActive(true);
			}
			else
			{
				UIPanels[i].SetActive(false);
			}
		}
	}

	/// <summary>
	/// Advances while mapIndex is below 7, then updates the arrow buttons. For example, from 6 it
	/// turns Maps[7] on and Maps[6] off, hides Next because 7 is the last map, shows Previous and
	/// redraws the lock buttons for map 7.
	/// </summary>
	private void nextMap()
	{
		if (mapIndex < 7)
		{
			mapIndex++;
			Maps[mapIndex].SetActive(true);
			Maps[mapIndex - 1].SetActive(false);
		}
		ButtonClick();
		if (mapIndex == 7)
		{
			nextButton.SetActive(false);
		}
		if (mapIndex > 0)
		{
			prevButton.SetActive(true);
		}
		UnlockMaps();
	}

	private void BackMap()
	{
		// Map 1 steps back to map 0, so Previous hides before the decrement.
		if (mapIndex <= 1)
		{
			prevButton.SetActive(false);
		}
		// For example, from 1 it turns Maps[1] off and Maps[0] on, ends at 0, and then shows Next.
		if (mapIndex > 0)
		{
			Maps[mapIndex].SetActive(false);
			Maps[mapIndex - 1].SetActive(true);
			mapIndex--;
		}
		if (mapIndex < 7)
		{
			nextButton.SetActive(true);
		}
		ButtonClick();
		UnlockMaps();
	}

	/// <summary>
	/// Saves mapIndex as currentMap so Start restores it on the next launch. Reading it back leaves
	/// mapIndex unchanged.
	/// </summary>
	private void SelectedMap()
	{
		PlayerPrefs.SetInt("currentMap", mapIndex);
		mapIndex = PlayerPrefs.GetInt("currentMap");
		ButtonClick();
		SetUiPanels(0);
	}

	/// <summary>
	/// Opens panel 1 and turns on the level object for the current map if that map's flag is 1; a
	/// locked map falls back to Levels[0]. For example, mapIndex 3 with level4Unlock 0 shows
	/// Levels[0]. An index outside 0 to 7 turns on no level.
	/// </summary>
	public void ShowGamePlay()
	{
		ButtonClick();
		SetUiPanels(1);
		switch (mapIndex)
		{
		case 0:
			Levels[0].SetActive(true);
			break;
		case 1:
			if (PlayerPrefs.GetInt("level2Unlock") == 1)
			{
				Levels[1].SetActive(true);
			}
			else
			{
				Levels[0].SetActive(true);
			}
			break;
		case 2:
			if (PlayerPrefs.GetInt("level3Unlock") == 1)
			{
				Levels[2].SetActive(true);
			}
			else
			{
				Levels[0].SetActive(true);
			}
			break;
		case 3:
			if (PlayerPrefs.GetInt("level4Unlock") == 1)
			{
				Levels[3].SetActive(true);
			}
			else
			{
				Levels[0].SetActive(true);
			}
			break;
		case 4:
			if (PlayerPrefs.GetInt("level5Unlock") == 1)
			{
				Levels[4].SetActive(true);
			}
			else
			{
				Levels[0].SetActive(true);
			}
			break;
		case 5:
			if (PlayerPrefs.GetInt("level6Unlock") == 1)
			{
				Levels[5].SetActive(true);
			}
			else
			{
				Levels[0].SetActive(true);
			}
			break;
		case 6:
			if (PlayerPrefs.GetInt("level7Unlock") == 1)
			{
				Levels[6].SetActive(true);
			}
			else
			{
				Levels[0].SetActive(true);
			}
			break;
		case 7:
			if (PlayerPrefs.GetInt("level8Unlock") == 1)
			{
				Levels[7].SetActive(true);
			}
			else
			{
				Levels[0].SetActive(true);
			}
			break;
		}
	}

	public void HideLevel()
	{
		// Loops over a fixed count of eight, so Levels needs at least eight elements.
		for (int i = 0; i < 8; i++)
		{
			Levels[i].SetActive(false);
		}
		levelGui.SetActive(false);
	}

	/// <summary>
	/// Runs until unityAdsOnce is set. In the scene with build index 1 it shows a Unity ad once one
	/// is ready, and whenever AdsManager.instance exists it removes that object's banner. Either
	/// step stops further checks.
	/// </summary>
	private void Update()
	{
		if (!unityAdsOnce)
		{
			if (SceneManager.GetActiveScene().buildIndex == 1 && Advertisement.IsReady())
			{
				Advertisement.Show();
				unityAdsOnce = true;
				Debug.Log("Ads");
			}
			// A UnityEngine.Object tests false when it is missing or destroyed.
			if (AdsManager.instance)
			{
				AdsManager.instance.destroy_banner();
				unityAdsOnce = true;
			}
		}
	}

	/// <summary>
	/// Opens an external store page through the system URL handler, as More does.
	/// </summary>
	public void Rate()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.galtetor.frontline.ssg.armycommando.gun.shooting.game");
	}

	public void More()
	{
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Galtetor&hl");
	}

	/// <summary>
	/// Forwards to AdsManager only when its instance exists, so this and requestBanner2 do nothing
	/// without one.
	/// </summary>
	public void destroyBanner2()
	{
		if (AdsManager.instance)
		{
			AdsManager.instance.destroy_banner2();
		}
	}

	public void requestBanner2()
	{
		if (AdsManager.instance)
		{
			AdsManager.instance.ShowBanner2();
		}
	}
}
