// The console host: Unity's part. Builds the menu scene, runs the frames and reads a player's input
// as typed commands, one a line; prints the log as it comes and, on request, the screen's clips and
// an object's transform, sound and texture. Arguments: the save folder, the game server's address,
// the bundle folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using pumpkin.display;
using pumpkin.events;
using pumpkin.swf;

public static class Program
{
	static readonly Dictionary<int, Touch> touches = new Dictionary<int, Touch>();
	/// <summary>The clip that the mouse was pressed on, and where the mouse is on the stage.</summary>
	static DisplayObject pressed;
	static (float x, float y) mouse;

	public static void Main(string[] args)
	{
		Application.persistentDataPath = Path.GetFullPath(args.Length > 0 ? args[0] : "save");
		Directory.CreateDirectory(Application.persistentDataPath);
		Scenes.ServerURL = args.Length > 1 ? args[1] : Scenes.ServerURL;
		Scenes.BundleFolder = args.Length > 2 ? args[2] : Path.Combine(AppContext.BaseDirectory, "bundles");
		Scenes.Load("SelectArea");
		string line;
		while (!Application.quitRequested && (line = Console.ReadLine()) != null)
		{
			var a = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (a.Length == 0 || a[0].StartsWith("#")) continue;
			// As Unity's console does, an exception is printed and the game goes on.
			try { if (!Command(a)) break; }
			catch (Exception e) { Console.WriteLine(e); }
		}
	}

	public static bool Command(string[] a)
	{
		switch (a[0])
		{
			case "frames":
				for (int n = int.Parse(a[1]); n > 0 && !Application.quitRequested; n--) Frame();
				break;
			case "tap": case "press": case "release":
				var clip = a.Length > 1 ? MovieClipOverlayCameraBehaviour.instance.stage.Find(a[1]) : pressed;
				if (clip == null) { Console.WriteLine("no clip " + (a.Length > 1 ? a[1] : "pressed")); break; }
				var (x, y, _, _) = StagePos(clip);
				// A release of the pressed clip ends where the mouse was moved to.
				if (a[0] == "release" && clip == pressed) (x, y) = mouse;
				if (a[0] != "release") clip.dispatchEvent(new MouseEvent(MouseEvent.MOUSE_DOWN, x, y));
				if (a[0] == "press") { pressed = clip; mouse = (x, y); break; }
				clip.dispatchEvent(new MouseEvent(MouseEvent.MOUSE_UP, x, y));
				clip.dispatchEvent(new MouseEvent(MouseEvent.CLICK, x, y));
				pressed = null;
				break;
			case "move":
				// The pressed mouse moves on the stage; a dragged list moves with it, so the pressed
				// clip stays under it.
				if (pressed == null) { Console.WriteLine("no press"); break; }
				mouse = (mouse.x + float.Parse(a[1]), mouse.y + float.Parse(a[2]));
				pressed.dispatchEvent(new MouseEvent(MouseEvent.MOUSE_MOVE, mouse.x, mouse.y));
				break;
			case "touch":
				int finger = int.Parse(a[1]);
				touches[finger] = new Touch { fingerId = finger, position = new Vector2(float.Parse(a[2]), float.Parse(a[3])), phase = Enum.Parse<TouchPhase>(a[4], true) };
				Input.SetTouches(touches.Values.ToArray());
				break;
			case "escape":
				Input.SetKey(KeyCode.Escape, a[1] == "down");
				break;
			case "trigger":
				var target = GameObject.Find(a[2]);
				var skater = GameObject.Find("Skater");
				if (target == null || skater == null) { Console.WriteLine("no object " + a[2]); break; }
				Engine.SendTrigger(target, "OnTrigger" + char.ToUpper(a[1][0]) + a[1].Substring(1), skater.GetComponent<Collider>());
				break;
			case "clips":
				foreach (var c in MovieClipOverlayCameraBehaviour.instance.stage.Collect())
					if (a.Length < 2 || PathOf(c).StartsWith(a[1])) PrintClip(c);
				break;
			case "object":
				var go = GameObject.Find(a[1]);
				if (go == null) { Console.WriteLine("no object " + a[1]); break; }
				var body = go.GetComponent<Rigidbody>();
				var sound = go.GetComponent<AudioSource>();
				var shown = go.GetComponent<Renderer>()?.material.mainTexture;
				Console.WriteLine($"{go.name} position {go.transform.position} rotation {go.transform.eulerAngles} velocity {(body != null ? body.velocity.ToString() : "-")}"
					+ (sound != null ? $" sound {(sound.isPlaying ? "playing " + sound.clip?.name : "stopped")}" : "")
					+ (sound != null && sound.played.Count > 0 ? " played " + string.Join(",", sound.played.Select(c => c?.name)) : "")
					+ (shown != null ? " texture " + shown.name : ""));
				sound?.played.Clear();  // the next print shows what plays from now on
				break;
			case "quit":
				return false;
			default:
				Console.WriteLine("? " + string.Join(" ", a));
				break;
		}
		return true;
	}

	/// <summary>
	/// One frame; a touch that began or moved is held still after it, one that ended is lifted.
	/// A frame takes 5 ms at least, so that the server's reply (real time) comes within the game's
	/// timeout of 5 s (150 frames).
	/// </summary>
	static void Frame()
	{
		System.Threading.Thread.Sleep(5);
		Scenes.Run(1);
		foreach (var t in touches.Values.ToArray())
		{
			if (t.phase == TouchPhase.Ended || t.phase == TouchPhase.Canceled) touches.Remove(t.fingerId);
			else touches[t.fingerId] = new Touch { fingerId = t.fingerId, position = t.position, phase = TouchPhase.Stationary };
		}
		Input.SetTouches(touches.Values.ToArray());
	}

	/// <summary>A clip's place on the stage and its scale there: each parent moves and scales its children.</summary>
	static (float x, float y, float scaleX, float scaleY) StagePos(DisplayObject o)
	{
		float x = 0, y = 0, sx = 1, sy = 1;
		for (; o != null && !(o is Stage); o = o.parent) { x = o.x + x * o.scaleX; y = o.y + y * o.scaleY; sx *= o.scaleX; sy *= o.scaleY; }
		return (x, y, sx, sy);
	}

	static string PathOf(DisplayObject c)
	{
		var path = c.name;
		for (var p = c.parent; p != null && !(p is Stage); p = p.parent) path = p.name + "/" + path;
		return path;
	}

	static void PrintClip(DisplayObject c)
	{
		var path = PathOf(c);
		var frame = c is MovieClipPlayer m ? " frame " + m.currentFrame + (m.isPlaying ? " playing" : "") : "";
		var drawn = c is Sprite s && s.graphics.drawn.Count > 0 ? " drew " + string.Join(",", s.graphics.drawn.Select(d => d.texture?.name)) : "";
		var (x, y, sx, sy) = StagePos(c);
		Console.WriteLine($"{path} x {x:0.#} y {y:0.#} size {c.width * sx:0.#}x{c.height * sy:0.#}{frame}{drawn}");
	}
}
