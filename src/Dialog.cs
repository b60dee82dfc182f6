/*
 * Runs a modal prompt by scale tween: OnShowDialog stores the callback, picks which buttons show
 * and grows the panel from zero, and each button records a result and shrinks it. iTween calls
 * OnHideComplete by method name when the shrink ends, which clears showOption and fires the stored
 * callback once.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;
public class Dialog : MonoSingleton<Dialog> {

	public Button closeButton;
	public GameObject noButton;
	public GameObject yesButton;

	public Text title;

	private bool showOption;
	private Action<ResultOption> finishDialog;
	DialogOption dialogOption;
	ResultOption resultOption;

	void Awake()
	{
		closeButton.onClick.AddListener (OnClose);
		yesButton.GetComponent<Button>().onClick.AddListener (OnYesClick);
		noButton.GetComponent<Button>().onClick.AddListener (OnNoClick);
		// Starts hidden at zero scale until OnShowDialog grows it.
		transform.localScale = Vector3.zero;
	}

	void OnShow()
	{
		iTween.ScaleTo (gameObject, iTween.Hash ("time", 0.5f, "scale", Vector3.one, "easetype", iTween.EaseType.easeInOutBack, "oncomplete", "OnShowComplete"));
	}

	/// <summary>
	/// Coroutine callers can yield on this to wait until the hide tween finishes.
	/// </summary>
	public IEnumerator ShowDialog ()
	{
		while (showOption) {
			yield return null;
		}
		Debug.Log ("Xong roi");
	}


	public void OnShowDialog(string _title = "Title", DialogOption _option = DialogOption.DO_NONE, Action<ResultOption> _callBack = null)
	{
		showOption = true;
		title.text = _title;
		dialogOption = _option;
		// A later call replaces any callback still pending.
		finishDialog = _callBack;
		// Every option but DO_YES_NO shows only the Yes button.
		switch (_option) {
		case DialogOption.DO_NONE:
			yesButton.SetActive(true);
			noButton.SetActive(false);
			break;
		case DialogOption.DO_YES:
			yesButton.SetActive(true);
			noButton.SetActive(false);
			break;
		case DialogOption.DO_YES_NO:
			yesButton.SetActive(true);
			noButton.SetActive(true);
			break;
		default:
			yesButton.SetActive(true);
			noButton.SetActive(false);
			break;
		}
		OnShow ();
	}

	public void OnHideDialog()
	{
		// Called directly, it reports whichever result a button last set.
		iTween.ScaleTo (gameObject, iTween.Hash ("time", 0.5f, "scale", Vector3.zero, "easetype", iTween.EaseType.easeInOutBack, "oncomplete", "OnHideComplete"));
	}

	void OnShowComplete()
	{
	}

	void OnHideComplete()
	{
		showOption = false;
		if (finishDialog != null) {
			finishDialog (resultOption);
			finishDialog = null;
		}
	}

	void OnYesClick()
	{
		resultOption = ResultOption.RE_YES;
		OnHideDialog ();
	}

	void OnNoClick()
	{
		resultOption = ResultOption.RE_NO;
		OnHideDialog ();
	}

	void OnClose()
	{
		resultOption = ResultOption.RE_NONE;
		OnHideDialog ();
	}
}
