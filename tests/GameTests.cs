/*
 * Each test gets a fresh temporary save folder and a freshly built scene, and Dispose destroys the
 * root. Assertions match the printed tree with indentation removed, so a match spans consecutive
 * node lines. Tests that check saving dispose and rebuild inside the test, so the new
 * ResourceLoader's Awake rereads the save file.
 */
using UnityEngine;
using System.IO;
using Xunit;

public class GameTests : System.IDisposable
{
	GameObject root;

	public GameTests ()
	{
		// A new empty folder keeps save files from other runs out of the Awake read.
		Application.persistentDataPath = Directory.CreateTempSubdirectory ().FullName;
		root = Program.Build ();
	}

	public void Dispose ()
	{
		Object.Destroy (root);
	}

	/// <summary>
	/// Indentation is always in pairs of spaces, so removing them flattens "  Content\n    Anna" to
	/// "Content\nAnna".
	/// </summary>
	string Scene => Program.Scene (root.transform, "").Replace ("  ", "");

	[Fact]
	public void CharacterListShowsLocksAndTheFreeBadge ()
	{
		Assert.Contains ("Content\nAnna\nAnna [Anna]\nhair1 [hair1]\ndress1 [dress1]\nBella_Rose\nBella_Rose [Bella_Rose]\nhair2 [hair2]\nlockBig [lockBig]\nCora\nCora [Cora]\nhair1 [hair1]\nlockBig [lockBig]\nunlockFree [unlockFree]\nDressUp", Scene);
	}

	[Fact]
	public void UnlockPopupUnlocksOnlyOnUnlockAndSaves ()
	{
		Program.Click ("Bella_Rose");
		Assert.Contains ("UnlockPopup\nTitle \"Bella Rose\"\nMessage \"Unlock Bella Rose?\"", Scene);
		Program.Click ("Cancel");
		Assert.Contains ("UnlockPopup (hidden)", Scene);
		Assert.Contains ("hair2 [hair2]\nlockBig", Scene);
		Program.Click ("Bella_Rose");
		Program.Click ("Unlock");
		// Rebuilding stands in for a restart: the new scene shows only what Unlock wrote to the
		// save file.
		Dispose ();
		root = Program.Build ();
		Assert.Contains ("hair2 [hair2]\nCora", Scene);
	}

	[Fact]
	public void FreeUnlockOnlyOnYes ()
	{
		Program.Click ("unlockFree");
		// The test expects MoveNext to be true while the dialog is open and false after Close.
		var waiting = MonoSingleton<Dialog>.Instance.ShowDialog ();
		Assert.True (waiting.MoveNext ());
		Assert.Contains ("Dialog\nTitle \"Want to unlock", Scene);
		Program.Click ("Close");
		Assert.False (waiting.MoveNext ());
		Program.Click ("unlockFree");
		Program.Click ("No");
		Assert.Contains ("lockBig [lockBig]\nunlockFree", Scene);
		Program.Click ("unlockFree");
		Program.Click ("Yes");
		Dispose ();
		root = Program.Build ();
		Assert.Contains ("hair1 [hair1]\nBella_Rose", Scene);
	}

	[Fact]
	public void ChoosingACharacterDressesHerAnew ()
	{
		Program.Click ("Anna");
		Assert.Contains ("ChooseCharacter (hidden)", Scene);
		Assert.Contains ("DressUp\nCharacter [Anna]\nhair [hair1]\ndress [dress1]\nItems\n", Scene);
		Program.Click ("Hair");
		Program.Click ("Long hair");
		Program.Click ("Anna");
		Assert.Contains ("Character [Anna]\nhair [hair1]\n", Scene);
		// Reselecting a character is expected to empty the history rather than keep the earlier
		// long-hair pick.
		Assert.Empty (MonoSingleton<ItemMenuOpen>.Instance.componentDetailHistory);
	}

	[Fact]
	public void PickingAnItemTakesItsCategorysPlace ()
	{
		Program.Click ("Anna");
		Program.Click ("Dress");
		Program.Click ("Hair");
		Assert.Contains ("Items\nShort hair [hair1_s]\nLong hair [hair2_s]\nHair", Scene);
		Program.Click ("Long hair");
		Assert.Contains ("Character [Anna]\nhair [hair2]\ndress [dress1]\n", Scene);
		// Only the picked hair is expected in the history, because the dress was never picked
		// here.
		Assert.Equal ("h2", Assert.Single (MonoSingleton<ItemMenuOpen>.Instance.componentDetailHistory).componentDetailID);
		Program.Click ("Hair");
		Assert.Contains ("Items\nHair", Scene);
	}
}
