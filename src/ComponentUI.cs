/*
 * Passes a non-null clothing detail to the first Character found in the scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class ComponentUI : MonoBehaviour 
{

	public void OnComponentClickHandle(ComponentDetailConfig _componentDC)
	{
		if (_componentDC != null) {
			FindObjectOfType<Character> ().AddComponentObject (_componentDC);
		}
	}
}
