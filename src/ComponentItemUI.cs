/*
 * Ties a Toggle on the same object to ItemMenuOpen: switching on lists the details of componentID,
 * switching off moves the menu out.
 */
using UnityEngine;
using UnityEngine.UI;

public class ComponentItemUI : MonoBehaviour
{
	private Toggle toggle;
	public string componentID;
	private void Start ()
	{
		toggle = GetComponent<Toggle>();
		toggle.onValueChanged.AddListener(OnSelected);
	}

	void OnSelected(bool selected)
	{
		if (selected) {
			Debug.Log ("Da vao day");
			MonoSingleton<ItemMenuOpen> .Instance.AddListComponentDetails (componentID);
		}
		else
		{
			MonoSingleton<ItemMenuOpen> .Instance.OnMoveOut (false);
			MonoSingleton<ItemMenuOpen> .Instance.Active (); 
		}
	}

}
