using UnityEngine;

/// <summary>
/// Shine burst when a step is done, the same two-second pattern as EmitCelebrationParticle.
/// </summary>
public class EmitShineParticles : MonoBehaviour
{
	private static EmitShineParticles instance;

	public static EmitShineParticles Instance
	{
		get
		{
			if (instance == null)
			{
				instance = FindObjectOfType<EmitShineParticles>();
			}
			return instance;
		}
	}

	public void EmitTheParticles()
	{
		GetComponent<ParticleEmitter>().emit = true;
		GetComponent<AudioSource>().Play();
		CancelInvoke("StopEmittingParticles");
		Invoke("StopEmittingParticles", 2);
	}

	private void StopEmittingParticles()
	{
		GetComponent<AudioSource>().Stop();
		GetComponent<ParticleEmitter>().emit = false;
	}
}
