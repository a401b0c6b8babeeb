// The start: plays Unity's part for the main menu. It loads the menu as scene build index 1 and builds
// its objects in code (there is no scene file), sends Awake and Start, then reads a command a line:
// "<object> <message>" sends the message to the active object of that name (a click, a button event,
// the ad network's reply), "frame [seconds]" runs one frame. After each line it prints the active objects.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Keeps no state of its own: objects live in SceneManager's list and saved values in PlayerPrefs,
/// so a second LoadMenu call, as the tests make, destroys the earlier objects and builds a fresh
/// set.
/// </summary>
public static class Program
{
	public static void Main()
	{
		LoadMenu();
		PrintActiveObjects();
		string line;
		// ReadLine returns null at the end of input, which ends the loop; a line that Command
		// rejects is still followed by the active list.
		while ((line = Console.ReadLine()) != null)
		{
			Command(line);
			PrintActiveObjects();
		}
	}

	/// <summary>
	/// Loads the menu scene, wires every script's public fields and sends Awake and Start.
	/// </summary>
	public static MenuController1 LoadMenu()
	{
		// Must come first: LoadScene destroys and forgets every object registered so far, and each
		// GameObject built after it joins the new scene through its constructor.
		SceneManager.LoadScene(1);
		// One clip is shared by each script's btnClick, so the click lines print ButtonClick
		// whichever script made them.
		AudioClip click = new AudioClip { name = "ButtonClick" };

		GameObject ads = new GameObject("GameObjectAds");
		ads.AddComponent<AdsManager>();

		// Animated adds the Animator that the animation scripts fetch in Start; Animator.Play
		// prints this object's name with the state.
		GameObject settingsPanel = Animated("SettingsPanel");
		settingsPanel.AddComponent<SettingAnimationLoader>();
		GameObject compaign1 = Animated("Compaign1Levels");
		compaign1.AddComponent<compaign1Animation>();
		compaign1.AddComponent<Compaign1Controller>();
		GameObject compaign2 = Animated("Compaign2Levels");
		compaign2.AddComponent<compaign2Animation>();
		GameObject compaign3 = Animated("Compaign3Levels");
		compaign3.AddComponent<compaign3Animation>();

		GameObject menuObject = new GameObject("MenuController");
		menuObject.AddComponent<AudioSource>();
		MenuController1 menu = menuObject.AddComponent<MenuController1>();
		// Order matters: mainGui is index 0 and mapGui index 3. All five are built inactive, and
		// the tests expect Start to leave only index 0 shown.
		menu.UIPanels = Objects(false, "MainGui", "GamePlayGui", "SettingGui", "MapGui", "WeaponGui");
		menu.mainGui = menu.UIPanels[0];
		menu.mapGui = menu.UIPanels[3];
		menu.Settingobject = settingsPanel;
		menu.exitPanel = Objects(false, "ExitPanel")[0];
		menu.waponsList = Objects(false, "Gun0", "Gun1", "Gun2", "Gun3");
		// Each gun and its specs start hidden, then index 0 of each is shown, so gun 0 is on view
		// as browsing begins.
		menu.waponsList[0].SetActive(true);
		menu.waponspecs = Objects(false, "GunSpecs0", "GunSpecs1", "GunSpecs2", "GunSpecs3");
		menu.waponspecs[0].SetActive(true);
		// Prices pair with Gun0 to Gun3 by index: buying index 1 with 700 cash leaves 200.
		menu.gunPrice = new[] { 0, 500, 1000, 1500 };
		menu.pricbg = Objects(true, "PriceTag0", "PriceTag1", "PriceTag2", "PriceTag3");
		menu.pricebg = Objects(true, "PriceBg")[0];
		menu.Maps = Objects(false, Enumerable.Range(0, 8).Select(i => "Map" + i).ToArray());
		menu.Levels = Objects(false, Enumerable.Range(0, 8).Select(i => "Level" + i).ToArray());
		menu.levelGui = Objects(false, "LevelGui")[0];
		menu.btnClick = click;
		menu.gunpannelGui = Objects(false, "GunPanelLeft", "GunPanelRight");
		// Set for map 0: the next button shows, while the previous, lock and select buttons stay
		// hidden until Start or browsing changes them.
		menu.nextButton = Objects(true, "NextMapBtn")[0];
		menu.prevButton = Objects(false, "PrevMapBtn")[0];
		menu.lockButton = Objects(false, "MapLockBtn")[0];
		menu.selectButton = Objects(false, "MapSelectBtn")[0];
		menu.cam1 = Objects(true, "Camera1")[0];
		menu.cam2 = Objects(false, "Camera2")[0];
		menu.lockGUn = Objects(false, "GunLockBtn")[0];
		menu.selectGun = Objects(false, "GunSelectBtn")[0];
		menu.cashBox = Objects(true, "CashBox")[0];
		menu.cash = new GameObject("CashText").AddComponent<Text>();

		foreach (string name in new[] { "PlayBtn", "Settings" })
		{
			TextureController button = Button(name).AddComponent<TextureController>();
			// normalTex is the texture Button attached, whose name ends in Normal, so hovering
			// swaps between names ending in Hover and Normal.
			button.normalTex = button.GetComponent<GUITexture>().texture as Texture2D;
			button.hoverTex = new Texture2D { name = name + "Hover" };
			button.Levelloadobject = menu.mapGui;
			button.Settingobject = settingsPanel;
			button.compaign1Levels = compaign1;
			button.compaign2Levels = compaign2;
			button.compaign3Levels = compaign3;
			button.btnClick = click;
		}
		TextureController2 moreGames = Button("MoreGamesBtn").AddComponent<TextureController2>();
		moreGames.normalTex = moreGames.GetComponent<GUITexture>().texture as Texture2D;
		moreGames.hoverTex = new Texture2D { name = "MoreGamesBtnHover" };
		moreGames.loadURL = "https://play.google.com/store/apps/developer?id=Example+Developer";
		new GameObject("CloseSettingBtn").AddComponent<RemoveSetting>();

		GameObject soundButton = new GameObject("SoundBtn");
		soundButton.AddComponent<AudioSource>();
		soundfxController sound = soundButton.AddComponent<soundfxController>();
		sound.OnTexture = new Texture2D { name = "SoundOn" };
		sound.OffTexture = new Texture2D { name = "SoundOff" };
		sound.btnClick = click;
		sound.soundOn = Objects(true, "SoundOnIcon")[0];
		sound.soundOff = Objects(false, "SoundOffIcon")[0];
		sound.bgMusic = Objects(true, "BgMusic")[0];

		GameObject miniMapButton = new GameObject("MiniMapBtn");
		miniMapButton.AddComponent<AudioSource>();
		MiniMapController miniMap = miniMapButton.AddComponent<MiniMapController>();
		miniMap.OnTexture = new Texture2D { name = "MiniMapOn" };
		miniMap.OffTexture = new Texture2D { name = "MiniMapOff" };
		miniMap.ON = Objects(true, "MiniMapOnIcon")[0];
		miniMap.OFF = Objects(false, "MiniMapOffIcon")[0];
		miniMap.btnClick = click;

		new GameObject("RotatingGun").AddComponent<rotateMe>();
		TestHsb testHsb = new GameObject("TestHsb").AddComponent<TestHsb>();
		testHsb.test = Objects(true, "HsbTestObject")[0];
		testHsb.aimingReticle2 = new Texture2D { name = "AimingReticle" };

		// Every Awake is sent before any Start, so a Start can use statics such as
		// AdsManager.instance; objects built inactive get neither message.
		Send("Awake");
		Send("Start");
		return menu;
	}

