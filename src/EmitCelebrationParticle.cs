using UnityEngine;

/// <summary>
/// Scene-wide celebration effect: particles and sound for two seconds.
/// </summary>
public class EmitCelebrationParticle : MonoBehaviour {

    private static EmitCelebrationParticle instance;

    public static EmitCelebrationParticle Instance
    {
        get
        {
            if (instance == null)
            {
                // Falls back to a scene search when used before Start has set the instance.
                instance = FindObjectOfType<EmitCelebrationParticle>();
            }
            return instance;
        }
        set { instance = value; }
    }

	// Use this for initialization
	void Start () {
        instance = this;
	}
	
	public void EmitTheParticles()
	{
		GetComponent<ParticleEmitter>().emit=true;
        GetComponent<AudioSource>().Play();
		// A call within two seconds of another drops the earlier stop, so each burst lasts two seconds.
		CancelInvoke("StopEmittingParticles");
		Invoke("StopEmittingParticles",2);
	}
	
	void StopEmittingParticles()
	{
		GetComponent<AudioSource>().Stop();
		GetComponent<ParticleEmitter>().emit=false;
	}
}
