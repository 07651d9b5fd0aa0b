/*
 * Checks the main menu and level selection through controller calls and typed presses: the first
 * Start click, store links, the saved level and its locks, browsing limits, picking and playing.
 * Saved ints such as ACU, CompletedLevels and SelectedLevel are set before Load, so the scene
 * starts from them.
 */
using UnityEngine;
using Xunit;

public class MenuTests : JobTest
{
	[Fact]
	public void FirstStartShowsAdsAndLaterClicksAskForAnInterstitial()
	{
		PlayerPrefs.SetInt("ACU", 1);
		Load("MainMenu");
		MMController menu = Object.FindObjectOfType<MMController>();
		menu.StartClick();
		Assert.True(menu.ads.activeSelf);
		menu.ads.SetActive(false);
		menu.StartClick();
		Assert.False(menu.ads.activeSelf);
		Assert.Contains("interstitial", output.ToString());
		// The scene change waits for this frame, which loads LevelSelection.
		Engine.Frame();
		Assert.Equal("LevelSelection", Application.loadedLevelName);
	}

	[Fact]
	public void RateUsAndMoreAppsOpenTheStore()
	{
		Load("MainMenu");
		Program.Type("RateUsClick");
		Program.Type("MoreAppClick");
		Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=com.example.citydog.training", output.ToString());
		Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=Example+Studio", output.ToString());
	}

	[Fact]
	public void LevelSelectionOpensOnTheSavedLevelWithLocksFromCompletedLevels()
	{
		PlayerPrefs.SetInt("CompletedLevels", 3);
		PlayerPrefs.SetInt("SelectedLevel", 2);
		Load("LevelSelection");
		Assert.Equal("Level2", Object.FindObjectOfType<SelectionController>().levelTxt.sprite.name);
		Assert.True(Shown("Highlight2"));
		for (int i = 0; i < 10; i++)
		{
			// CompletedLevels 3 leaves levels 0 to 2 open and locks 3 to 9; with nothing saved
			// only level 0 is open.
			Assert.Equal(i >= 3, Shown("Lock" + i));
		}
		PlayerPrefs.DeleteAll();
		Load("LevelSelection");
		Assert.False(Shown("Lock0"));
		Assert.True(Shown("Lock1"));
	}

	[Fact]
	public void BrowsingStopsAtTheFirstAndLastLevel()
	{
		Load("LevelSelection");
		SelectionController selection = Object.FindObjectOfType<SelectionController>();
		// LeftClick at level 0 stays there; ten RightClicks later stop at level 9, whose lock
		// picture shows.
		Program.Type("LeftClick");
		Assert.Equal("Level0", selection.levelTxt.sprite.name);
		Assert.False(Shown("LockImage"));
		for (int i = 0; i < 10; i++)
		{
			Program.Type("RightClick");
		}
		Assert.Equal("Level9", selection.levelTxt.sprite.name);
		Assert.True(Shown("LockImage"));
	}

	[Fact]
	public void PickingSavesOnlyAnUnlockedLevel()
	{
		PlayerPrefs.SetInt("CompletedLevels", 3);
		Load("LevelSelection");
		Program.Type("LevelBPressed 5");
		Assert.True(Shown("Highlight5"));
		Assert.False(Shown("Highlight0"));
		// Pressing locked level 5 moves the highlight, but SelectedLevel keeps its default 0; open
		// level 2 is saved.
		Assert.Equal(0, PlayerPrefs.GetInt("SelectedLevel"));
		Program.Type("LevelBPressed 2");
		Assert.Equal(2, PlayerPrefs.GetInt("SelectedLevel"));
	}

	[Fact]
	public void PlayOpensTheLockDialogOrTheLevelAndBackGoesToTheMenu()
	{
		Load("LevelSelection");
		// With nothing saved, level 1 is locked, so Play opens the dialog; back at level 0 it
		// loads GamePlay.
		Program.Type("RightClick");
		Program.Type("PlayClick");
		Assert.True(Shown("LockDialog"));
		Program.Type("OkUnlockDialog");
		Assert.False(Shown("LockDialog"));
		Program.Type("LeftClick");
		Program.Type("PlayClick");
		Assert.Equal("GamePlay", Application.loadedLevelName);
		Assert.True(Shown("Level0"));
		Load("LevelSelection");
		Program.Type("BackClick");
		Assert.Equal("MainMenu", Application.loadedLevelName);
	}
}
