using UnityEngine;

/// <summary>
/// Gives the scene's one T: the one found in the scene, else a new object holding one. Once the
/// game is quitting it gives null, so nothing is made while the scene is torn down.
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
	private static T instance;

	public static bool applicationIsQuitting;

	public static T Instance
	{
		get
		{
			if (applicationIsQuitting)
			{
				return null;
			}
			if (instance == null)
			{
				instance = FindObjectOfType<T>();
				if (instance == null)
				{
					instance = new GameObject("(singleton) " + typeof(T).Name).AddComponent<T>();
				}
			}
			return instance;
		}
	}
}
