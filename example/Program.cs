// The host's part: builds the three scenes in code and turns typed lines into button presses.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	/// <summary>
	/// Scenes must be registered first: LoadLevel only records the name, and the next Frame builds
	/// MainMenu from Engine.Scenes and starts its behaviours.
	/// </summary>
	public static void Main()
	{
		RegisterScenes();
		Application.LoadLevel("MainMenu");
		Engine.Frame();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			Type(line);
		}
	}

	/// <summary>
	/// One typed line: "wait seconds", "look", or "Method [argument]" as a button press, then a frame.
	/// </summary>
	public static void Type(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
		{
			return;
		}
		if (words[0] == "wait")
		{
			// The invariant culture reads "2.5" with a point on any locale.
			Engine.Run(float.Parse(words[1], CultureInfo.InvariantCulture));
		}
		else if (words[0] == "look")
		{
			Console.WriteLine(string.Join(", ", Engine.ActiveObjects().Select(o => o.name)));
		}
		else
		{
			// Takes the first active behaviour, in scene order, whose class has a public method of
			// exactly that name; GetMethod without binding flags sees public members only and
			// matches case-sensitively.
			MonoBehaviour target = UnityEngine.Object.FindObjectsOfType<MonoBehaviour>().FirstOrDefault(b => b.GetType().GetMethod(words[0]) != null);
			if (target == null)
			{
				Console.WriteLine("No active object has " + words[0]);
				return;
			}
			// At most one argument is passed: a number becomes an int, any other word the active
			// object of that name, or null when none is found; "LevelBPressed 5" passes 5 and
			// "BombDiffuse Bomb" passes the Bomb object.
			object[] args = words.Length < 2 ? new object[0]
				: new object[] { int.TryParse(words[1], out int number) ? number : GameObject.Find(words[1]) };
			Engine.Call(target, words[0], args);
			// This frame applies a LoadLevel made by the press and runs one Update, so a test can
			// check the result right after Type.
			Engine.Frame();
		}
	}

	public static void RegisterScenes()
	{
		// Each builder runs inside Engine.Frame after the object list is cleared, and that same
		// frame then starts the behaviours it made.
		Engine.Scenes["MainMenu"] = () =>
		{
			SoundController sound = MainCamera();
			Add<AdInitializer>("AdInitializer");
			MMController menu = Add<MMController>("MMController");
			menu.SoundMaster = sound;
			menu.ads = new GameObject("ads");
			menu.ads.SetActive(false);
		};
		Engine.Scenes["LevelSelection"] = () =>
		{
			SoundController sound = MainCamera();
			SelectionController selection = Add<SelectionController>("SelectionController");
			selection.SoundMaster = sound;
			selection.levelTxt = Add<Image>("LevelImage");
			selection.lockimage = new GameObject("LockImage");
			selection.LockDialog = new GameObject("LockDialog");
			selection.Loading = new GameObject("Loading");
			// SetParent appends in order, so each button's child 0 is its highlight and child 1
			// its lock.
			selection.Levels = Enumerable.Range(0, 10).Select(i =>
			{
				GameObject button = new GameObject("LevelButton" + i);
				new GameObject("Highlight" + i).transform.SetParent(button.transform);
				new GameObject("Lock" + i).transform.SetParent(button.transform);
				return button;
			}).ToArray();
		};
		Engine.Scenes["GamePlay"] = () =>
		{
			Add<AdInitializer>("AdInitializer");
			MainCamera();
			GameController game = Add<GameController>("GameController");
			game.LevelArr = Enumerable.Range(0, 10).Select(i => Add<LevelInfo>("Level" + i).gameObject).ToArray();
			game.GameCompleteController = new GameObject("GameComplete");
			game.PauseController = new GameObject("Pause");
			game.timeHandler = Add<Timer>("Timer");
			new GameObject("Dog") { tag = "Player" }.AddComponent<ThirdPersonController>();
			new GameObject("EyeCamera") { tag = "DogEyeCamera" };
			Image bomb = Add<Image>("Bomb");
			bomb.gameObject.AddComponent<Animator>();
			bomb.transform.position = new Vector3(3, 2, 4);
			JustinMessageReceiver justin = Add<JustinMessageReceiver>("Justin");
			justin.BombImage = new GameObject("BombImage");
			justin.Bomblight = Add<Light>("BombLight");
			Add<ArrowHandler>("Arrow").Target = bomb.transform;
			Add<BlackOutEnd>("BlackOut");
		};
	}

	static SoundController MainCamera()
	{
		SoundController sound = new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<SoundController>();
		// Each public AudioClip field gets a clip named after the field without "AudioClip", e.g.
		// ButtonAudioClip gives "Button", which AudioSource.Play prints.
		foreach (FieldInfo field in typeof(SoundController).GetFields().Where(f => f.FieldType == typeof(AudioClip)))
		{
			field.SetValue(sound, new AudioClip { name = field.Name.Replace("AudioClip", "") });
		}
		return sound;
	}

	static T Add<T>(string name) where T : Component, new()
	{
		return new GameObject(name).AddComponent<T>();
	}
}
