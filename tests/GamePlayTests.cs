/*
 * Drives the GamePlay scene by typed presses and checks which level and panels show, the dog's
 * jump, the eye camera, pausing and the level-complete flow with its saved count. Level number and
 * CompletedLevels are set before Load, so they are in place when the building frame starts the
 * scene's behaviours.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GamePlayTests : JobTest
{
	[Fact]
	public void OnlyTheSelectedLevelOpensWithPanelsAndEyeCameraHidden()
	{
		GameConstants.levelNo = 4;
		Load("GamePlay");
		for (int i = 0; i < 10; i++)
		{
			Assert.Equal(i == 4, Shown("Level" + i));
		}
		Assert.False(Shown("EyeCamera"));
		Assert.False(Shown("Pause"));
		Assert.False(Shown("GameComplete"));
	}

	[Fact]
	public void AttackMakesTheDogJumpAndLand()
	{
		Load("GamePlay");
		Transform dog = GameObject.Find("Dog").transform;
		Program.Type("AttackButtonClick");
		Engine.Frame();
		Assert.True(dog.position.y > 0);
		// With jump speed 8 and gravity 20 the dog lands about 0.82 s after take-off, well inside
		// the two seconds waited.
		Program.Type("wait 2");
		Assert.Equal(0f, dog.position.y);
	}

	[Fact]
	public void CameraButtonTogglesTheEyeCamera()
	{
		Load("GamePlay");
		Program.Type("CameraClick");
		Assert.True(Shown("EyeCamera"));
		Program.Type("CameraClick");
		Assert.False(Shown("EyeCamera"));
	}

	[Fact]
	public void PauseStopsTimeAndHoldsTheCompletePanelBack()
	{
		Load("GamePlay");
		Program.Type("BombDiffuse Bomb");
		Program.Type("PauseClick");
		Assert.True(Shown("Pause"));
		Assert.Equal(0f, Time.timeScale);
		Assert.Contains("interstitial", output.ToString());
		// At timeScale 0 each frame adds no time, so these roughly 200 frames leave the delayed
		// completion pending.
		Program.Type("wait 4");
		Assert.False(Shown("GameComplete"));
		Program.Type("ResumeClick");
		Assert.False(Shown("Pause"));
		Assert.Equal(1f, Time.timeScale);
		Program.Type("wait 3.1");
		Assert.True(Shown("GameComplete"));
	}

	[Fact]
	public void DefusingTheBombCompletesTheLevelAndUnlocksTheNext()
	{
		PlayerPrefs.SetInt("CompletedLevels", 1);
		GameConstants.levelNo = 0;
		Load("GamePlay");
		GameObject bomb = GameObject.Find("Bomb");
		Light light = GameObject.Find("BombLight").GetComponent<Light>();
		Program.Type("BombDiffuse Bomb");
		Assert.Equal(Color.black, bomb.GetComponent<Image>().color);
		Assert.False(bomb.GetComponent<Animator>().enabled);
		Assert.False(Shown("BombImage"));
		Assert.Equal(Color.black, light.color);
		// The panel appears between about 2.9 and 3.1 seconds of game time after the defuse,
		// counting the frame Type runs after the call.
		Program.Type("wait 2.9");
		Assert.False(Shown("GameComplete"));
		Program.Type("wait 0.2");
		Assert.True(Shown("GameComplete"));
		Assert.Equal(2, PlayerPrefs.GetInt("CompletedLevels"));
	}

	[Fact]
	public void CompletingAnEarlierLevelKeepsLaterUnlocks()
	{
		PlayerPrefs.SetInt("CompletedLevels", 5);
		GameConstants.levelNo = 0;
		Load("GamePlay");
		Program.Type("GameComplete");
		Assert.Equal(5, PlayerPrefs.GetInt("CompletedLevels"));
	}

	[Fact]
	public void NextReplayAndHomeLoadTheirScenes()
	{
		GameConstants.levelNo = 3;
		Load("GamePlay");
		Program.Type("NextClick");
		Assert.True(Shown("Level4"));
		GameConstants.levelNo = 9;
		// At the last level, 9, Next keeps level 9.
		Program.Type("NextClick");
		Assert.True(Shown("Level9"));
		GameController game = Object.FindObjectOfType<GameController>();
		Program.Type("ReplayClick");
		// Replay loads GamePlay again, which builds a new GameController.
		Assert.NotSame(game, Object.FindObjectOfType<GameController>());
		Assert.Equal("GamePlay", Application.loadedLevelName);
		Program.Type("HomeClick");
		Assert.Equal("LevelSelection", Application.loadedLevelName);
	}
}
