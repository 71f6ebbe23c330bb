/*
 * Destroys its own game object 0.3 seconds after RemoveBecteria is called.
 */
using UnityEngine;

public class KillingGerms : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	

	
	public void RemoveBecteria()
	{
		Invoke("ErasedThem",0.3f);
	}
	
	void ErasedThem()
	{
		GameObject.Destroy(gameObject);
	}
}
