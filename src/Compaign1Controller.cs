using UnityEngine;

public class Compaign1Controller : MonoBehaviour {

	/// <summary>
	/// The campaign panel now shown: 1, 2 or 3. Start resets it to 1.
	/// </summary>
	public static int compaingSelected = 1;

	// Use this for initialization
	void Start () {
		compaingSelected = 1;
	}
}
