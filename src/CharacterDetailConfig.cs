/*
 * Serializable link from a character ID to one clothing detail ID.
 */
using UnityEngine;

[System.Serializable]
public class CharacterDetailConfig
{
	public string characterID;
	public string componentDetailID;
}
