// The engine host's part for the game script: builds a level's scene in code, as the engine would
// load it, runs its frames on the stand-in in stubs/, and takes a player's typed commands.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

public class Host
{
	/// <summary>
	/// Objects made for these fields are taken out of the scene at once, so Find misses them and
	/// they show only as copies named with (Clone), as in +metalEffect(Clone).
	/// </summary>
	private static readonly string[] prefabs = { "prefebFireEffect", "metalEffect", "woodEffect", "concreteEffect", "waterEffect", "drumExplosionEffect", "HighdrumExplosionEffect", "drumFireEffect" };

	/// <summary>
	/// Each target gets these clips, each 2 seconds long, so a death animation the controller plays
	/// on it finds its clip.
	/// </summary>
	private static readonly string[] deathClips = { "Daying_on_belt", "Daying_squat", "MRG_Daying_squat", "Daying_on_back" };

	public SniperShooterController controller;

	// Level 0, the menu, was loaded: it is not in this project, so the run ends.
	public bool menu;

	private int targets;

	// The objects active when the level had started.
	private GameObject[] loaded;

	public Host(int level)
	{
		// Set before Load, which runs the first frame; each frame flips a press's y with this
		// height, so 560 from the top becomes 160.
		Screen.width = 1280;
		Screen.height = 720;
		Load(level);
	}

