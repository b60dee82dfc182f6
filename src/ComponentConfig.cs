/*
 * Serializable clothing category; componentName forms the folder in sprite paths.
 */
using UnityEngine;

[System.Serializable]
public class ComponentConfig
{
	public string componentID;
	public string componentName;
	public string componentPath;
	public int componentPriority;
	public int componentLock;
}
