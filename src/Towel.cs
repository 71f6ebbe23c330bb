/*
 * Dries the pet: while pressed over a "WaterDrops" collider, each physics step fades the drops by
 * 0.005 and fills the bar by 0.004. When the drops fall below 0.009 alpha, the towel is locked and
 * sent home and the drops are hidden. The towel icon then grays out, the scissors tool is
 * unlocked, and the sad lips give way to the happy ones.
 */
using UnityEngine;

public class Towel : MonoBehaviour
{
	
	bool pressed;

	public GameObject towelParent;

	public GameObject gesture;

	public UIProgressBar progressBar;
	public GameObject[] scissorsObjects;
	public GameObject[] happyLips;
	public GameObject[] sadLips;
    private Vector2 initialPos;
	// Use this for initialization
	void Start () {

        // The parent's start position, used as the return point of the completion tween.
        initialPos = new Vector3(towelParent.transform.position.x, towelParent.transform.position.y);
		pressed=false;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	public void OnParentPressed()
	{
		Singleton<SoundManager>.Instance.PlayBrushApplySound();
		gesture.SetActive(false);



		pressed=true;
		
	
	}
	
	public void OnParentRelease()
	{
		Singleton<SoundManager>.Instance.StopInGameLoop();
		pressed=false;
	}
	void OnTriggerStay(Collider other)
	{
		
		
		
		if(other.gameObject.tag == "WaterDrops" && pressed)
		{
			other.gameObject.GetComponent<UITexture>().alpha-=0.005f;
			
			progressBar.value+=0.004f;
			
			// From alpha 1 this takes 199 steps, so the bar stands near 0.8 before it is reset to
			// 0.
			if(other.gameObject.GetComponent<UITexture>().alpha<0.009f)
			{
				Singleton<SoundManager>.Instance.StopInGameLoop();
				EmitShineParticles.Instance.EmitTheParticles();

				towelParent.GetComponent<ToolController>().enabled=false;
				towelParent.gameObject.GetComponent<BoxCollider>().enabled=false;
				towelParent.gameObject.GetComponent<UIDragObject>().enabled=false;
				TweenPosition.Begin(towelParent.gameObject, 0.5f, initialPos, true);
				
				progressBar.value=0;



				other.gameObject.SetActive(false);

                gameObject.GetComponent<UITexture>().color = Color.gray;
            
                // Expects at least four entries: the collider holder, two textures to whiten, and
                // an object to activate.
                scissorsObjects[0].gameObject.GetComponent<BoxCollider>().enabled = true;
                scissorsObjects[1].gameObject.GetComponent<UITexture>().color = Color.white;
                scissorsObjects[2].gameObject.GetComponent<UITexture>().color = Color.white;
                scissorsObjects[3].gameObject.SetActive(true);
				for(int i=0;i<happyLips.Length;i++)
				{
					happyLips[i].gameObject.SetActive(false);
					
				}
				for(int i=0;i<happyLips.Length;i++)
				{
					happyLips[i].gameObject.SetActive(true);
					
				}
			for(int i=0;i<sadLips.Length;i++)
				{
					sadLips[i].gameObject.SetActive(false);
					
				}
				
				
				
			}
			
		
		
	
	
		
	
	}
}
}
