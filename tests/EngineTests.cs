using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

// The engine stand-in is static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class JobTest
{
	protected readonly StringWriter output = new StringWriter();

	protected JobTest()
	{
		Console.SetOut(output);
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		Program.RegisterScenes();
		Engine.Scenes["Empty"] = () => { };
		Load("Empty");
	}

	protected static void Load(string scene)
	{
		Application.LoadLevel(scene);
		Engine.Frame();
	}

	protected static bool Shown(string name) => GameObject.Find(name) != null;
}

public class EngineTests : JobTest
{
	[Fact]
	public void SoundControllerMakesASourceForEachClipSet()
	{
		SoundController sound = new GameObject("Sound").AddComponent<SoundController>();
		sound.ButtonAudioClip = new AudioClip { name = "Button" };
		sound.FrisbeeCollectAudioClip = new AudioClip { name = "Frisbee" };
		Engine.Frame();
		Assert.Same(sound.ButtonAudioClip, sound.ButtonAudioSource.clip);
		Assert.False(sound.ButtonAudioSource.playOnAwake);
		Assert.Equal(1f, sound.ButtonAudioSource.volume);
		Assert.Equal(0.5f, sound.FrisbeeCollectAudioSource.volume);
		Assert.Null(sound.BaooowAudioSource);
	}

	[Fact]
	public void ArrowTurnsTowardTheHigherBombAboutTheVerticalAxisOnly()
	{
		Load("GamePlay");
		Engine.Frame();
		Vector3 facing = GameObject.Find("Arrow").transform.forward;
		// The arrow sits at the origin and the bomb at (3, 2, 4); without height that is (3, 0,
		// 4), length 5, so (0.6, 0, 0.8).
		Assert.Equal(0.6f, facing.x, 4);
		Assert.Equal(0f, facing.y);
		Assert.Equal(0.8f, facing.z, 4);
	}

	[Fact]
	public void BlackOutEndHidesItsObject()
	{
		Load("GamePlay");
		Program.Type("blackoutend");
		Assert.False(Shown("BlackOut"));
	}

	[Fact]
	public void AdInitializerSetsNeverSleepOncePerRun()
	{
		// The static flag outlives tests and scene loads, so it is reset through reflection before
		// the first object.
		typeof(AdInitializer).GetField("initialized", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
		Screen.sleepTimeout = 30;
		new GameObject("AdInitializer").AddComponent<AdInitializer>();
		Engine.Frame();
		Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
		Screen.sleepTimeout = 30;
		new GameObject("AdInitializer").AddComponent<AdInitializer>();
		Engine.Frame();
		Assert.Equal(30, Screen.sleepTimeout);
	}
}
