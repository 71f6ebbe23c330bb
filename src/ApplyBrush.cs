/*
 * Drives a brush tool: pressing swaps in the held-brush texture and starts a rotation tween. While
 * the brush is held over a "Shampu" collider, each physics step raises that target's alpha and the
 * progress bar and fades the shampoo dots. Once the target is nearly opaque, the brush is locked
 * and sent back to its start, and the shower tool is unlocked while the dirt is hidden. Releasing
 * the brush undoes the press visuals but keeps the progress.
 */
using UnityEngine;

public class ApplyBrush : MonoBehaviour {

	public  GameObject Gesture;
	
	public  Texture holdingbrush;
	
	public  Texture tableBrush;

	public  UITexture shampooDots;

	public  UITexture[]    tableToolsColor;

	public  GameObject[] showerObjects;

	public  UIProgressBar progressBar;
	
	public GameObject parentObject;

	public GameObject[] dirt;
	public ParticleEmitter bubbleParticles;

    private Vector2 initialPos;
	/// <summary>
	/// Set only between OnParentPressed and OnParentRelease; OnTriggerStay does nothing while it is
	/// false.
	/// </summary>
	private  bool isBrushPressed;
	// Use this for initialization
	void Start () 
	{
        // Records the parent's position before any dragging, so the completion tween can return it
        // there.
        initialPos = new Vector3(parentObject.transform.position.x, parentObject.transform.position.y);
	}


	public void OnParentPressed()
	{
			Singleton<SoundManager>.Instance.PlayBrushApplySound();
		      Gesture.SetActive (false);
			  gameObject.GetComponent<UITexture>().mainTexture=holdingbrush;
			  gameObject.GetComponent<UITexture>().MakePixelPerfect();
			    GetComponent<TweenRotation>().PlayForward();
			 isBrushPressed=true;
					

	}
	public void OnParentRelease()
	{


		Singleton<SoundManager>.Instance.StopInGameLoop();

		gameObject.GetComponent<UITexture>().mainTexture=tableBrush;
			  gameObject.GetComponent<UITexture>().MakePixelPerfect();
		GetComponent<TweenRotation>().enabled=false;
		bubbleParticles.emit = false;
		isBrushPressed=false;
		
		
	}
	void OnTriggerStay(Collider other)
	{
		if(other.gameObject.tag=="Shampu" && isBrushPressed)
		{
			other.gameObject.GetComponent<UITexture>().alpha+=0.005f;
			 progressBar.value+=0.005f;
			 shampooDots.alpha-=0.007f;
			bubbleParticles.emit = true;
			// At 0.005 per step, an alpha starting at 0 needs about 200 steps to pass 0.999, about
			// 4 seconds at the default 0.02 s fixed step.
			if(other.gameObject.GetComponent<UITexture>().alpha>0.999f)
			{
				gameObject.GetComponent<UITexture>().mainTexture=tableBrush;
			  gameObject.GetComponent<UITexture>().MakePixelPerfect();
				parentObject.GetComponent<ToolController>().enabled=false;
				parentObject.gameObject.GetComponent<BoxCollider>().enabled=false;
				   parentObject.gameObject.GetComponent<UIDragObject>().enabled=false;
				TweenPosition.Begin(parentObject.gameObject, 0.5f, initialPos, true);
			   tableToolsColor[0].color=Color.gray;
			   tableToolsColor[1].color=Color.white;
			    showerObjects[0].gameObject.GetComponent<BoxCollider>().enabled=true;
				showerObjects[1].gameObject.SetActive(true);
				  GetComponent<TweenRotation>().enabled=false;
				progressBar.value=0;
				 shampooDots.gameObject.SetActive(false);
				 dirt[0].SetActive(false);
				 dirt[1].SetActive(false);
					bubbleParticles.emit = false;
                Singleton<SoundManager>.Instance.StopInGameLoop();
				EmitShineParticles.Instance.EmitTheParticles();
				
			}
		}
	}


}
