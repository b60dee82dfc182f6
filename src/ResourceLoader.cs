/*
 * Awake fills the four config lists from the GameData text resource, then replaces
 * characterConfigs with the saved copy under persistentDataPath when that file exists, so saved
 * character data overrides the bundled list while the other three lists stay bundled. The getters
 * filter those lists by ID, and SaveCharacterConfigData writes characterConfigs back to the same
 * file.
 */
using UnityEngine;
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;

public class ResourceLoader : MonoSingleton<ResourceLoader>
{
	public List<CharacterConfig> characterConfigs;
	public List<CharacterDetailConfig> characterDetailConfigs;
	public List<ComponentConfig> componentConfigs;
	public List<ComponentDetailConfig> componentDetailConfigs;

	string SavePath
	{
		get { return Path.Combine (Application.persistentDataPath, "CharacterConfig.json"); }
	}

	void Awake ()
	{
		// PopulateObject matches JSON properties to these public fields by name; fields absent
		// from the JSON keep their current values.
		JsonConvert.PopulateObject (Resources.Load<TextAsset> ("GameData").text, this);
		if (File.Exists (SavePath)) {
			characterConfigs = JsonConvert.DeserializeObject<List<CharacterConfig>> (File.ReadAllText (SavePath));
		}
	}

	public List<CharacterConfig> GetCharacterConfigs ()
	{
		return characterConfigs;
	}

	public List<CharacterDetailConfig> GetCharacterDetailConfigs (string _characterID)
	{
		// FindAll gives an empty list when nothing matches, while Find below gives null.
		return characterDetailConfigs.FindAll (x => x.characterID == _characterID);
	}

	public ComponentDetailConfig GetComponentDetailConfig (string _componentDetailID)
	{
		return componentDetailConfigs.Find (x => x.componentDetailID == _componentDetailID);
	}

	public ComponentConfig GetComponentConfig (string _componentID)
	{
		return componentConfigs.Find (x => x.componentID == _componentID);
	}

	public void SaveCharacterConfigData ()
	{
		File.WriteAllText (SavePath, JsonConvert.SerializeObject (characterConfigs));
	}
}
