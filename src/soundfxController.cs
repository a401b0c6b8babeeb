/*
 * Treats the "soundfx" preference as an on/off switch where 1 is on and 2 is off. A missing key,
 * which reads as 0, becomes 1 in Start. Each frame, Update shows the matching icon and enables or
 * disables the background music object.
 */
using UnityEngine;

public class soundfxController : MonoBehaviour {

	public Texture2D OnTexture;
	public Texture2D OffTexture;
    public AudioClip btnClick;
    public GameObject soundOn;
    public GameObject soundOff;
    public GameObject bgMusic;
	void Start () {
        if (PlayerPrefs.GetInt("soundfx") == 0)
        {
            if (PlayerPrefs.GetInt("soundfx") != 1)
            {
                PlayerPrefs.SetInt("soundfx", 1);
            }
        }
    }
    void Update () {
        print(PlayerPrefs.GetInt("soundfx"));
        // Any value other than 1 counts as off.
        if (PlayerPrefs.GetInt("soundfx") == 1)
        {
            soundOff.SetActive(false);
            soundOn.SetActive(true);
            bgMusic.SetActive(true);
        }
        else
        {
            soundOff.SetActive(true);
            soundOn.SetActive(false);
            bgMusic.SetActive(false) ;
        }
    }

	public void OnMouseDown()
	{
        if (PlayerPrefs.GetInt("soundfx") == 1)
        {
            // Off is stored as 2, not 0, so Start can tell a chosen "off" from an unset key and
            // does not turn sound back on.
            PlayerPrefs.SetInt("soundfx", 2);
            soundOn.SetActive(false);
            soundOff.SetActive(true);
        }
        else
        {
            PlayerPrefs.SetInt("soundfx", 1);
            soundOn.SetActive(true);
            soundOff.SetActive(false);
        }

        // This reads the new value, so the click sound plays only when switching sound on.
        if (PlayerPrefs.GetInt("soundfx") == 1)
        {
            GetComponent<AudioSource>().PlayOneShot(btnClick);
        }
    }
}
