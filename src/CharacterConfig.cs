using UnityEngine;

/// <summary>
/// Any nonzero lock counts as unlocked, and higher values sort first.
/// </summary>
[System.Serializable]
public class CharacterConfig
{
	public string characterID;
	public string characterName;
	public int characterLock; // 0 la lock; 1 la unlock
}
