/*
 * Plays this object's Animator in the Compaign2incoming or Compaign2outgoing state; Start fetches
 * the Animator, so it must run before either call.
 */
using UnityEngine;

public class compaign2Animation : MonoBehaviour {
	
	
	private Animator anim; 
	private int incoming = Animator.StringToHash("Base Layer.Compaign2incoming");
	private int outgoing = Animator.StringToHash("Base Layer.Compaign2outgoing");
	
	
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
