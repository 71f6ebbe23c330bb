/*
 * Places this object at one of the preset local positions in bowpositions, chosen by the name of
 * its UITexture's current main texture.
 */
using UnityEngine;

public class adjustBowPosition : MonoBehaviour
{
	public Vector3[] bowpositions;

	void Start ()
	{
	}

	void Update ()
	{
	}

	/// <summary>
	/// Texture names "0" to "7" select the same index, e.g. name "3" moves to bowpositions[3]; any
	/// other name leaves the position unchanged, and bowpositions needs an entry for each name
	/// used.
	/// </summary>
	public void adjustPosition ()
	{
		if (GetComponent<UITexture> ().mainTexture.name == "0") {	
		
			transform.localPosition = bowpositions [0];
			
		}
		if (GetComponent<UITexture> ().mainTexture.name == "1") {	
		
			transform.localPosition = bowpositions [1];
			
		}
		if (GetComponent<UITexture> ().mainTexture.name == "2") {	
		
			transform.localPosition = bowpositions [2];
			
		}
		if (GetComponent<UITexture> ().mainTexture.name == "3") {	
		
			transform.localPosition = bowpositions [3];
			
		}
		if (GetComponent<UITexture> ().mainTexture.name == "4") {	
		
			transform.localPosition = bowpositions [4];
			
		}
		if (GetComponent<UITexture> ().mainTexture.name == "5") {	
		
			transform.localPosition = bowpositions [5];
			
		}
		if (GetComponent<UITexture> ().mainTexture.name == "6") {	
		
			transform.localPosition = bowpositions [6];
			
		}
		if (GetComponent<UITexture> ().mainTexture.name == "7") {	
		
			transform.localPosition = bowpositions [7];
			
		}
	}
}
