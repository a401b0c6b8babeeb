/*
 * Drives MenuController1 with messages to the MenuController object and checks PlayerPrefs, the
 * printed lines and which objects are shown. Tests that need saved values set them and call
 * Program.LoadMenu again, which rebuilds the scene and reruns Awake and Start over those values.
 * Map index i pairs with the key level(i+1)Unlock and gun index i with gun(i+1)Unlock: map 2 shows
 * as selectable when level3Unlock is 1, and buying gun 1 sets gun2Unlock.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

/// <summary>
/// The jobs of MenuController1, driven as a person drives the example.
/// </summary>
public class MenuTests : SceneTest
{
	[Fact]
	public void StartSeedsMissingFlagsKeepsSavedOnesAndShowsSavedState()
	{
		PlayerPrefs.DeleteAll();
		PlayerPrefs.SetInt("level3Unlock", 1);
		PlayerPrefs.SetInt("gun2Unlock", 1);
		PlayerPrefs.SetInt("TotalCash", 700);
		PlayerPrefs.SetInt("currentMap", 2);
		// A timeScale of 0 before loading checks that Start puts it back to 1.
		Time.timeScale = 0f;
		menu = Program.LoadMenu();
		// Missing keys are seeded at 0, while the saved 1s survive.
		Assert.True(PlayerPrefs.HasKey("level2Unlock") && PlayerPrefs.HasKey("gun18Unlock"));
		Assert.Equal(new[] { 0, 1, 0, 1 }, new[] { "level2Unlock", "level3Unlock", "gun1Unlock", "gun2Unlock" }.Select(PlayerPrefs.GetInt));
		Assert.True(menu.UIPanels[0].activeSelf);
		Assert.Equal("700", menu.cash.text);
		Assert.True(Shown("Map2") && Shown("MapSelectBtn") && !Shown("MapLockBtn") && !Shown("Map0"));
		Assert.DoesNotContain(menu.Levels, l => l.activeSelf);
		Assert.Equal(1f, Time.timeScale);
	}

	[Fact]
	public void BrowsingMapsStaysWithinTheEightMaps()
	{
		// On a first run map 1 is locked, so the lock button replaces select.
		Run("MenuController nextMap");
		Assert.True(Shown("Map1") && !Shown("Map0") && Shown("PrevMapBtn") && Shown("MapLockBtn") && !Shown("MapSelectBtn"));
		// Seven more presses, eight in all, stop at index 7 and hide the next button.
		Run(Enumerable.Repeat("MenuController nextMap", 7).ToArray());
		Assert.Equal(7, menu.mapIndex);
		Assert.True(Shown("Map7") && !Shown("NextMapBtn"));
		Run(Enumerable.Repeat("MenuController BackMap", 7).ToArray());
		Assert.Equal(0, menu.mapIndex);
		Assert.True(Shown("Map0") && Shown("NextMapBtn") && Shown("MapSelectBtn") && !Shown("MapLockBtn") && !Shown("PrevMapBtn"));
		// Back at index 0, a further press changes nothing.
		Run("MenuController BackMap");
		Assert.Equal(0, menu.mapIndex);
		Assert.True(Shown("Map0") && !Shown("PrevMapBtn"));
	}

	[Fact]
	public void ChosenMapIsShownAgainAfterARestart()
	{
		// Two nextMap presses reach index 2, which SelectedMap saves as currentMap and a reload
		// shows again.
		Run("MenuController ShowMapGui", "MenuController nextMap", "MenuController nextMap", "MenuController SelectedMap");
		Assert.Equal(2, PlayerPrefs.GetInt("currentMap"));
		Assert.True(Shown("MainGui"));
		menu = Program.LoadMenu();
		Assert.Equal(2, menu.mapIndex);
		Assert.True(Shown("Map2") && !Shown("Map0"));
	}

	[Fact]
	public void WatchedAdUnlocksTheShownMapOnly()
	{
		// On map 0 the reward unlocks nothing: levels 2 to 8 stay 0.
		Run("MenuController UnlokMapReward");
		Assert.DoesNotContain(Enumerable.Range(2, 7), i => PlayerPrefs.GetInt("level" + i + "Unlock") != 0);
		// UnlockByWatchVid prints the map interstitial call, yet the lock stays until the reward
		// message arrives.
		Assert.Contains("AdsManager.showAdMobIntertitialMap", Run("MenuController nextMap", "MenuController UnlockByWatchVid"));
		Assert.True(Shown("MapLockBtn"));
		Run("MenuController UnlokMapReward");
		Assert.Equal(1, PlayerPrefs.GetInt("level2Unlock"));
		Assert.True(Shown("MapSelectBtn") && !Shown("MapLockBtn"));
	}

	[Theory]
	[InlineData(0, 0)]
	[InlineData(1, 1)]
	public void PlayShowsTheMapsLevelOrLevelZeroWhenLocked(int level2Unlock, int expectedLevel)
	{
		// Map 1 shows Level1 when level2Unlock is 1 and falls back to Level0 when it is 0.
		PlayerPrefs.SetInt("level2Unlock", level2Unlock);
		Run("MenuController nextMap", "MenuController ShowGamePlay");
		Assert.True(Shown("GamePlayGui") && !Shown("MainGui"));
		Assert.Equal(new[] { expectedLevel }, Enumerable.Range(0, 8).Where(i => menu.Levels[i].activeSelf));
	}

	[Fact]
	public void BrowsingGunsSwapsGunAndSpecsWithinTheFour()
	{
		Run("MenuController NextFunction");
		Assert.True(Shown("Gun1") && Shown("GunSpecs1") && !Shown("Gun0") && !Shown("GunSpecs0"));
		Assert.True(Shown("GunLockBtn") && !Shown("GunSelectBtn"));
		Run(Enumerable.Repeat("MenuController NextFunction", 3).ToArray());
		Assert.Equal(3, menu.gunIndex);
		// Four back presses from 3 stop at 0.
		Run(Enumerable.Repeat("MenuController BackFunction", 4).ToArray());
		Assert.Equal(0, menu.gunIndex);
		Assert.True(Shown("Gun0") && Shown("GunSpecs0") && !Shown("Gun1"));
		Assert.True(Shown("GunSelectBtn") && !Shown("GunLockBtn"));
	}

	[Fact]
	public void BuyingAGunTakesItsPriceOnlyWhenCashCoversIt()
	{
		PlayerPrefs.SetInt("TotalCash", 700);
		menu = Program.LoadMenu();
		// On locked map 1, buying gun 1 for 500 of 700 leaves 200 and sets gun2Unlock to 1, while
		// the map lock stays shown.
		Run("MenuController nextMap", "MenuController showWeapons", "MenuController NextFunction", "MenuController buy");
		Assert.Equal(200, PlayerPrefs.GetInt("TotalCash"));
		Assert.Equal("200", menu.cash.text);
		Assert.Equal(1, PlayerPrefs.GetInt("gun2Unlock"));
		Assert.Equal(1, PlayerPrefs.GetInt("totalgunUnlock"));
		Assert.True(Shown("GunSelectBtn") && !Shown("GunLockBtn") && !Shown("PriceTag1"));
		Assert.True(Shown("MapLockBtn"));
		// Gun 2 costs 1000, more than the 200 left, so nothing is spent or unlocked.
		Run("MenuController NextFunction", "MenuController buy");
		Assert.Equal(200, PlayerPrefs.GetInt("TotalCash"));
		Assert.Equal(0, PlayerPrefs.GetInt("gun3Unlock"));
		Assert.True(Shown("GunLockBtn") && Shown("PriceTag2"));
	}

	[Fact]
	public void WatchedAdUnlocksTheShownGun()
	{
		Assert.Contains("AdsManager.showAdMobIntertitialGun", Run("MenuController NextFunction", "MenuController unlockGunshere"));
		// The test sends the ad network's reply itself.
		Run("MenuController ReleaseGunonADD");
		Assert.Equal(1, PlayerPrefs.GetInt("gun2Unlock"));
		Assert.True(Shown("GunSelectBtn") && !Shown("GunLockBtn"));
	}

	[Fact]
	public void ChosenGunIsSavedAndTheMainPanelReturns()
	{
		// Two presses reach gun index 2, which is saved as selectedGun.
		Run("MenuController showWeapons", "MenuController NextFunction", "MenuController NextFunction", "MenuController SelectedGun");
		Assert.Equal(2, PlayerPrefs.GetInt("selectedGun"));
		Assert.True(Shown("MainGui") && !Shown("WeaponGui") && Shown("Camera1") && !Shown("Camera2"));
	}

	[Fact]
	public void EachPanelButtonShowsItsOnePanel()
	{
		Run("MenuController showWeapons");
		Assert.Equal(new[] { "WeaponGui" }, menu.UIPanels.Where(p => p.activeSelf).Select(p => p.name));
		Assert.True(Shown("Camera2") && !Shown("Camera1") && Shown("GunPanelLeft") && Shown("GunPanelRight"));
		Run("MenuController hideWeapons");
		Assert.True(Shown("MainGui") && Shown("Camera1") && !Shown("Camera2") && !Shown("GunPanelLeft") && !Shown("GunPanelRight"));
		// Each message leaves exactly its one panel shown.
		foreach ((string message, string panel) in new[] { ("ShowMapGui", "MapGui"), ("HideMapGui", "MainGui"), ("StopSetting", "SettingGui"), ("SHowmain", "MainGui") })
		{
			Run("MenuController " + message);
			Assert.Equal(new[] { panel }, menu.UIPanels.Where(p => p.activeSelf).Select(p => p.name));
		}
	}

	[Fact]
	public void ExitAsksBeforeQuitting()
	{
		Run("MenuController Exit");
		Assert.True(Shown("ExitPanel"));
		Run("MenuController noBtn");
		Assert.False(Shown("ExitPanel"));
		// Only yesBtn, after Exit, quits.
		Assert.Contains("Application.Quit", Run("MenuController Exit", "MenuController yesBtn"));
	}

	[Fact]
	public void RateAndMoreOpenTheirStorePages()
	{
		// Single fails if a click or any other line is printed too.
		Assert.StartsWith("Application.OpenURL: https://play.google.com/store/apps/details?id=", Run("MenuController Rate").Single());
		Assert.StartsWith("Application.OpenURL: https://play.google.com/store/apps/developer?id=", Run("MenuController More").Single());
	}

	[Fact]
	public void FirstFrameOfTheMenuShowsOneAdAndRemovesTheBanner()
	{
		// Over two frames, the video ad and the banner removal each happen once.
		string[] lines = Run("frame", "frame");
		Assert.Single(lines, "Advertisement.Show: video ad");
		Assert.Single(lines, "AdsManager.destroy_banner");
		Assert.Equal(new[] { "AdsManager.destroy_banner2", "AdsManager.ShowBanner2" }, Run("MenuController destroyBanner2", "MenuController requestBanner2"));
	}

	[Fact]
	public void AnotherSceneWithoutAdsManagerShowsNothingAndKeepsChecking()
	{
		// Scene 2 has no AdsManager, and AdsManager.instance still refers to the manager that
		// LoadScene destroyed; this menu gets no Awake or Start, only Update and the two messages.
		SceneManager.LoadScene(2);
		GameObject menuObject = new GameObject("MenuController");
		MenuController1 other = menuObject.AddComponent<MenuController1>();
		Assert.Empty(Run("frame", "MenuController destroyBanner2", "MenuController requestBanner2"));
		Assert.False(other.unityAdsOnce);
	}

	[Fact]
	public void ClickSoundPlaysOnlyWhileSoundIsOn()
	{
		Assert.Contains("AudioSource.PlayOneShot: ButtonClick", Run("MenuController nextMap"));
		// With soundfx at 2, the same press prints no audio line.
		PlayerPrefs.SetInt("soundfx", 2);
		Assert.DoesNotContain(Run("MenuController nextMap"), l => l.StartsWith("AudioSource"));
	}
}
