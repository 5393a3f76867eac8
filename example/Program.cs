// The console host: plays the engine's part for the game's scripts. It builds the two scenes in
// code, sends Awake, Start, FixedUpdate and Update, feeds the pointer and passes on UI messages.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
	/// <summary>
	/// Objects that have already had Awake and Start. Load clears it, so Begin can pick out new
	/// objects, including copies created during a frame, and send them their start-up messages only
	/// once.
	/// </summary>
	static readonly HashSet<GameObject> started = new HashSet<GameObject>();

	static void Main()
	{
		Load("menu");
		Run(Console.In);
	}

	// One command a line: screen W H, load SCENE, click X Y, send OBJECT MESSAGE, frames N, show OBJECT.
	public static void Run(TextReader input)
	{
		string line;
		while ((line = input.ReadLine()) != null)
		{
			string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (w.Length == 0) continue;
			// Each command reads its arguments by position, so a line with too few words throws
			// IndexOutOfRangeException, and a number that does not parse throws from Parse.
			switch (w[0])
			{
				case "screen": Screen.width = int.Parse(w[1]); Screen.height = int.Parse(w[2]); break;
				case "load": Load(w[1]); break;
				case "click":
					Input.mousePosition = new Vector3(float.Parse(w[1]), float.Parse(w[2]), 0);
					// The button is held for exactly one frame, so GetMouseButtonDown is true in
					// that frame's FixedUpdate and Update only, as with a single press.
					Input.leftButtonDown = true;
					Frames(1);
					Input.leftButtonDown = false;
					break;
				case "send":
					// The message goes straight to the object, even an inactive one, and no frame
					// runs.
					if (Find(w[1]) is GameObject to) to.SendMessage(w[2]);
					else Console.WriteLine(w[1] + " not found");
					break;
				case "frames": Frames(int.Parse(w[1])); break;
				case "show":
					GameObject g = Find(w[1]);
					Console.WriteLine(w[1] + (g == null ? " not found" : !g.activeSelf ? " inactive"
						: " active position " + g.transform.position + " angles " + g.transform.eulerAngles));
					break;
				default: Console.WriteLine("unknown command " + w[0]); break;
			}
			// A LoadLevel made during a command takes effect only once the command ends, so any
			// remaining frames of a "frames N" still run in the old scene.
			if (Application.levelToLoad != null) Load(Application.levelToLoad);
		}
	}

	/// <summary>
	/// Destroyed objects fail the implicit bool test and are skipped; inactive ones are still
	/// found, so "show" can report them.
	/// </summary>
	static GameObject Find(string name) => GameObject.scene.FirstOrDefault(g => g && g.name == name);

	static void Frames(int n)
	{
		for (int i = 0; i < n; i++)
		{
			// The clock moves first by the fixed 0.02 s step, so "frames 10" adds 0.2 s. Then new
			// objects start, bodies move, and FixedUpdate then Update reach every live, active
			// object.
			Time.time += Time.deltaTime;
			Begin();
			Physics.Simulate(Time.deltaTime);
			foreach (string message in new[] { "FixedUpdate", "Update" })
			{
				// A snapshot, so objects created during these messages are not visited until the
				// next frame, whose Begin sends them Awake and Start first.
				foreach (var g in GameObject.scene.ToList())
				{
					if (g && g.activeSelf) g.SendMessage(message);
				}
			}
		}
	}

	// Awake, then Start, to each active object that has had neither, until no more appear.
	static void Begin()
	{
		List<GameObject> fresh;
		// started.Add is false for an object already seen, so one pass both picks out and records
		// the new objects. The loop repeats because Awake or Start may create or activate more
		// objects. Inactive objects are not recorded, so one switched on later starts at the next
		// frame's Begin.
		while ((fresh = GameObject.scene.Where(g => g && g.activeSelf && started.Add(g)).ToList()).Count > 0)
		{
			fresh.ForEach(g => g.SendMessage("Awake"));
			fresh.ForEach(g => g.SendMessage("Start"));
		}
	}

	static void Load(string scene)
	{
		// Cleared first, so the check in Run does not load the same scene again.
		Application.levelToLoad = null;
		started.Clear();
		// Marks every old object destroyed, so references still held elsewhere, such as static
		// Instance fields, test false afterwards.
		GameObject.scene.ForEach(g => UnityEngine.Object.Destroy(g));
		GameObject.scene.Clear();
		GameObject hd = Camera("CameraHD"), tablet = Camera("CameraTablet");
		var aspect = Make("AspectRatio").AddComponent<CheckAspectRatio>();
		aspect.CameraHD = hd;
		aspect.CameraTablet = tablet;
		if (scene == "menu")
		{
			var menu = Make("Menu").AddComponent<MenuController>();
			// Three spinning cars 10 units apart on x, at 0, 10 and 20.
			menu.cars = Cars(i => Make("Car" + i, 10 * i).AddComponent<Rotate>().gameObject);
			menu.cameras = Make("Cameras", 0, 1, -10);
			menu.MainMenuContainer = Make("MainMenu");
			menu.SelectCarContainer = Make("SelectCar", active: false);
			menu.prevCarButton = Make("PrevCar", active: false);
			menu.nextCarButton = Make("NextCar");
			menu.selectCarButton = Make("SelectCarButton");
			Make("AdMob").AddComponent<AdMob>().interstitialId = "placeholder-interstitial-id";
			Make("RateButton").AddComponent<OpenUrl>().andoidURL = "https://example.com/rate";
		}
		else if (scene == "game")
		{
			var game = Make("Game").AddComponent<GameController>();
			game.cars = Cars(i =>
			{
				// The game's cars all sit at (0, 1, 0), tagged Target, and start inactive.
				GameObject car = Make("Car" + i, 0, 1, 0, "Target", false);
				car.AddComponent<SphereCollider>().radius = 1;
				car.AddComponent<Bounce>();
				return car;
			});
			game.cameraPos = Make("CameraPos", 0, 1, -10).transform;
			Make("Audio").AddComponent<AudioSource>().gameObject.AddComponent<AudioPlayerScript>();
			// A flat ground at y 0, as the top of a large sphere.
			Make("Ground", 0, -1000, 0).AddComponent<SphereCollider>().radius = 1000;
			// The template is not added to the scene, so it gets no messages and no physics. Only
			// copies made by Object.Instantiate, which adds them to the scene, take part.
			game.bullet = new GameObject("Bullet");
			game.bullet.AddComponent<Rigidbody>();
			var bullet = game.bullet.AddComponent<InvisibleBullet>();
			bullet.body = bullet.rigidbody;
			bullet.speed = 100;
			bullet.deformSound = new AudioClip { name = "deform" };
		}
		// Starts the new scene at once, before the next command, so a "show" straight after "load"
		// already sees the camera that CheckAspectRatio chose.
		Begin();
	}

	static GameObject[] Cars(Func<int, GameObject> make) => Enumerable.Range(0, 3).Select(make).ToArray();

	static GameObject Camera(string name)
	{
		// Both cameras carry the MainCamera tag. Camera.main returns the first live, active one,
		// so it is whichever one CheckAspectRatio left active.
		GameObject g = Make(name, 0, 1, -10, "MainCamera");
		g.AddComponent<UnityEngine.Camera>();
		return g;
	}

	static GameObject Make(string name, float x = 0, float y = 0, float z = 0, string tag = "Untagged", bool active = true)
	{
		var g = new GameObject(name) { tag = tag };
		g.transform.position = new Vector3(x, y, z);
		g.SetActive(active);
		GameObject.scene.Add(g);
		return g;
	}
}
