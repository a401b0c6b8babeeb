// A plain stand-in for the game's ad manager, an ad service: it shows no ad, each call only writes a
// line. It grants no reward either: the ad network's "watched" reply to the menu (UnlokMapReward or
// ReleaseGunonADD) is sent only by a test's own call or typed into the example.
using UnityEngine;

public class AdsManager : MonoBehaviour
{
	public static AdsManager instance;

	private void Awake()
	{
		instance = this;
	}

	public void destroy_banner()
	{
		Debug.Log("AdsManager.destroy_banner");
	}

	public void destroy_banner2()
	{
		Debug.Log("AdsManager.destroy_banner2");
	}

	public void ShowBanner2()
	{
		Debug.Log("AdsManager.ShowBanner2");
	}

	public void showAdMobIntertitialMap()
	{
		Debug.Log("AdsManager.showAdMobIntertitialMap");
	}

	public void showAdMobIntertitialGun()
	{
		Debug.Log("AdsManager.showAdMobIntertitialGun");
	}
}
