using UnityEngine;

/// <summary>
/// Magnifier: touching a "Germ" while held opens the germ-killing panel after a one-second delay.
/// </summary>
public class ApplyMegnify : MonoBehaviour {
	bool  pressed;
	
	 public GameObject Gesture;
	// Use this for initialization
	void Start () {
		jump=false;
	}
	
	public void OnParentPressed()
	{
		Gesture.SetActive(false);
		pressed=true;
	
	}
	public void ParentRelease()
	{
		pressed=false;
	}
	
	
	void OnTriggerEnter(Collider other)
	{
		        
		// jump is set on the first Germ contact, so later contacts within the second queue no
		// second Invoke.
		if(other.gameObject.tag=="Germ" && pressed && !jump)
		{
			jump=true;
			Singleton<SoundManager>.Instance.PlayMegnifysound();
			
			
			
			progressBar.SetActive(false);
			Invoke("JumpToBecteria",1);
		}
		
		
	}
	public bool jump;
	public GameObject progressBar;
	
	public void JumpToBecteria()
	{
		
		GameNavigationController.Instance.PushPanel(GameNavigationController.GameState.GermKillingScene);
		// Deactivating this object cancels no Invoke already queued.
		gameObject.SetActive(false);
		
	}
}
