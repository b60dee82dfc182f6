using UnityEngine;
using UnityEngine.UI;

public class ComponentUI : MonoBehaviour 
{

	public void OnComponentClickHandle(ComponentDetailConfig _componentDC)
	{
		if (_componentDC != null) {
			Character cc = FindObjectOfType<Character> ();
			cc.AddComponentObject (_componentDC);
		}
	}
}
