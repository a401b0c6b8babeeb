using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;

public class TestHsb : MonoBehaviour {

	public static TestHsb Instance;
	public GameObject test;

    void Awake ()
    {
        // The last copy to wake becomes Instance.
        Instance = this; // 取得实例
    }

	public Texture2D aimingReticle2;
	
	// Use this for initialization
	void Start ()
	{
		// Throws unless test is assigned.
		test.SetActive(false);

	}
	
	// Update is called once per frame
	void Update ()
	{
		


		
	}

}
