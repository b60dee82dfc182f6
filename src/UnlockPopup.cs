/*
 * Awake wires Unlock to the callback from the latest OnShowDialog and Cancel to hiding, then hides
 * the popup by zero scale, so the button fields must be set before Awake. OnShowDialog fills both
 * texts, stores the callback and scales the popup in.
 */
using UnityEngine;
using UnityEngine.UI;

public class UnlockPopup : MonoSingleton<UnlockPopup>
{
	public Text title;
	public Text content;
	public Button yesButton;
	public Button closeButton;

	System.Action callBack;

	void Awake ()
	{
		yesButton.onClick.AddListener (() => callBack ());
		closeButton.onClick.AddListener (OnHideDialog);
		transform.localScale = Vector3.zero;
	}

	public void OnShowDialog (string _title, string _content, System.Action _callBack)
	{
		title.text = _title;
		content.text = _content;
		callBack = _callBack;
		iTween.ScaleTo (gameObject, iTween.Hash ("time", 0.5f, "scale", Vector3.one, "easetype", iTween.EaseType.easeInOutBack));
	}

	public void OnHideDialog ()
	{
		iTween.ScaleTo (gameObject, iTween.Hash ("time", 0.5f, "scale", Vector3.zero, "easetype", iTween.EaseType.easeInOutBack));
	}
}
