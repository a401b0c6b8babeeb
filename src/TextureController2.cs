/*
 * Swaps the GUITexture image between normalTex and hoverTex as the pointer enters and leaves, and
 * opens a fixed store page when clicked.
 */
using UnityEngine;
using UnityEngine.UI;


public class TextureController2 : MonoBehaviour {

	public Texture2D normalTex;
	public Texture2D hoverTex;
    public string loadURL;

    void OnMouseEnter() {
		GetComponent<GUITexture>().texture = hoverTex;
	}

	void OnMouseExit() {
		GetComponent<GUITexture>().texture = normalTex;
	}

    void OnMouseDown()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Developer");
    }
}
