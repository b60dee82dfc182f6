/*
 * Serializable clothing item; componentDetailPath names its sprite inside its component's folder.
 */
using UnityEngine;

[System.Serializable]
public class ComponentDetailConfig
{
	public string componentID;
	public string componentDetailName;
	public string componentDetailID;
	public string componentDetailPath;
	public string smallCDPath;
	public int componentLock;
}
