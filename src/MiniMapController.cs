/*
 * Keeps a minimap setting in the minimap PlayerPrefs key, where 1 means on and 2 means off, and
 * shows the ON or OFF object to match. Update reapplies the setting every frame, and a click
 * toggles it.
 */
using UnityEngine;

public class MiniMapController : MonoBehaviour
{
	public Texture2D OnTexture;

	public Texture2D OffTexture;

	public GameObject ON;

	public GameObject OFF;

	public AudioClip btnClick;

	private void Start()
	{
		// A missing key reads as 0, so on the first run the setting defaults to on.
		if (PlayerPrefs.GetInt("minimap") == 0)
		{
			PlayerPrefs.SetInt("minimap", 1);
		}
	}

	private void Update()
	{
		if (PlayerPrefs.GetInt("minimap") == 1)
		{
			ON.SetActive(true);
			OFF.SetActive(false);
		}
		else
		{
			ON.SetActive(false);
			OFF.SetActive(true);
		}
	}

	/// <summary>
	/// Unity calls this when this object's collider is clicked. The click sound plays only when
	/// soundfx is 1.
	/// </summary>
	public void OnMouseDown()
	{
		if (PlayerPrefs.GetInt("soundfx") == 1)
		{
			GetComponent<AudioSource>().PlayOneShot(btnClick);
		}
		if (PlayerPrefs.GetInt("minimap") == 1)
		{
			PlayerPrefs.SetInt("minimap", 2);
			ON.SetActive(false);
			OFF.SetActive(true);
		}
		else
		{
			PlayerPrefs.SetInt("minimap", 1);
			ON.SetActive(true);
			OFF.SetActive(false);
		}
	}
}
