// The scenes as Unity's editor holds them: each scene's GameObjects, their components and the
// values set in the inspector. Load builds one by name (without regard to case) and wakes it.
using System;
using System.IO;
using UnityEngine;

public static class Scenes
{
	/// <summary>The scenes' own names; the garden scene is "parkF".</summary>
	public static readonly string[] Names = { "SelectArea", "Park_0", "ParkA", "ParkB", "ParkC", "parkD", "parkE", "parkF", "ParkG", "eventA", "eventB", "eventC" };
	/// <summary>The game server's base address that GameDataManager is given.</summary>
	public static string ServerURL = "http://127.0.0.1:8080/";
	/// <summary>The folder that holds the parks' asset bundles.</summary>
	public static string BundleFolder = "bundles";

	/// <summary>Drops the current scene, builds the named one and runs Awake; returns its own name.</summary>
	public static string Load(string name)
	{
		string own = Array.Find(Names, n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
		if (own == null) throw new ArgumentException("no scene " + name);
		Engine.ClearScene();
		Application.loadedLevelName = own;
		if (own == "SelectArea") BuildMenu(); else BuildPark(own);
		Engine.AwakeAll();
		// The skater starts standing on the park's ground: the first contact the physics would report.
		if (own != "SelectArea") Engine.SendTrigger(GameObject.Find("Ground"), "OnTriggerEnter", GameObject.Find("Skater").GetComponent<Collider>());
		return own;
	}

	/// <summary>Runs frames; a scene asked for with Application.LoadLevel is loaded after its frame.</summary>
	public static void Run(int frames)
	{
		for (int i = 0; i < frames && !Application.quitRequested; i++)
		{
			Engine.Step();
			if (Application.PendingLevel != null) Load(Application.PendingLevel);
		}
	}

	static GameObject Obj(string name, float x = 0, float y = 0, float z = 0)
	{
		var go = new GameObject(name);
		go.transform.position = new Vector3(x, y, z);
		return go;
	}

	static GameObject Solid(string name, float x = 0, float y = 0, float z = 0)
	{
		var go = Obj(name, x, y, z);
		go.AddComponent<Collider>();
		return go;
	}

	static void BuildMenu()
	{
		Obj("Camera").AddComponent<MovieClipOverlayCameraBehaviour>();
		var data = Obj("GameData");
		data.AddComponent<zdb>();
		data.AddComponent<GameDataManager>().ServerURL = ServerURL;
		var bgm = Obj("SoundBGM").AddComponent<AudioSource>();
		bgm.clip = new AudioClip { name = "bgm" };
		bgm.loop = true;
		var wear = Obj("skater_wear");
		wear.AddComponent<Rigidbody>();
		var tex = wear.AddComponent<ClothingTexture>();
		tex.MatShirts = new Material { name = "shirts" };
		tex.MatCap = new Material { name = "cap" };
		tex.MatPants = new Material { name = "pants" };
		tex.MatBoard = new Material { name = "board" };
		tex.MatShoes = new Material { name = "shoes" };
		var box = Obj("box_tex");
		box.AddComponent<Animation>();
		box.AddComponent<Rigidbody>();
		var boxRenderer = box.AddComponent<Renderer>();
		boxRenderer.material.name = "box";
		var select = Obj("SoundSelect");
		select.AddComponent<AudioSource>();
		select.AddComponent<UiSoundPlayer>().cheen = new AudioClip { name = "cheen" };
		var bg = Obj("background");
		bg.AddComponent<Renderer>();
		bg.AddComponent<BackgroundTexture>();
		var menu = Obj("Menu");
		menu.AddComponent<ClothingShopMenu>().boxMat = boxRenderer.material;
		menu.AddComponent<AdClient>();
		menu.AddComponent<BillingBehaviour>();
	}

	static void BuildPark(string scene)
	{
		bool coins = scene.StartsWith("Park", StringComparison.OrdinalIgnoreCase);  // the regular parks and the tutorial
		var subcam = Obj("subcam");
		var attach = Obj("attach");
		subcam.AddComponent<MovieClipOverlayCameraBehaviour>();
		subcam.AddComponent<uniswf>().attach = attach;
		subcam.AddComponent<admob>();

		attach.AddComponent<skater>().subcam = subcam;
		attach.AddComponent<score>().subcam = subcam;
		attach.AddComponent<timer>().subcam = subcam;
		var cam = attach.AddComponent<skaterCamera>();
		cam.subcam = subcam;
		cam.MainCamera = Obj("MainCamera");
		cam.MainCamera.transform.eulerAngles = new Vector3(10, 0, 0);  // looking down a little, within the camera's 5..35
		attach.AddComponent<RailTrigger>();
		attach.AddComponent<BankTiltTrigger>().subcam = subcam;
		attach.AddComponent<PipeTrigger>().subcam = subcam;
		// The large parks and across and downhill bring their geometry in an asset bundle.
		if (Array.IndexOf(new[] { "ParkC", "parkD", "parkE", "parkF", "ParkG", "eventB", "eventC" }, scene) >= 0)
		{
			var load = attach.AddComponent<loadAsset>();
			load.subcam = subcam;
			load.BundleURL = new Uri(Path.GetFullPath(Path.Combine(BundleFolder, scene + ".unity3d"))).AbsoluteUri;
			load.AssetName = "";
			load.version = 1;
		}

		var body = Obj("Skater");
		body.AddComponent<Rigidbody>().useGravity = true;
		body.AddComponent<Collider>();
		var model = Obj("SkaterModel");
		model.transform.parent = body.transform;  // the model turns with the skater
		model.AddComponent<Animation>();
		var se = Obj("SE");
		se.AddComponent<AudioSource>();
		var oto = se.AddComponent<oto_skate>();
		oto.randing = new AudioClip { name = "randing" };
		oto.tumble = new AudioClip { name = "tumble" };
		oto.rail = new AudioClip { name = "rail" };
		oto.railto = new AudioClip { name = "railto" };
		oto.coin = new AudioClip { name = "coin" };
		oto.container = new AudioClip { name = "container" };
		oto.water = new AudioClip { name = "water" };
		var spark = Obj("Spark");
		spark.tag = "Sparks";
		spark.AddComponent<ParticleEmitter>();
		// The park's music plays from the start, as its audio source plays on awake.
		var speaker = Obj("speaker").AddComponent<AudioSource>();
		speaker.clip = new AudioClip { name = "music" };
		speaker.loop = true;
		speaker.Play();
		if (scene == "parkD" || scene == "eventB") Obj("sea", 0, -1, 0);

		// The park's surfaces: each a trigger the skater's contacts reach (the host sends them).
		// The surfaces the skater rides on are solid: a contact with one holds the skater up.
		Solid("Ground").AddComponent<ground_assign>().Set(attach, subcam);
		foreach (var t in new[] { ("A", 340f, 0f), ("B", 0f, 20f), ("C", 20f, 0f), ("D", 0f, 340f) })
		{
			var bank = Solid("Bank" + t.Item1);
			bank.transform.eulerAngles = new Vector3(t.Item2, 0, t.Item3);
			var b = bank.AddComponent<bank_assign>();
			b.attach = attach;
			b.type = t.Item1;
		}
		var stair = Solid("BankStair");
		stair.transform.eulerAngles = new Vector3(340, 0, 0);
		var s = stair.AddComponent<bank_assign>();
		s.attach = attach;
		s.type = "A";
		s.isStair = true;
		foreach (var t in new[] { "A", "B", "C", "D" })
		{
			var pipe = Solid("Pipe" + t, 20, 2, 20);
			pipe.AddComponent<Renderer>().size = new Vector3(4, 4, 4);
			var p = pipe.AddComponent<pipe_assign>();
			p.attach = attach;
			p.type = t;
		}
		var rail = Obj("Rail", 30, 1, 30);
		rail.AddComponent<BoxCollider>().size = new Vector3(0.2f, 0.2f, 8);
		var r = rail.AddComponent<rail_assign>();
		r.attach = attach;
		r.SpeedRatio = 1;
		Solid("Kicker", 110, 0, 50).AddComponent<kicker_assign>().Set(attach, subcam);

		if (coins)
		{
			foreach (var c in "ABCDE")
			{
				var coin = Obj("CoinModel" + c);
				coin.AddComponent<Renderer>();
				coin.AddComponent<cube_assign>().Set(attach, subcam);
			}
		}
		if (scene == "Park_0")
			foreach (var x in new[] { 94, 53, 49, 45, 41, 13, 2, 4, 5 })
				Obj("Tutor" + x, x, 10, 20).AddComponent<tutor_assign>().Set(attach, subcam);
		if (scene == "parkD" || scene == "eventB") Obj("Water", 0, -1, 0).AddComponent<water_assign>().Set(attach, subcam);
		if (scene == "ParkG") Obj("Fall", 0, -5, 0).AddComponent<fall_assign>().Set(attach, subcam);
		if (scene == "eventA" || scene == "eventC")
			foreach (var level in new[] { 1, 2, 3, 0 })
			{
				var e = Obj(level == 0 ? "Goal" : "Event" + level).AddComponent<event_assign>();
				e.Set(attach, subcam);
				e.level = level;
			}
		if (scene == "parkF" || scene == "ParkG")
		{
			var item = Obj("ParkItem", 150, 27, 120);
			item.AddComponent<Renderer>();
			item.AddComponent<parkItem>().subcam = subcam;
		}
	}

	/// <summary>The inspector's two references that most park triggers take.</summary>
	static void Set(this MonoBehaviour m, GameObject attach, GameObject subcam)
	{
		m.GetType().GetField("attach").SetValue(m, attach);
		m.GetType().GetField("subcam").SetValue(m, subcam);
	}
}
