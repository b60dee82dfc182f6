/*
 * Swaps two menus by scaling currentMenu to zero and nextMenu to one together over 0.5 seconds;
 * both must be assigned before the call.
 */
using UnityEngine;

public class ItemMenuTween : MonoBehaviour
{
	public GameObject currentMenu;
	public GameObject nextMenu;

	public void OnNextMenuShow ()
	{
		iTween.ScaleTo (currentMenu, iTween.Hash ("time", 0.5f, "scale", Vector3.zero, "easetype", iTween.EaseType.easeInOutBack));
		iTween.ScaleTo (nextMenu, iTween.Hash ("time", 0.5f, "scale", Vector3.one, "easetype", iTween.EaseType.easeInOutBack));
	}
}
