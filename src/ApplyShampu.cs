/*
 * Handles a shampoo bottle. NGUI's OnPress sets the pressed flag, and entering a "ShampuDummy"
 * collider while pressed starts the tilt, head and fade tweens. Staying there fills the progress
 * bar. Completion is judged by the target's tween alpha, not by the bar, and leaving the collider
 * pauses the fade. On completion the bottle is locked and tweened home, and the brush tool becomes
 * usable.
 */
using UnityEngine;

public class ApplyShampu : MonoBehaviour {
	bool pressed;
	
	 public GameObject guesture;
	
	 public GameObject progressBar;
	
	 public UIProgressBar progressFill;
	
	 public ParticleEmitter shampuParticles;
	
	 bool rotationcheck;
	
	 public GameObject shampuHead;
	

 public UITexture[] tableToolsColor;

public GameObject[] brushObjects;

    /// <summary>
    /// Taken in Start from the bottle's own position; the completion tween returns the bottle to
    /// this point.
    /// </summary>
    private Vector2 initialPos;


	// Use this for initialization
	void Start () {
		rotationcheck=false;
		shampuParticles.emit=false;
        initialPos = new Vector3(transform.position.x, transform.position.y);
	}
	
	void OnPress(bool isPressed)
	{
		
		if(isPressed)
		{
			
			Singleton<SoundManager>.Instance.PlayCreamApplySound();
			
			
			
			progressBar.SetActive(true);
			guesture.SetActive(false);
			pressed=true;
			
			
		}
		else
		{
			Singleton<SoundManager>.Instance.StopInGameLoop();
			pressed=false;
		}		
		
		
	}
	
	
	void OnTriggerStay(Collider other)
	{
		
		// The bar rises by 0.004 per physics step only while pressed, so its level is separate
		// from how far the fade tween has run.
		if(other.gameObject.tag=="ShampuDummy" && pressed)
		{
			
			progressFill.value+=0.004f;
			if(other.GetComponent<TweenAlpha>().alpha>0.99f)
			{

					GetComponent<ToolController>().enabled=false;
				GetComponent<BoxCollider>().enabled=false;
				    gameObject.GetComponent<UIDragObject>().enabled=false;
				TweenPosition.Begin(gameObject, 0.5f, initialPos, true);
				GetComponent<TweenRotation>().PlayReverse();
				shampuHead.GetComponent<TweenPosition>().enabled=false;
				
				progressFill.value=0;
				 tableToolsColor[0].color = Color.gray;
        tableToolsColor[1].color = Color.gray;
        tableToolsColor[2].color = Color.white;
        brushObjects[0].GetComponent<BoxCollider>().enabled = true;
        brushObjects[1].SetActive(true);
				
				shampuParticles.emit = false;
				Singleton<SoundManager>.Instance.StopInGameLoop();
					EmitShineParticles.Instance.EmitTheParticles();
				
				
			}
			
			
			
		}
		
		
	}
	void OnTriggerEnter(Collider other)
	{
		
			// The tweens start only if the press is already active on entry; pressing after
			// entering does not start them until the collider is entered again.
			if(other.gameObject.tag=="ShampuDummy" && pressed)
			{
				GetComponent<TweenRotation>().PlayForward();
				shampuHead.GetComponent<TweenPosition>().PlayForward();
				shampuParticles.emit = true;
				   other.GetComponent<TweenAlpha>().PlayForward();
			   
				
				
			}
		
		
		
	}
	
	void OnTriggerExit(Collider other)
	{
		
		if(other.gameObject.tag=="ShampuDummy")
		{
			GetComponent<TweenRotation>().PlayReverse();
			shampuHead.GetComponent<TweenPosition>().enabled=false;
			shampuParticles.emit = false;
			   other.GetComponent<TweenAlpha>().enabled=false;
			
		}
		
	}
	/// <summary>
	/// Re-enables dragging and silences the particles; it does not restore the collider or
	/// UIDragObject that completion disabled.
	/// </summary>
	public void ActiveSpongue()
	{
			shampuParticles.emit = false;
			 GetComponent<ToolController>().enabled=true;
			shampuHead.GetComponent<TweenPosition>().enabled=false;
	}

}
