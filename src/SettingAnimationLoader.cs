using UnityEngine;

public class SettingAnimationLoader : MonoBehaviour {
	
	
	private Animator anim; 
	/// <summary>
	/// Full-path state hashes for the settings panel's incoming and outgoing states.
	/// </summary>
	private int incoming = Animator.StringToHash("Base Layer.Settingincoming");
	private int outgoing = Animator.StringToHash("Base Layer.Settingoutgoing");
	
	
	// Use this for initialization
	void Start () {
		anim = GetComponent<Animator>();
	}
	
	public void  loadSettingAnimation()
	{
		anim.Play(incoming);
	}
	
	public void  stopSettinganimation()
	{
		anim.Play(outgoing);
	}
}
