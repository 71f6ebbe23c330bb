/*
 * Soaps the pet with a sponge. While pressed over a "Shampu" collider, each physics step raises
 * that target's alpha and the progress bar by 0.005 and fades the current character's dirt and
 * water-drop layers. Character numbers 0 and 2 use the cat layers and every other number uses the
 * dog layers. Once the target's alpha reads above 1, it messages up the hierarchy to unlock the
 * shower and start ear and tail animations, then hides the bar and itself.
 */
using UnityEngine;

public class ApplyShampuSpongue : MonoBehaviour
{

    public UITexture dirtforDog;
    public UITexture dirtforCat;

    public GameObject progressBar;

    public ParticleEmitter soapparticle;

    public UITexture WaterDropsForCat;

    public UITexture WaterDropsForDog;

    private bool pressed;
    public GameObject guesture;
    // Use this for initialization
    void Start()
    {
        soapparticle.emit = false;
        // The bar is nested two levels down, so activating its grandparent shows the whole bar
        // group; completion later hides only the bar's parent.
        progressBar.transform.parent.parent.gameObject.SetActive(true);
    }

    void OnPress(bool isPressed)
    {
        if (isPressed)
        {
            Singleton<SoundManager>.Instance.PlayCreamApplySound();
            soapparticle.emit = true;
            guesture.SetActive(false);
            pressed = true;
        }
        else
        {
            soapparticle.emit = false;
            Singleton<SoundManager>.Instance.StopInGameLoop();
            pressed = false;
        }


    }
    void OnTriggerStay(Collider other)
    {

        if (other.gameObject.tag == "Shampu" && pressed)
        {

            progressBar.gameObject.GetComponent<UIProgressBar>().value += 0.005f;
            other.gameObject.GetComponent<UITexture>().alpha += 0.005f;
            if (Singleton<GameManager>.Instance.CharacterNumber == 0 || Singleton<GameManager>.Instance.CharacterNumber == 2)
            {
                dirtforCat.alpha -= 0.005f;

                WaterDropsForCat.alpha -= 0.005f;

            }
            else
            {
                dirtforDog.alpha -= 0.005f;
                WaterDropsForDog.alpha -= 0.005f;
            }

            if (other.gameObject.GetComponent<UITexture>().alpha > 1)
            {

                Singleton<SoundManager>.Instance.StopInGameLoop();

                SendMessageUpwards("EnableNextItemFirstScene", "Shower1");

                if (Singleton<GameManager>.Instance.CharacterNumber == 0 || Singleton<GameManager>.Instance.CharacterNumber == 2)
                {
                    SendMessageUpwards("startCatEars");
                    SendMessageUpwards("StartCatTailMovement");
                }
                else if (Singleton<GameManager>.Instance.CharacterNumber == 1 || Singleton<GameManager>.Instance.CharacterNumber == 3)
                {
                    SendMessageUpwards("DogEarsMovement");
                    SendMessageUpwards("DogTailMovement");
                }

                EmitShineParticles.Instance.EmitTheParticles();
                progressBar.transform.parent.gameObject.SetActive(false);
                gameObject.SetActive(false);
            }
        }
    }

}
