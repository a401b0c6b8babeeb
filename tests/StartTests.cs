/*
 * Checks the state a first run leaves after LoadMenu: only the main panel shown, cash text "0",
 * soundfx and minimap saved as 1, and TestHsb.Instance set with its test object hidden.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class StartTests : SceneTest
{
	[Fact]
	public void MenuSceneLoadsAndEveryScriptStarts()
	{
		Assert.Equal(new[] { true, false, false, false, false }, menu.UIPanels.Select(p => p.activeSelf));
		Assert.Equal("0", menu.cash.text);
		Assert.Equal(1, PlayerPrefs.GetInt("soundfx"));
		Assert.Equal(1, PlayerPrefs.GetInt("minimap"));
		Assert.Same(GameObject.Find("TestHsb").GetComponent<TestHsb>(), TestHsb.Instance);
		Assert.False(Shown("HsbTestObject"));
	}
}
