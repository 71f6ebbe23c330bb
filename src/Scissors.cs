/*
 * Trims body hair: pressing starts the blade and handle rotation tweens and lowers the container.
 * While pressed over a "BodyHairs" collider, each physics step fades the hair by 0.003, fills the
 * bar and emits the current character's hair particles. Entering the collider plays the scissor
 * sound, and leaving stops the sound and the particles. When the hair is nearly gone, the tool is
 * locked and sent home, its table icons are grayed and the next button is shown.
 */
using UnityEngine;

public class Scissors : MonoBehaviour
{

    public GameObject scissorParent;
    public UIProgressBar progressBar;
    public TweenRotation[] scissorsSides;
    /// <summary>
    /// Indexed by GameManager.CharacterNumber, so it needs one emitter for each character number in
    /// use.
    /// </summary>
    public ParticleEmitter[] hairParicals;
    public GameObject[] tableObjects;
    public GameObject scissorContainerObject;
    public GameObject gesture;
    public GameObject nextButton;
    bool pressed;

    private Vector2 initialPos;

    // Use this for initialization
    void Start()
    {
        initialPos = new Vector3(scissorParent.transform.position.x, scissorParent.transform.position.y);
    }

    // Update is called once per frame
    void Update()
    {

    }
    public void OnParentPressed()
    {
        scissorsSides[0].PlayForward();
        scissorsSides[1].PlayForward();
        scissorParent.GetComponent<TweenRotation>().PlayForward();

        gesture.SetActive(false);

        pressed = true;

        // Lowers the container while cutting; release and completion both put it back at the
        // origin.
        scissorContainerObject.transform.localPosition = new Vector2(0, -230);
    }
    public void OnParentRelease()
    {
        // Disabling the blade tweens freezes them where they stand, while the handle tween plays
        // back.
        scissorsSides[0].enabled = false;
        scissorsSides[1].enabled = false;
        scissorParent.GetComponent<TweenRotation>().PlayReverse();
        pressed = false;
        
 scissorContainerObject.transform.localPosition = new Vector2(0, 0);
    }
    void OnTriggerStay(Collider other)
    {

        if (other.gameObject.tag == "BodyHairs" && pressed)
        {
            other.gameObject.GetComponent<UITexture>().alpha -= 0.003f;
            progressBar.value += 0.003f;
            hairParicals[Singleton<GameManager>.Instance.CharacterNumber].emit = true;
            // From alpha 1 this needs 331 steps (1 - 0.003 × 331 = 0.007), about 6.6 seconds at
            // the default 0.02 s fixed step.
            if (other.gameObject.GetComponent<UITexture>().alpha < 0.009f)
            {
                Singleton<SoundManager>.Instance.StopInGameLoop();
                
                EmitShineParticles.Instance.EmitTheParticles();

                scissorParent.GetComponent<ToolController>().enabled = false;
                scissorParent.gameObject.GetComponent<BoxCollider>().enabled = false;
                scissorParent.gameObject.GetComponent<UIDragObject>().enabled = false;
                TweenPosition.Begin(scissorParent.gameObject, 0.5f, initialPos, true);
 progressBar.value = 0;
				scissorsSides[0].enabled=false;
				scissorsSides[1].enabled=false;
				scissorParent.GetComponent<TweenRotation>().PlayReverse();
 tableObjects[0].gameObject.GetComponent<UITexture>().color=Color.gray;
        tableObjects[1].gameObject.GetComponent<UITexture>().color=Color.gray;
				 hairParicals[Singleton<GameManager>.Instance.CharacterNumber].emit = false;
				nextButton.SetActive(true);
				scissorContainerObject.transform.localPosition = new Vector2(0, 0);
            }
        }

    }

    void OnTriggerExit(Collider other)
    {

        if (other.gameObject.tag == "BodyHairs")
        {
            hairParicals[Singleton<GameManager>.Instance.CharacterNumber].emit = false;
            Singleton<SoundManager>.Instance.StopInGameLoop();
           



        }

    }
    void OnTriggerEnter(Collider other)
    {

        if (other.gameObject.tag == "BodyHairs")
        {
            Singleton<SoundManager>.Instance.PlayScissorSound();
        }

    }
}