	/// <summary>
	/// One line of input: "frame [seconds]" or "&lt;object&gt; &lt;message&gt;".
	/// </summary>
	public static void Command(string line)
	{
		// Empty entries are dropped, so extra spaces between words pass, and a blank line has no
		// words and gets the usage message.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length > 0 && words[0] == "frame")
		{
			// With no number a frame lasts 1/60 s; the invariant culture makes "0.5" mean half a
			// second under any locale.
			Time.deltaTime = words.Length > 1 ? float.Parse(words[1], CultureInfo.InvariantCulture) : 1f / 60f;
			Send("Update");
			return;
		}
		// Exactly two words are needed, and Find sees only active objects, so a message to a
		// hidden object is rejected like an unknown name.
		GameObject target = words.Length == 2 ? GameObject.Find(words[0]) : null;
		if (target == null)
		{
			Console.WriteLine("Type \"<active object> <message>\" or \"frame [seconds]\".");
			return;
		}
		// This overload requires a receiver, so a message that no component handles prints a
		// has-no-receiver line.
		target.SendMessage(words[1]);
	}

	/// <summary>
	/// Sends a message, as Unity does, to every object active now.
	/// </summary>
	public static void Send(string message)
	{
		// The active list is taken once before the loop, so an object that a receiver activates
		// during this pass is not reached until the next Send.
		foreach (GameObject gameObject in ActiveObjects())
		{
			gameObject.SendMessage(message, SendMessageOptions.DontRequireReceiver);
		}
	}

	private static void PrintActiveObjects()
	{
		Console.WriteLine("Active: " + string.Join(", ", ActiveObjects().Select(o => o.name)));
	}

	private static GameObject[] ActiveObjects()
	{
		return SceneManager.GetActiveScene().GetRootGameObjects().Where(o => o.activeSelf).ToArray();
	}

	/// <summary>
	/// Returns the objects in the order of the names, all set to the same state, and callers pick
	/// them by index.
	/// </summary>
	private static GameObject[] Objects(bool active, params string[] names)
	{
		return names.Select(name =>
		{
			GameObject gameObject = new GameObject(name);
			gameObject.SetActive(active);
			return gameObject;
		}).ToArray();
	}

	private static GameObject Animated(string name)
	{
		GameObject gameObject = new GameObject(name);
		gameObject.AddComponent<Animator>();
		return gameObject;
	}

	private static GameObject Button(string name)
	{
		GameObject gameObject = new GameObject(name);
		gameObject.AddComponent<GUITexture>().texture = new Texture2D { name = name + "Normal" };
		gameObject.AddComponent<AudioSource>();
		return gameObject;
	}
}