	// The level's scene, then its first frame, in which the controller starts.
	public virtual void Load(int level)
	{
		// Empties objects, timers and the started behaviours, so the new controller's Start runs
		// and no timer from the old level fires.
		Engine.Clear();
		Application.loadedLevel = level;
		GameObject mainCamera = new GameObject("Main Camera");
		mainCamera.tag = "MainCamera";
		mainCamera.AddComponent<Camera>();
		mainCamera.AddComponent<AudioSource>();
		controller = mainCamera.AddComponent<SniperShooterController>();
		new GameObject("Player");
		new GameObject("heliInterier");
		foreach (FieldInfo field in typeof(SniperShooterController).GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
		{
			if (field.FieldType == typeof(GameObject))
			{
				GameObject o = new GameObject(field.Name);
				if (prefabs.Contains(field.Name))
				{
					Engine.objects.Remove(o);
				}
				field.SetValue(controller, o);
			}
			else if (field.FieldType == typeof(Texture))
			{
				field.SetValue(controller, new Texture { name = field.Name, width = 64, height = 64 });
			}
			else if (field.FieldType == typeof(AudioClip))
			{
				field.SetValue(controller, new AudioClip { name = field.Name });
			}
		}
		// Starts inactive, so a shot that activates it shows as +enemyHeliSmoke in the report.
		controller.enemyHeliSmoke.SetActive(false);
		controller.muzzleFlash = new GameObject("muzzleFlash").AddComponent<Renderer>();
		Animation gun = controller.GunMachine.AddComponent<Animation>();
		gun.AddClip(new AnimationClip { name = "Fire", length = 0.15f }, "Fire");
		gun.AddClip(new AnimationClip { name = "Reload", length = 2f }, "Reload");
		// Styles custom0 to custom29, so a label reports its style by name, as custom13.
		controller.guiSkin = new GUISkin { customStyles = Enumerable.Range(0, 30).Select(i => new GUIStyle { name = "custom" + i }).ToArray() };
		// loaded is taken only after the first frame, so what Start switches on or off is part of
		// the baseline, not a change.
		Frame(null, false);
		loaded = Engine.objects.Where(o => o.activeSelf).ToArray();
	}

	// One frame; a level that it loads is built at its end.
	public virtual void Frame(Vector2? press, bool click)
	{
		Engine.Frame(press, click);
		// Read and cleared each frame, so a request is acted on once; menu is true only after a
		// frame that asked for level 0.
		int? level = Application.levelToLoad;
		Application.levelToLoad = null;
		menu = level == 0;
		if (level > 0)
		{
			Load(level.Value);
		}
	}

	public virtual void Frames(float seconds, Vector2? press)
	{
		// At 0.02 seconds a frame, 5 seconds run 250 frames and 0.2 seconds run 10; a request for
		// level 0 ends the loop early.
		for (int i = (int)Math.Round(seconds / Engine.frameTime); i > 0 && !menu; i--)
		{
			// click stays false, so only code that reads Input sees the press, and OnGUI buttons
			// get no click.
			Frame(press, false);
		}
	}

	// A new target with that tag and its death clips, in the crosshair in front of the others.
	public virtual void Target(string tag)
	{
		GameObject target = new GameObject(tag);
		target.tag = tag;
		target.AddComponent<Collider>();
		Animation animation = target.AddComponent<Animation>();
		foreach (string clip in deathClips)
		{
			animation.AddClip(new AnimationClip { name = clip, length = 2f }, clip);
		}
		targets++;
		// The first target sits 9.999 ahead of the camera along z and the second 9.998, so the
		// newest is nearest and the nearest-hit raycast picks it.
		target.transform.position = Camera.main.transform.position + new Vector3(0f, 0f, 10f - targets * 0.001f);
	}

	public virtual string Do(string line)
	{
		string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		Func<int, float> number = i => float.Parse(w[i], CultureInfo.InvariantCulture);
		switch (w[0])
		{
			case "tap":
				// One frame with both press and click, so Input and OnGUI both see the tap.
				Frame(new Vector2(number(1), number(2)), true);
				break;
			case "hold":
				Frames(number(3), new Vector2(number(1), number(2)));
				break;
			case "wait":
				Frames(number(1), null);
				break;
			case "target":
				Target(w[1]);
				Frame(null, false);
				break;
			case "health":
				SniperShooterController.MAX_HEALTH = number(1);
				Frame(null, false);
				break;
			case "send":
				// Calls a public controller method by name with no arguments; if it returns an
				// IEnumerator, that is run as a coroutine.
				IEnumerator routine = typeof(SniperShooterController).GetMethod(w[1]).Invoke(controller, null) as IEnumerator;
				if (routine != null)
				{
					controller.StartCoroutine(routine);
				}
				Frame(null, false);
				break;
			default:
				return "commands: tap X Y, hold X Y S, wait S, target TAG, health H, send NAME, quit";
		}
		return Report();
	}

	public virtual string Report()
	{
		// In the scene line, + marks an object active now but not in the baseline, and - a
		// baseline object now inactive or removed; drew is the last frame's repaint pass, since
		// each frame empties GUI.drawn first.
		string report = menu ? "level 0 loaded: the main menu is not part of this project, so the run ends" : string.Format(CultureInfo.InvariantCulture, "level {0} | score {1} | best {2} | health {3} | pause {4} | fov {5} | volume {6}\nscene since the start: {7}\nplayed: {8}\ndrew: {9}", Application.loadedLevel, SniperShooterController.score, PlayerPrefs.GetInt("bestScore"), SniperShooterController.currentHealth, SniperShooterController.isPause, controller.camera.fieldOfView, AudioListener.volume, string.Join(", ", Engine.objects.Where(o => o.activeSelf).Except(loaded).Select(o => "+" + o.name).Concat(loaded.Where(o => !o.activeSelf || !Engine.objects.Contains(o)).Select(o => "-" + o.name))), string.Join(", ", AudioSource.played), string.Join("; ", GUI.drawn));
		// Cleared so that played lists only the sounds since the previous report.
		AudioSource.played.Clear();
		return report;
	}

	public static void Main(string[] args)
	{
		Host host = new Host(args.Length > 0 ? int.Parse(args[0]) : 1);
		Console.WriteLine(host.Report());
		for (string line; !host.menu && (line = Console.ReadLine()) != null && line.Trim() != "quit"; )
		{
			if (line.Trim().Length > 0)
			{
				Console.WriteLine(host.Do(line));
			}
		}
	}
}
