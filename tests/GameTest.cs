// The common start of every test: a fresh save folder, the engine's and the game's static state
// as a new process has it, and the scenes built as the host builds them.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class GameTest : IDisposable
{
	protected readonly string saveFolder = Path.Combine(Path.GetTempPath(), "skate-test-" + Guid.NewGuid().ToString("N"));

	protected GameTest()
	{
		Debug.output = Console.WriteLine;
		Application.persistentDataPath = saveFolder;
		Scenes.ServerURL = "http://127.0.0.1:9/";
		Restart();
		AndroidPurchases.Reset();
		AdClient.StateOnADC = "Wait";
		ClothingShopMenu.desidePark = ClothingShopMenu.DESIDE_NONE;
		ClothingShopMenu.desideMode = ClothingShopMenu.DESIDE_FREE;
	}

	/// <summary>What a new start of the program has: no scene, the clock at 0, no saved data loaded.</summary>
	protected static void Restart()
	{
		Engine.ClearScene();
		Time.time = 0;
		Time.timeScale = 1;
		Input.SetTouches();
		Input.SetKey(KeyCode.Escape, false);
		Application.quitRequested = false;
		GameDataManager.flgOnGame = false;
		GameDataManager.flgRankInfo = 0;
		GameDataManager.currentHaveShirts = new UnityScript.Lang.Array();
		GameDataManager.currentHaveCap = new UnityScript.Lang.Array();
		GameDataManager.currentHavePants = new UnityScript.Lang.Array();
		GameDataManager.currentHaveBoard = new UnityScript.Lang.Array();
		GameDataManager.currentHaveShoes = new UnityScript.Lang.Array();
	}

	/// <summary>The menu's start: the saved data is built or read.</summary>
	protected static void StartMenu()
	{
		Scenes.Load("SelectArea");
		Scenes.Run(5);
	}

	/// <summary>A park entered from the started menu with the park and mode chosen there; built, if given, sets its objects up before their Start.</summary>
	protected static void EnterPark(string scene, int park, int mode, Action built = null)
	{
		ClothingShopMenu.desidePark = park;
		ClothingShopMenu.desideMode = mode;
		Scenes.Load(scene);
		built?.Invoke();
		Scenes.Run(2);
	}

	protected static T Find<T>(string name) where T : class => GameObject.Find(name).GetComponent<T>();

	protected static ClothingShopMenu Menu => Find<ClothingShopMenu>("Menu");

	/// <summary>The menu's start run until its screens are built and the park list has come in.</summary>
	protected static ClothingShopMenu MenuUp()
	{
		StartMenu();
		Until(() => Menu.flgInitUiAll && !Menu.flgMotion);
		return Menu;
	}

	/// <summary>Frames until done holds; a pause before each gives a server's reply the real time it needs.</summary>
	protected static void Until(Func<bool> done, int pauseMs = 0)
	{
		for (int i = 0; i < 1000 && !done(); i++) { System.Threading.Thread.Sleep(pauseMs); Scenes.Run(1); }
		Assert.True(done());
	}

	/// <summary>A park or event tapped twice (marked, then picked): the menu rests in its mode select's sequence state.</summary>
	protected static void Mark(string park, int modeSeq)
	{
		Tap(park);
		Tap(park);
		Settle(modeSeq);
	}

	/// <summary>A park or event marked and picked, the mode's buttons, then start: its scene loads.</summary>
	protected static void Pick(string park, int modeSeq, params string[] modeTaps)
	{
		Mark(park, modeSeq);
		foreach (var mode in modeTaps) Tap("ModeSelect/bmotion/" + mode);
		Tap("ModeSelect/bmotion/start");
		Until(() => Application.loadedLevelName != "SelectArea");
	}

	/// <summary>Frames until the menu rests in that sequence state, its motion over.</summary>
	protected static void Settle(int seq, int pauseMs = 0) => Until(() => ClothingShopMenu.SEQUENCE == seq && !Menu.flgMotion, pauseMs);

	/// <summary>A player's tap (or press, or release) on the clip at that stage path, as the host's command does it.</summary>
	protected static void Tap(string path, string command = "tap")
	{
		var clip = MovieClipOverlayCameraBehaviour.instance.stage.Find(path);
		Assert.True(clip != null, "no clip " + path);
		Program.Command(new[] { command, path });
	}

	/// <summary>A player's drag: a press on the clip, the mouse moved dy on the stage, the release there, as the host's commands do it.</summary>
	protected static void Drag(string path, float dy)
	{
		Tap(path, "press");
		Program.Command(new[] { "move", "0", dy.ToString(System.Globalization.CultureInfo.InvariantCulture) });
		Program.Command(new[] { "release" });
	}

	protected static void Contact(string phase, string target)
	{
		Engine.SendTrigger(GameObject.Find(target), "OnTrigger" + phase, GameObject.Find("Skater").GetComponent<Collider>());
	}

	public void Dispose()
	{
		Engine.ClearScene();
		if (Directory.Exists(saveFolder)) Directory.Delete(saveFolder, true);
	}
}
