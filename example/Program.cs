/*
 * Builds a headless copy of the game's UI tree, clicks each command-line name in order, then
 * prints the tree. Build creates every object inactive, assigns the references between components,
 * and activates the whole tree only at the end, so each component wakes with its fields already
 * set. Scene writes one indented line per node, marking zero-scale nodes as hidden and adding
 * sprite names and text.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public class Program
{
	public static void Main (string[] _args)
	{
		GameObject root = Build ();
		foreach (string name in _args) Click (name);
		System.Console.Write (Scene (root.transform, ""));
	}

	public static GameObject Build ()
	{
		Transform canvas = Add<RectTransform> ("Canvas", null);
		Add<ResourceLoader> ("ResourceLoader", canvas);
		ChooseCharacter choose = Add<ChooseCharacter> ("ChooseCharacter", canvas);
		choose.scrollView = Add<ScrollbarView> ("ScrollView", choose);
		// One Content transform serves as both the chooser's content panel and the scroll view's
		// content, so items added to it are the ones ScrollbarView.Init lays out.
		choose.contentPanel = choose.scrollView.content = Add<RectTransform> ("Content", choose.scrollView);
		Transform dressUp = Add<RectTransform> ("DressUp", canvas);
		choose.character = Add<Image> ("Character", dressUp).gameObject;
		choose.character.AddComponent<Character> ();
		Add<ItemMenuOpen> ("Items", dressUp);
		Add<Toggle> ("Hair", dressUp).gameObject.AddComponent<ComponentItemUI> ().componentID = "h";
		Add<Toggle> ("Dress", dressUp).gameObject.AddComponent<ComponentItemUI> ().componentID = "d";
		Dialog dialog = Add<Dialog> ("Dialog", canvas);
		dialog.title = Add<Text> ("Title", dialog);
		dialog.closeButton = Add<Button> ("Close", dialog);
		dialog.yesButton = Add<Button> ("Yes", dialog).gameObject;
		dialog.noButton = Add<Button> ("No", dialog).gameObject;
		UnlockPopup popup = Add<UnlockPopup> ("UnlockPopup", canvas);
		popup.title = Add<Text> ("Title", popup);
		popup.content = Add<Text> ("Message", popup);
		popup.yesButton = Add<Button> ("Unlock", popup);
		popup.closeButton = Add<Button> ("Cancel", popup);
		choose.menuTween = Add<ItemMenuTween> ("MenuTween", canvas);
		choose.menuTween.currentMenu = choose.gameObject;
		choose.menuTween.nextMenu = dressUp.gameObject;
		Activate (canvas);
		// DressUp starts at zero scale, which Scene reports as hidden, until ItemMenuTween scales
		// nextMenu to one.
		dressUp.localScale = Vector3.zero;
		return canvas.gameObject;
	}

	static T Add<T> (string _name, Component _parent) where T : Component
	{
		GameObject gameObject = new GameObject (_name);
		gameObject.SetActive (false);
		if (_parent != null) gameObject.transform.SetParent (_parent.transform);
		return gameObject.AddComponent<T> ();
	}

	static void Activate (Transform _transform)
	{
		_transform.gameObject.SetActive (true);
		for (int i = 0; i < _transform.childCount; i++) Activate (_transform.GetChild (i));
	}

	public static void Click (string _name)
	{
		// Toggles are checked first, so a name matching both a toggle and a button flips only the
		// toggle; flipping rather than setting true means a second click turns it off, firing
		// onValueChanged each time.
		Toggle toggle = Object.FindObjectsOfType<Toggle> ().FirstOrDefault (t => t.gameObject.name == _name);
		if (toggle != null) toggle.isOn = !toggle.isOn;
		else Object.FindObjectsOfType<Button> ().First (b => b.gameObject.name == _name).onClick.Invoke ();
	}

	public static string Scene (Transform _transform, string _indent)
	{
		string line = _indent + _transform.gameObject.name;
		if (_transform.localScale.x == 0) line += " (hidden)";
		Sprite sprite = _transform.GetComponent<Image> ()?.sprite;
		if (sprite != null) line += " [" + sprite.name + "]";
		Text text = _transform.GetComponent<Text> ();
		if (text != null) line += " \"" + text.text + "\"";
		line += "\n";
		// Each level adds two spaces, e.g. "Canvas", "  ResourceLoader", "  ChooseCharacter", "
		// ScrollView".
		for (int i = 0; i < _transform.childCount; i++) line += Scene (_transform.GetChild (i), _indent + "  ");
		return line;
	}
}
