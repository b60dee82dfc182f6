// Stand-in for the iTween library: no tweening.
using UnityEngine;
using System.Collections;

public class iTween
{
	public enum EaseType { easeInOutBack }

	public static Hashtable Hash (params object[] args)
	{
		Hashtable table = new Hashtable ();
		for (int i = 0; i < args.Length; i += 2) table [args [i]] = args [i + 1];
		return table;
	}

	public static void ScaleTo (GameObject target, Hashtable args)
	{
		// Scale jumps at once here; iTween animates it over "time".
		target.transform.localScale = (Vector3)args ["scale"];
		if (args ["oncomplete"] is string message) target.SendMessage (message);
	}
}
