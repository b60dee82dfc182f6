/*
 * Keeps one Image child per component category under the character, named after the category, and
 * points it at the chosen item's sprite; each added item is also recorded in ItemMenuOpen's
 * history.
 */
using UnityEngine;
using UnityEngine.UI;

public class Character : MonoBehaviour
{
	public void OnReset ()
	{
		for (var c = 0; c < transform.childCount; c++) {
			Destroy (transform.GetChild (c).gameObject);
		}
		// DetachChildren empties the child list at once, so a later Find cannot return a destroyed
		// layer.
		transform.DetachChildren ();
	}

	public void AddComponentObject (ComponentDetailConfig _componentDC)
	{
		string componentName = MonoSingleton<ResourceLoader>.Instance.GetComponentConfig (_componentDC.componentID).componentName;
		Transform layer = transform.Find (componentName);
		if (layer == null) {
			layer = new GameObject (componentName).AddComponent<Image> ().transform;
			layer.SetParent (transform);
		}
		layer.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("cloths/" + componentName + "/" + _componentDC.componentDetailPath);
		MonoSingleton<ItemMenuOpen>.Instance.componentDetailHistory.Add (_componentDC);
	}
}
