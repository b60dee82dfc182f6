/*
 * Instance finds an existing T on each read, creating one named after T if none exists.
 */
using UnityEngine;

public class MonoSingleton<T> : MonoBehaviour where T : MonoBehaviour
{
	public static T Instance
	{
		get
		{
			T instance = FindObjectOfType<T> ();
			if (instance == null) instance = new GameObject (typeof (T).Name).AddComponent<T> ();
			return instance;
		}
	}
}
