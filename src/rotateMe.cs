using UnityEngine;

public class rotateMe : MonoBehaviour {

	public float speed;
	public float count;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {


		// Advances 30 units per second, e.g. count is 60 after two seconds.
		count += Time.deltaTime*30;
		speed = count;
		transform.eulerAngles = new Vector3 (transform.localEulerAngles.x,speed,transform.localEulerAngles.z);
	}
}
