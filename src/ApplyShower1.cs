/*
 * Finishes a scene stage itself rather than unlocking a table tool. While pressed over a "Shampu"
 * collider, it fades the target by 0.004 per physics step and fades in only the current
 * character's water drops (cat for 0 and 2). When the target is nearly gone, it plays effects,
 * starts ear and tail animations, asks an ancestor to enable the towel, and deactivates its
 * parent.
 */
using UnityEngine;

public class ApplyShower1 : MonoBehaviour
{
	
	public GameObject waterDropsforDog;
	
	public GameObject waterDropsforCat;
	
	bool pressed;
	
	public ParticleEmitter showerParticles;
	
	Vector3 particleLeft;
	
	Vector3 particleRight;
	
	public GameObject guesture;

    public GameObject progressBar;
	
	public bool applyFirstTime;
	
	
	
	Vector3 showerParentPosition;
	
	
	Vector3 ParticlePosition;
	// Use this for initialization
	void Start()
	{
		showerParticles.emit = false;
		

		applyFirstTime = false;
        progressBar.transform.parent.parent.gameObject.SetActive(true);
		ParticlePosition = new Vector3(32,-132,0);

	}
	
	
	public void showerPressed()
	{
		
		guesture.SetActive(false);
		showerParticles.emit = true;
		
		Singleton<SoundManager>.Instance.PlayShowerApplySound();
		pressed=true;
		
	}
	
	public void showerReleased()
	{
		Singleton<SoundManager>.Instance.StopInGameLoop();
		
		showerParticles.emit = false;
		pressed=false;
	}
	
	void OnTriggerStay(Collider other)
	{
		
		if(pressed && other.gameObject.tag=="Shampu")
		{
			
			progressBar.gameObject.GetComponent<UIProgressBar>().value+=0.004f;			
			
			other.gameObject.GetComponent<UITexture>().alpha-=0.004f;
			
			if(Singleton<GameManager>.Instance.CharacterNumber==0||Singleton<GameManager>.Instance.CharacterNumber==2)
			{
				
				waterDropsforCat.gameObject.GetComponent<UITexture>().alpha+=0.004f;
				
				
				
			}
			else
			{
				waterDropsforDog.gameObject.GetComponent<UITexture>().alpha+=0.004f;
				
				
				
			}
			
			// From alpha 1 this needs 248 steps (1 - 0.004 × 248 = 0.008), so the bar reaches
			// about 0.99 just as this fires.
			if(other.gameObject.GetComponent<UITexture>().alpha<0.009f)
			{

				Singleton<SoundManager>.Instance.StopInGameLoop();
				EmitShineParticles.Instance.EmitTheParticles();
				
				if(Singleton<GameManager>.Instance.CharacterNumber==0||Singleton<GameManager>.Instance.CharacterNumber==2)
				{
					SendMessageUpwards("startCatEars");
					SendMessageUpwards("StartCatTailMovement");
					
				}
				else if(Singleton<GameManager>.Instance.CharacterNumber==1||Singleton<GameManager>.Instance.CharacterNumber==3)
				{
					
					SendMessageUpwards("DogEarsMovement");
					SendMessageUpwards("DogTailMovement");
					
				}
				SendMessageUpwards("EnableNextItemFirstScene", "Towel");
				
				
				// Clearing the flag and deactivating the parent stop later stay calls from
				// repeating the completion.
				pressed=false;
				progressBar.transform.parent.gameObject.SetActive(false);
				// Puts the particle system back at the fixed start offset stored in Start.
				showerParticles.transform.localPosition = ParticlePosition;
				showerParticles.emit = false;
				
				
				transform.parent.gameObject.SetActive(false);
				
			}
			
			
		}
		
	}
	
}
