/*
 * Builds a scrolling roster of characters, each a left-anchored slot stacking a body image with a
 * click Button, its clothing layers and, for characterLock 0, lock overlays. OnEnable wipes and
 * rebuilds the whole roster. Both unlock paths, the popup and the rate-the-app dialog, save
 * through ResourceLoader and then call OnEnable again so the list re-sorts. Clicking an unlocked
 * character hands its config to ItemMenuOpen and advances the menu tween.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.UI;

public class ChooseCharacter : MonoSingleton<ChooseCharacter>
{
	public RectTransform contentPanel;
	public ScrollbarView scrollView;
	public GameObject character;
	public GameObject reloadPopup;
	/// <summary>
	/// 1-based position of the entry being built, reset on each rebuild and read by
	/// AddComponentToCharacter to place the free-unlock badge.
	/// </summary>
	private int index = 0;
	public ItemMenuTween menuTween;

	public void OnEnable()
	{
		ClearCharacterViewContent ();
		contentPanel.sizeDelta = Vector2.zero;
		contentPanel.anchoredPosition = Vector2.zero;
		CreateCharacterViewContent ();
	}

	void ClearCharacterViewContent()
	{
		// Destroy is deferred to the end of the frame, so childCount does not shrink inside this
		// loop and every child is visited.
		for ( var c = 0; c < contentPanel.childCount; c++) {
			var child = contentPanel.GetChild (c);
			Destroy (child.gameObject);
		}
		// Detaching takes the doomed children off the panel at once, so the entries rebuilt in
		// this same frame are its only children.
		contentPanel.DetachChildren ();
	}

	void CreateCharacterViewContent()
	{
		List<CharacterConfig> list = MonoSingleton<ResourceLoader>.Instance.GetCharacterConfigs ();
		// Unlocked (1) entries sort before locked (0) ones; OrderByDescending is stable, so config
		// order is kept within each group.
		list = list.OrderByDescending (x => x.characterLock).ToList ();
		index = 0;
		foreach (CharacterConfig characterCF in list) 
		{
			// Incremented before building, so the first entry is 1; with two unlocked characters,
			// entry 3 is the first locked one and gets the free-unlock badge.
			index++;
			GameObject objectCharacter = new GameObject(characterCF.characterName);
			RectTransform rectTransform = objectCharacter.AddComponent<RectTransform>();
			rectTransform.SetParent(contentPanel);
			rectTransform.localScale = Vector3.one;
			rectTransform.anchorMin = new UnityEngine.Vector2(0.0f, 0.5f);
			rectTransform.anchorMax = new UnityEngine.Vector2(0.0f, 0.5f);
			rectTransform.pivot = new UnityEngine.Vector2(0.0f, 0.5f);
			AddComponentToCharacter(rectTransform, characterCF);

		}
		scrollView.Init ();
	}

	void AddComponentToCharacter(RectTransform _parent, CharacterConfig _characterCF)
	{
		List<CharacterDetailConfig> characterDetail = MonoSingleton<ResourceLoader>.Instance.GetCharacterDetailConfigs (_characterCF.characterID);

		// Children draw in the order added, so the body goes first, clothing over it and lock
		// overlays on top; only the body carries a Button.
		GameObject characterBut = AddImageToObject (_parent, Resources.Load<Sprite>("boss/" + _characterCF.characterName.Trim()));
		characterBut.AddComponent<Button> ().onClick.AddListener (() => {
			OnCharacterClickHandle (_characterCF);
		});

		foreach (CharacterDetailConfig cDetail in characterDetail) {
			// Two lookups build the sprite path: detail ID to detail, then detail to its
			// component; componentName "hair" with path "h02" loads "cloths/hair/h02".
			ComponentDetailConfig detail = MonoSingleton<ResourceLoader>.Instance.GetComponentDetailConfig (cDetail.componentDetailID.Trim ());
			ComponentConfig component = MonoSingleton<ResourceLoader>.Instance.GetComponentConfig (detail.componentID);
			string path = "cloths/" + component.componentName.Trim () + "/" + detail.componentDetailPath.Trim ();
			Sprite sprite = Resources.Load<Sprite> (path);
			GameObject objectComponent = AddImageToObject (_parent, sprite);
			// Clothing must not block raycasts, or it would swallow clicks meant for the body's
			// Button underneath.
			objectComponent.AddComponent<CanvasGroup> ().blocksRaycasts = false;
		}

		if (_characterCF.characterLock == 0){
			AddLock (_parent);
			if (index == 3)
			{
				AddLockFree (_parent, _characterCF);
			}
		}
	}

	GameObject AddImageToObject(RectTransform _parent, Sprite _sprite)
	{
		// Full anchors with zero sizeDelta stretch the image to fill the slot, and preserveAspect
		// keeps the sprite undistorted inside it.
		GameObject imageObject = new GameObject (_sprite.name);
		Image image = imageObject.AddComponent<Image>();
		image.sprite = _sprite;
		image.preserveAspect = true;
		RectTransform component = imageObject.GetComponent<RectTransform>();
		component.SetParent(_parent);
		component.localScale = Vector3.one;
		component.anchorMin = new UnityEngine.Vector2(0f, 0f);
		component.anchorMax = new UnityEngine.Vector2(1f, 1f);
		component.sizeDelta = new UnityEngine.Vector2(0f, 0f);
		component.anchoredPosition = new UnityEngine.Vector2(0f, 0f);
		return imageObject;
	}

	void OnCharacterClickHandle(CharacterConfig _characterCF)
	{
		// Any nonzero lock value counts as unlocked here.
		if (_characterCF.characterLock != 0) {
			MonoSingleton<AdsManager>.Instance.ShowInterstitialChartboost ();
			character.SetActive (true);
			character.GetComponent<Character>().OnReset();
			MonoSingleton<ItemMenuOpen>.Instance.InitCharacter (_characterCF);
			MonoSingleton<ItemMenuOpen> .Instance.componentDetailHistory.Clear ();
			menuTween.OnNextMenuShow ();
		} else {
			Debug.LogError ("Chua duoc unlock");
			string nameCharacter = GameConfig.getNameItemYouWant (_characterCF.characterName);
			string contentDialog = "Unlock " + nameCharacter + "?";
			MonoSingleton<UnlockPopup>.Instance.OnShowDialog (nameCharacter, contentDialog, () => {
				UnlockCharacter(_characterCF);
			});
		}
	}

	public void UnlockCharacter (CharacterConfig _characterCF)
	{
		Debug.Log ("Da mo tuong: " + _characterCF.characterName);
		// Sets the flag on the config object itself, then saves and rebuilds so the entry moves
		// into the unlocked group without lock overlays.
		_characterCF.characterLock = 1;
		MonoSingleton<UnlockPopup>.Instance.OnHideDialog ();
		MonoSingleton<ResourceLoader>.Instance.SaveCharacterConfigData ();
		OnEnable ();
	}

	void AddLock(RectTransform _parent)
	{
		Sprite sprite = Resources.Load<Sprite>("ui/store/lockBig");
		GameObject lockObject = new GameObject (sprite.name);
		Image lockImage = lockObject.AddComponent<Image>();
		// The lock band lets clicks through, so tapping a locked character still reaches its
		// Button and opens the unlock popup.
		lockObject.AddComponent<CanvasGroup> ().blocksRaycasts = false;
		lockImage.sprite = sprite;
		lockImage.preserveAspect = true;
		RectTransform lockRectTransform = lockObject.GetComponent<RectTransform>();
		lockRectTransform.SetParent(_parent);
		lockRectTransform.localScale = Vector3.one;
		// Full width, from 40% to 65% of the slot height.
		lockRectTransform.anchorMin = new UnityEngine.Vector2(0f, 0.4f);
		lockRectTransform.anchorMax = new UnityEngine.Vector2(1f, 0.65f);
		lockRectTransform.pivot = new UnityEngine.Vector2(0.5f, 0.5f);
		lockRectTransform.sizeDelta = new UnityEngine.Vector2 (0, 0);
		lockRectTransform.anchoredPosition = new UnityEngine.Vector2(0, 0);

	}

	void AddLockFree(RectTransform _parent, CharacterConfig _characterCF)
	{
		Sprite sprite = Resources.Load<Sprite>("ui/store/unlockFree");
		GameObject lockObject = new GameObject (sprite.name);
		Image lockImage = lockObject.AddComponent<Image>();
		// Unlike the lock band, this badge has its own Button and, added last, sits on top and
		// takes clicks within its strip across the top 12% of the slot.
		lockObject.AddComponent<Button> ().onClick.AddListener (() => {
			OnUnlockFree(_characterCF);
		});
		lockImage.sprite = sprite;
		lockImage.preserveAspect = true;
		RectTransform lockRectTransform = lockObject.GetComponent<RectTransform>();
		lockRectTransform.SetParent(_parent);
		lockRectTransform.localScale = Vector3.one;
		lockRectTransform.anchorMin = new UnityEngine.Vector2(0f, 0.88f);
		lockRectTransform.anchorMax = new UnityEngine.Vector2(1f, 1f);
		lockRectTransform.pivot = new UnityEngine.Vector2(0.5f, 0.5f);
		lockRectTransform.sizeDelta = new UnityEngine.Vector2 (0, 0);
		lockRectTransform.anchoredPosition = new UnityEngine.Vector2(0, 0);
	}

	void OnUnlockFree(CharacterConfig _characterCF)
	{
		// The callback runs from Dialog after its hide tween ends; only Yes opens the rating page
		// and unlocks, while No or close change nothing.
		Dialog.Instance.OnShowDialog ("Want to unlock this Pokemon Girl for FREE?\n Please rate app on store!", DialogOption.DO_YES_NO, (ResultOption _rs) => {
			if(_rs == ResultOption.RE_YES)
			{
				Application.OpenURL(GameConfig.URL_RATE_GOOGLE);
				_characterCF.characterLock = 1;
				MonoSingleton<ResourceLoader>.Instance.SaveCharacterConfigData ();
				OnEnable ();
			}
		});
	}
}
