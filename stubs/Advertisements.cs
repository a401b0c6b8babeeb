// A plain stand-in for Unity Ads, not the ad service: there is no ad network here, so an ad is always
// ready and showing one only writes a line.
using UnityEngine;

namespace UnityEngine.Advertisements
{
	public static class Advertisement
	{
		public static bool IsReady()
		{
			return true;
		}

		public static void Show()
		{
			Debug.Log("Advertisement.Show: video ad");
		}
	}
}
