/*
 * Returns a tool object to a recorded resting spot when it is not pressed. Start or
 * SeeToolInitialPosition record the local pose, and a delayed SetStartPosition copies the position
 * into the target that Update eases toward.
 */
using UnityEngine;

public class ToolController : MonoBehaviour {

	public bool initial_pos_flag;
	public bool isPress = true;
	internal Vector3 initialPosition;
	internal Quaternion initialRotation;
	Vector3 startPos;

	void Start ()
	{
		if (initial_pos_flag) {
			initialPosition = transform.localPosition;
			initialRotation = transform.localRotation;
		
			Invoke ("SetStartPosition", 1f);
		}
	}

	void Update ()
	{
	
		if (!isPress) {

			// Each frame covers 8% of the remaining gap, e.g. x from 10 toward 0 gives 9.2, then
			// 8.464; z is left unchanged.
			transform.localPosition = new Vector3 (Mathf.Lerp (transform.localPosition.x, startPos.x, 0.08f),
				                          Mathf.Lerp (transform.localPosition.y, startPos.y, 0.08f),
				                          transform.localPosition.z);

			transform.localRotation = initialRotation;
		
				
		}
	}

	public void OnPress (bool isPressed)
	{
		isPress = isPressed;
	}

	public void SeeToolInitialPosition ()
	{
		initialPosition = transform.localPosition;
		initialRotation = transform.localRotation;
		
		Invoke ("SetStartPosition", 2f);
	}

	void SetStartPosition ()
	{
		startPos = initialPosition;
	}
}
