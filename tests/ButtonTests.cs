/*
 * Drives the menu's button, sound, minimap and showcase scripts through SceneTest.Run and checks
 * the lines they print and the objects left shown. Each test starts from emptied PlayerPrefs and a
 * freshly built menu. Setting "soundfx" to 2 silences the click, which several tests use so that
 * only the animation lines are compared.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// The jobs of the menu buttons and settings scripts, driven as a person drives the example.
/// </summary>
public class ButtonTests : SceneTest
{
	[Theory]
	[InlineData("OnMouseDown")]
	[InlineData("PlayButton")]
	public void PlayAndSettingsSwapTheSettingsAndCampaignPanels(string message)
	{
		// The first Play press, with sound on, prints only the click at volume 0.3.
		Assert.Equal(new[] { "AudioSource.PlayOneShot: ButtonClick volume 0.3" }, Run("PlayBtn " + message));
		Assert.Equal(new[] { "AudioSource.PlayOneShot: ButtonClick volume 0.3", "Animator.Play: SettingsPanel Base Layer.Settingincoming", "Animator.Play: Compaign1Levels Base Layer.Compaign1outgoing" }, Run("Settings " + message));
		Assert.Equal(2, TextureController.texturestate);
		// Whatever campaign was selected, Play brings in campaign 1 and resets the selection to 1.
		Compaign1Controller.compaingSelected = 3;
		PlayerPrefs.SetInt("soundfx", 2);
		Assert.Equal(new[] { "Animator.Play: Compaign1Levels Base Layer.Compaign1incoming", "Animator.Play: SettingsPanel Base Layer.Settingoutgoing" }, Run("PlayBtn " + message));
		Assert.Equal(1, Compaign1Controller.compaingSelected);
		// Pressed again with sound off, Play prints nothing.
		Assert.Empty(Run("PlayBtn " + message));
	}

	/// <summary>
	/// A selection of 4 hides no campaign panel; the Where drops the null, so only the settings
	/// line is expected.
	/// </summary>
	[Theory]
	[InlineData(2, "Animator.Play: Compaign2Levels Base Layer.Compaign2outgoing")]
	[InlineData(3, "Animator.Play: Compaign3Levels Base Layer.Compaign3outgoing")]
	[InlineData(4, null)]
	public void SettingsHidesTheSelectedCampaignPanel(int selected, string expected)
	{
		PlayerPrefs.SetInt("soundfx", 2);
		foreach (string message in new[] { "OnMouseDown", "PlayButton" })
		{
			// Reset on each pass so that both messages are checked with the same selection.
			Compaign1Controller.compaingSelected = selected;
			string[] lines = Run("Settings " + message);
			Assert.Equal(new[] { "Animator.Play: SettingsPanel Base Layer.Settingincoming", expected }.Where(l => l != null), lines);
		}
	}

	[Theory]
	[InlineData("PlayBtn")]
	[InlineData("MoreGamesBtn")]
	public void HoverSwapsTheButtonTexture(string button)
	{
		GUITexture texture = GameObject.Find(button).GetComponent<GUITexture>();
		Run(button + " OnMouseEnter");
		Assert.Equal(button + "Hover", texture.texture.name);
		Run(button + " OnMouseExit");
		Assert.Equal(button + "Normal", texture.texture.name);
	}

	[Fact]
	public void ClosingSettingsPlaysTheSettingsOutgoingState()
	{
		Assert.Equal(new[] { "Animator.Play: SettingsPanel Base Layer.Settingoutgoing" }, Run("CloseSettingBtn RemoveSettingg"));
	}

	[Fact]
	public void PublisherButtonOpensTheStorePage()
	{
		// Single fails if any other line, such as a click, is printed as well.
		Assert.StartsWith("Application.OpenURL: https://play.google.com/store/apps/developer?id=", Run("MoreGamesBtn OnMouseDown").Single());
	}

	[Fact]
	public void SoundButtonTogglesAndEachFrameFollowsTheSavedValue()
	{
		// Sound starts on, so this press turns it off and prints no click; the next press turns it
		// back on and the click is heard.
		Assert.DoesNotContain(Run("SoundBtn OnMouseDown"), l => l.StartsWith("AudioSource"));
		Assert.Equal(2, PlayerPrefs.GetInt("soundfx"));
		Assert.True(Shown("SoundOffIcon") && !Shown("SoundOnIcon"));
		Run("frame");
		Assert.False(Shown("BgMusic"));
		Assert.Contains("AudioSource.PlayOneShot: ButtonClick", Run("SoundBtn OnMouseDown"));
		Assert.Equal(1, PlayerPrefs.GetInt("soundfx"));
		Assert.True(Shown("SoundOnIcon") && !Shown("SoundOffIcon"));
		// Saving 2 without a press and then running a frame shows that Update follows PlayerPrefs,
		// not only button presses.
		PlayerPrefs.SetInt("soundfx", 2);
		Run("frame");
		Assert.True(Shown("SoundOffIcon") && !Shown("SoundOnIcon") && !Shown("BgMusic"));
	}

	[Fact]
	public void MiniMapButtonTogglesAndEachFrameFollowsTheSavedValue()
	{
		Assert.Contains("AudioSource.PlayOneShot: ButtonClick", Run("MiniMapBtn OnMouseDown"));
		Assert.Equal(2, PlayerPrefs.GetInt("minimap"));
		Assert.True(Shown("MiniMapOffIcon") && !Shown("MiniMapOnIcon"));
		// Once soundfx is 2 the minimap press prints nothing, so its click follows the sound
		// setting.
		PlayerPrefs.SetInt("soundfx", 2);
		Assert.Empty(Run("MiniMapBtn OnMouseDown"));
		Assert.Equal(1, PlayerPrefs.GetInt("minimap"));
		Assert.True(Shown("MiniMapOnIcon") && !Shown("MiniMapOffIcon"));
		PlayerPrefs.SetInt("minimap", 2);
		Run("frame");
		Assert.True(Shown("MiniMapOffIcon") && !Shown("MiniMapOnIcon"));
	}

	[Fact]
	public void ShowcaseTurnsThirtyDegreesASecond()
	{
		// Two one-second frames give a count of 60 and 60 degrees of y, which is 30 degrees per
		// second.
		Run("frame 1", "frame 1");
		rotateMe showcase = GameObject.Find("RotatingGun").GetComponent<rotateMe>();
		Assert.Equal(60f, showcase.count);
		Assert.Equal(60f, showcase.transform.eulerAngles.y, 3);
	}

	[Fact]
	public void NewestTestHsbCopyBecomesInstance()
	{
		// A second TestHsb built after the menu's Start gets Awake and Start by hand; Instance
		// must move to it, and its own test object, built active, must end hidden.
		GameObject copy = new GameObject("TestHsb");
		TestHsb newest = copy.AddComponent<TestHsb>();
		newest.test = new GameObject("CopyTestObject");
		copy.SendMessage("Awake");
		copy.SendMessage("Start");
		Assert.Same(newest, TestHsb.Instance);
		Assert.False(Shown("CopyTestObject"));
	}
}
