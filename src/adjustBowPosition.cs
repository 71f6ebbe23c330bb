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
	/// Texture names "0" to "7" pick the same index in bowpositions, so the array needs eight
	/// entries. Any other name leaves the position unchanged.
	/// </summary>
	public void adjustPosition ()
	{
		// Needs a UITexture with a texture assigned; it is fetched anew for each check.
		if (GetComponent<UITexture> ().mainTexture.name == "0") {	
		
			transform.localPosition = new Vector3 (bowpositions [0].x, bowpositions [0].y, bowpositions [0].z);
			
		}
		if (GetComponent<UITexture> ().mainTexture.name == "1") {	
		
			transform.localPosition = new Vector3 (bowpositions [1].x, bowpositions [1].y, bowpositions [1].z);
			
		}
		if (GetComponent<UITexture> ().mainTexture.name == "2") {	
		
			transform.localPosition = new Vector3 (bowpositions [2].x, bowpositions [2].y, bowpositions [2].z);
			
		}
		if (GetComponent<UITexture> ().mainTexture.name == "3") {	
		
			transform.localPosition = new Vector3 (bowpositions [3].x, bowpositions [3].y, bowpositions [3].z);
			
		}
		if (GetComponent<UITexture> ().mainTexture.name == "4") {	
		
			transform.localPosition = new Vector3 (bowpositions [4].x, bowpositions [4].y, bowpositions [4].z);
			
		}
		if (GetComponent<UITexture> ().mainTexture.name == "5") {	
		
			transform.localPosition = new Vector3 (bowpositions [5].x, bowpositions [5].y, bowpositions [5].z);
			
		}
		if (GetComponent<UITexture> ().mainTexture.name == "6") {	
		
			transform.localPosition = new Vector3 (bowpositions [6].x, bowpositions [6].y, bowpositions [6].z);
			
		}
		if (GetComponent<UITexture> ().mainTexture.name == "7") {	
		
			transform.localPosition = new Vector3 (bowpositions [7].x, bowpositions [7].y, bowpositions [7].z);
			
		}
	}
}
