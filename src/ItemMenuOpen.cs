/*
 * Singleton menu that both dresses the character and lists items. InitCharacter sets the base
 * sprite from "boss/" plus the character name, then adds every detail listed for that character
 * through Character.AddComponentObject, which appends each one to componentDetailHistory.
 * AddListComponentDetails clears and shows the menu, then creates one button per item of the
 * category with its small sprite; a click hands that item to its ComponentUI.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;

public class ItemMenuOpen : MonoSingleton<ItemMenuOpen>
{
	public List<ComponentDetailConfig> componentDetailHistory = new List<ComponentDetailConfig> ();

	public void InitCharacter (CharacterConfig _characterCF)
	{
		Character character = FindObjectOfType<Character> ();
		character.GetComponent<Image> ().sprite = Resources.Load<Sprite> ("boss/" + _characterCF.characterName);
		foreach (CharacterDetailConfig cDetail in MonoSingleton<ResourceLoader>.Instance.GetCharacterDetailConfigs (_characterCF.characterID)) {
			character.AddComponentObject (MonoSingleton<ResourceLoader>.Instance.GetComponentDetailConfig (cDetail.componentDetailID));
		}
	}

	public void AddListComponentDetails (string _componentID)
	{
		// Removing the previous category's buttons first keeps lists from mixing when switching
		// from Hair to Dress.
		OnMoveOut (true);
		ResourceLoader loader = MonoSingleton<ResourceLoader>.Instance;
		string componentName = loader.GetComponentConfig (_componentID).componentName;
		foreach (ComponentDetailConfig detail in loader.componentDetailConfigs.FindAll (x => x.componentID == _componentID)) {
			GameObject item = new GameObject (detail.componentDetailName);
			item.AddComponent<Image> ().sprite = Resources.Load<Sprite> ("cloths/" + componentName + "/" + detail.smallCDPath);
			item.transform.SetParent (transform);
			ComponentUI componentUI = item.AddComponent<ComponentUI> ();
			// The foreach variable is fresh on each pass, so every button's lambda keeps its own
			// item.
			item.AddComponent<Button> ().onClick.AddListener (() => componentUI.OnComponentClickHandle (detail));
		}
	}

	public void OnMoveOut (bool _isActive)
	{
		for (var c = 0; c < transform.childCount; c++) {
			Destroy (transform.GetChild (c).gameObject);
		}
		transform.DetachChildren ();
		// Passing false both empties and hides the menu.
		gameObject.SetActive (_isActive);
	}

	public void Active ()
	{
		gameObject.SetActive (true);
	}
}
