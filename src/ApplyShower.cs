/*
 * Runs a shower head: pressing starts the water particles. While pressed over a "Shampu" collider,
 * each physics step fades that target by 0.005, fades in both the cat and dog water drops, and
 * fills the bar by 0.004. When the target drops below 0.009 alpha, the shower is locked and
 * tweened home, the target is deactivated, and the towel becomes usable.
 */
using UnityEngine;

public class ApplyShower : MonoBehaviour
{

	
	
	public UITexture waterDropsforDog;
	
	
	public UITexture waterDropsforCat;
	
	public GameObject showerParent;
	
	public ParticleEmitter showerParticles;
	
	Vector3 particleLeft;
	
	Vector3 particleRight;
	
	public GameObject guesture;
	
	public UIProgressBar progressBar;
	
	Vector3 showerParentPosition;
	
	
	Vector3 ParticlePosition;

    private Vector2 initialPos;
	
	bool pressed;

	public UITexture[] tableToolsColor;

	public GameObject[] towelObject;


	// Use this for initialization
	void Start()
	{
		showerParticles.emit = false;
        progressBar.transform.parent.parent.gameObject.SetActive(true);
		ParticlePosition = new Vector3(32,-132,0);

        // Captured before any drag, so the completion tween restores the shower's start position.
        initialPos = new Vector3(showerParent.transform.position.x, showerParent.transform.position.y);
        pressed = false;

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
		
		if(other.gameObject.tag=="Shampu" && pressed)
		{
			
			progressBar.value+=0.004f;				
			
			other.gameObject.GetComponent<UITexture>().alpha-=0.005f;
			waterDropsforCat.alpha+=0.005f;
			waterDropsforDog.alpha+=0.005f;
			
			// From alpha 1 this takes 199 steps (1 - 0.005 × 199 = 0.005), by which point the bar
			// has reached about 0.8 before it is reset.
			if(other.gameObject.GetComponent<UITexture>().alpha<0.009f)
			{

				showerParent.GetComponent<ToolController>().enabled=false;
				showerParent.gameObject.GetComponent<BoxCollider>().enabled=false;
				   showerParent.gameObject.GetComponent<UIDragObject>().enabled=false;
				TweenPosition.Begin(showerParent.gameObject, 0.5f, initialPos, true);
				

				showerParticles.emit = false;
				tableToolsColor[0].color = Color.gray;
        tableToolsColor[1].color = Color.white;
        towelObject[0].GetComponent<BoxCollider>().enabled = true;
        towelObject[1].gameObject.SetActive(true);

			   progressBar.value=0;
				
				guesture.SetActive(false);
				
				other.gameObject.SetActive(false);


				Singleton<SoundManager>.Instance.StopInGameLoop();
				EmitShineParticles.Instance.EmitTheParticles();
			}
			
		}
		
	}
	
}
