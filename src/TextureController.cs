/*
 * Swaps a GUITexture's image on hover and, on click, moves the menu between the campaign level
 * view and the settings panel. The static texturestate is shared by every instance of this script:
 * Play sets it to 1 and Settings sets it to 2. The clicked object's name picks the action.
 * "PlayBtn" brings in the campaign 1 levels and hides settings. "Settings" shows the settings
 * panel and plays the outgoing animation of the campaign named by
 * Compaign1Controller.compaingSelected. PlayButton and OnMouseDown do the same work, so a direct
 * call and a mouse click behave alike.
 */
using UnityEngine;
using UnityEngine.UI;


public class TextureController : MonoBehaviour {

    /// <summary>
    /// Static, so every button sees one shared state, and it keeps its value across scene loads
    /// until Start resets it.
    /// </summary>
    public static int texturestate = 1;
    public Texture2D normalTex;
    public Texture2D hoverTex;
    public GameObject Levelloadobject;
    public GameObject Settingobject;
    public GameObject compaign1Levels;
    public GameObject compaign2Levels;
    public GameObject compaign3Levels;
    public AudioClip btnClick;

    void Start()
    {
        // Each new instance starts in the Play state, so a first Play press does nothing until
        // Settings has been pressed.
        texturestate = 1;
    }

    void OnMouseEnter() {
		GetComponent<GUITexture>().texture = hoverTex;
	}

	void OnMouseExit() {
		GetComponent<GUITexture>().texture = normalTex;
	}


    private void StopSetting()
    {
        Settingobject.GetComponent<SettingAnimationLoader>().stopSettinganimation();
    }
    public void PlayButton()
    {
        // PlayerPrefs.GetInt returns 0 for a missing key, so the click sound plays only once the
        // preference has been set to 1.
        if (PlayerPrefs.GetInt("soundfx") == 1)
        {
            GetComponent<AudioSource>().PlayOneShot(btnClick, 0.3F);
        }

        if ( GetComponent<GUITexture>().name == "PlayBtn")
        {
            // Pressing Play while the state is already 1 does nothing, so the incoming animation
            // is not restarted.
            if (texturestate != 1)
            {
                texturestate = 1;
                // Play always returns to campaign 1, whatever campaign was selected before.
                Compaign1Controller.compaingSelected = 1;
                compaign1Levels.GetComponent<compaign1Animation>().loadAnimation();
                Settingobject.GetComponent<SettingAnimationLoader>().stopSettinganimation();
            }
        }

        if (GetComponent<GUITexture>().name == "Settings")
        {
            texturestate = 2;
            Settingobject.GetComponent<SettingAnimationLoader>().loadSettingAnimation();
            // Only the values 1, 2 and 3 stop an animation; any other value leaves the campaign
            // levels as they are.
            if (Compaign1Controller.compaingSelected == 1)
            {
                compaign1Levels.GetComponent<compaign1Animation>().stopanimation();
            }
            else if (Compaign1Controller.compaingSelected == 2)
            {
                compaign2Levels.GetComponent<compaign2Animation>().stopanimation();
            }
            else if (Compaign1Controller.compaingSelected == 3)
            {
                compaign3Levels.GetComponent<compaign3Animation>().stopanimation();
            }
        }

    }

    void OnMouseDown()
    {
        if (PlayerPrefs.GetInt("soundfx") == 1)
        {
            GetComponent<AudioSource>().PlayOneShot(btnClick, 0.3F);
        }

        if (GetComponent<GUITexture>().name == "PlayBtn")
        {
            if (texturestate != 1)
            {
                texturestate = 1;
                Compaign1Controller.compaingSelected = 1;
                compaign1Levels.GetComponent<compaign1Animation>().loadAnimation();
                Settingobject.GetComponent<SettingAnimationLoader>().stopSettinganimation();
            }
        }

        if (GetComponent<GUITexture>().name == "Settings")
        {
            texturestate = 2;
            Settingobject.GetComponent<SettingAnimationLoader>().loadSettingAnimation();
            if (Compaign1Controller.compaingSelected == 1)
            {
                compaign1Levels.GetComponent<compaign1Animation>().stopanimation();
            }
            else if (Compaign1Controller.compaingSelected == 2)
            {
                compaign2Levels.GetComponent<compaign2Animation>().stopanimation();
            }
            else if (Compaign1Controller.compaingSelected == 3)
            {
                compaign3Levels.GetComponent<compaign3Animation>().stopanimation();
            }
        }

    }


}
