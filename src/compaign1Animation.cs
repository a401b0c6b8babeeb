/*
 * Plays the Compaign1incoming or Compaign1outgoing Animator state on request; the state hashes are
 * computed once per instance, and Start must run first.
 */
using UnityEngine;

public class compaign1Animation : MonoBehaviour {
	
	
	private Animator anim; 
	public int incoming = Animator.StringToHash("Base Layer.Compaign1incoming");
	public int outgoing = Animator.StringToHash("Base Layer.Compaign1outgoing");
	
	
	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator>();
	}
	
	public void  loadAnimation()
	{
		anim.Play(incoming);
	}
	
	public void  stopanimation()
	{
		anim.Play(outgoing);
	}
}
