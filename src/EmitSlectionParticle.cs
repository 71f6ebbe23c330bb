using UnityEngine;

/// <summary>
/// Selection effect with the same two-second burst pattern as the celebration one.
/// </summary>
public class EmitSlectionParticle : MonoBehaviour {

    private static EmitSlectionParticle instance;

    public static EmitSlectionParticle Instance
    {
        get
        {
            if (instance == null)
            {
                // Falls back to a scene search when used before Start has set the instance.
                instance = FindObjectOfType<EmitSlectionParticle>();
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
        GetComponent<ParticleEmitter>().emit = true;
        GetComponent<AudioSource>().Play();
		// Overlapping calls drop the earlier stop, so a later burst is not ended early.
		CancelInvoke("StopEmittingParticles");
		Invoke("StopEmittingParticles",2);
	}
	
	void StopEmittingParticles()
	{
		GetComponent<AudioSource>().Stop();
		GetComponent<ParticleEmitter>().emit=false;
	}
}
