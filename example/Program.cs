// The start: does the host's part. It lays out the scenes that the scripts expect, runs the frames and
// turns typed commands into the player's clicks, keys and movement.
using System.Linq;
using UnityEngine;
using static System.Console;

public static class Program {
	/// <summary>
	/// Reads commands from standard input until input ends or a script calls Application.Quit,
	/// which sets Engine.quit; the flag is checked before each read, so no line after the quitting
	/// one runs.
	/// </summary>
	static void Main() {
		Start();
		for (string l; !Engine.quit && (l = ReadLine()) != null;) Do(l);
		// Prints Quit only when the game asked to quit, not when input simply ran out.
		if (Engine.quit) WriteLine("Quit");
	}
	/// <summary>
	/// Resets the shared static state so it can be called again, as the tests do. The scene list
	/// fixes the indices that Application.loadedLevel and LoadLevel(int) use, and the axes are
	/// cleared because they otherwise keep their last values. Load then builds the menu through
	/// Build.
	/// </summary>
	public static void Start() {
		Engine.scenes = new[] { "Meniu", "Level1", "Pabaiga" };
		Engine.build = Build;
		Engine.quit = false;
		Input.axes.Clear();
		Engine.Load("Meniu");
	}
	/// <summary>
	/// Searches only the loaded scene's objects and returns the first match or null, so with
	/// duplicate names the earliest-created object wins.
	/// </summary>
	public static GameObject Find(string name) => Engine.objects.FirstOrDefault(o => o.name == name);
	/// <summary>
	/// The GameObject constructor registers the object in Engine.objects, so creating it is enough
	/// to put it in the scene; z is always 0.
	/// </summary>
	static GameObject Obj(string name, float x = 0, float y = 0, Transform parent = null) {
		var o = new GameObject(name);
		o.transform.position = new Vector3(x, y, 0);
		o.transform.parent = parent;
		return o;
	}
	/// <summary>
	/// Called by Engine.Load after the previous objects are cleared; any name other than Meniu and
	/// Level1 builds the end scene.
	/// </summary>
	static void Build(string scene) {
		WriteLine("Scene " + scene);
		Color balta = new Color(1, 1, 1, 1), juoda = new Color(0, 0, 0, 1);
		if (scene == "Meniu") {
			Obj("Play").AddComponent<Zaisti>();
			Obj("Quit").AddComponent<iseiti>();
			var k = Obj("Credits").AddComponent<kreditai>();
			k.kvad = Obj("Panel");
			k.tekstas = Obj("CreditsText");
			// The chained assignment hides both the panel and the text, so the first Credits press
			// is the one that shows them.
			k.kvad.AddComponent<Renderer>().enabled = k.tekstas.AddComponent<Renderer>().enabled = false;
			k.tekstas.AddComponent<kredit>().tekstas = k.tekstas.AddComponent<TextMesh>();
			Obj("Title", -1).AddComponent<MeniuAnimacija>();
		} else if (scene == "Level1") {
			var p = Obj("Player", 0, 1);
			p.tag = "Player";
			p.AddComponent<CharacterController>();
			p.AddComponent<Judejimas>();
			var cam = Obj("Camera", 0, 1, p.transform);
			cam.AddComponent<Camera>();
			var d = cam.AddComponent<PlayerDeath>();
			d.blackTexture = new Texture2D { name = "black" };
			d.balta = balta;
			d.juoda = juoda;
			var sv = Obj("Sviesos");
			Obj("LightController").AddComponent<LightController>().Sviesos = sv;
			// Each of the four gets a renderer and a collider, enabled for all but Juodi, so the
			// level starts in the white mode.
			foreach (var n in new[] { "Balti", "Juodi", "EndlessFall", "KeistiSiena" }) {
				Obj(n, 0, 0, sv.transform).AddComponent<Renderer>().enabled = n != "Juodi";
				// Find returns the object created on the line above, since these names are unique
				// in the scene.
				Find(n).AddComponent<Collider>().enabled = n != "Juodi";
			}
			Find("Balti").AddComponent<Balti>();
			Find("Juodi").AddComponent<Juodi>();
			var e = Find("EndlessFall").AddComponent<EndlessFall>();
			e.renderer.material = e.balta = new Material { name = "balta" };
			e.juoda = new Material { name = "juoda" };
			var s = Find("KeistiSiena").AddComponent<KeistiSiena>();
			s.teksturos = new[] { new Texture2D { name = "balta" }, new Texture2D { name = "juoda" } };
			s.renderer.material.mainTexture = s.teksturos[0];
			var l = Obj("KeistiSviesa", 0, 0, sv.transform).AddComponent<KeistiSviesa>();
			l.sviesa = l.gameObject.AddComponent<Light>();
			// The first array element is the assignment itself, so the light starts balta and that
			// colour is also spalvos[0].
			l.spalvos = new[] { l.sviesa.color = balta, juoda };
			Obj("SektiZaideja").AddComponent<SektiZaideja>().zaidejas = p.transform;
			Obj("Labirintas", 5).AddComponent<Labirintas>().zaidejas = p.transform;
			Obj("MazintiSiena", 10).AddComponent<MazintiSiena>().zaidejas = p.transform;
			Obj("SlenkanciosSienos", 3).AddComponent<SlenkanciosSienos>().zaidejas = p.transform;
			var h = Obj("Tekstas").AddComponent<Tekstas>();
			h.tekstas = h.gameObject.AddComponent<TextMesh>();
			h.sekantis = Obj("Tekstas2").AddComponent<TextMesh>();
			// Alpha 0 keeps the next hint invisible until something raises it.
			h.sekantis.color = new Color(1, 1, 1, 0);
			Obj("MazintiGreiti").AddComponent<MazintiGreiti>().greitis = 2;
			Obj("Mirtis").AddComponent<Mirtis>();
			Obj("Teleporter").AddComponent<Teleporter>().levelis = "Pabaiga";
		} else {
			var t = Obj("Pabaiga", 0, 1.9f);
			t.AddComponent<TextMesh>().text = "Pabaiga";
			t.AddComponent<JudantisTekstas>();
		}
	}
	// Each command runs at least one frame.
	public static void Do(string line) {
		var w = line.Split(' ');
		// The second word is looked up as an object for every command; for click, key, move and
		// wait the result is unused and may be null.
		var o = w.Length > 1 ? Find(w[1]) : null;
		try {
			switch (w[0]) {
				// The button and key count only for the frame this command runs, because
				// Engine.Frame resets them afterwards.
				case "click": Input.mouse = int.Parse(w[1]); break;
				case "key": Input.key = System.Enum.Parse<KeyCode>(w[1]); break;
				case "move":
					// The first number is Vertical and the second Horizontal; both keep their
					// values in later frames until another move.
					Input.axes["Vertical"] = float.Parse(w[1]);
					Input.axes["Horizontal"] = float.Parse(w[2]);
					break;
				case "wait":
					// Runs Round(seconds / 0.02) frames in total, counting the one at the end of
					// Do: wait 1 gives 50, 49 here and 1 below; wait 0.02 and wait 0 give only the
					// final frame.
					for (var n = System.MathF.Round(float.Parse(w[1]) / Time.deltaTime); n > 1; n--) Engine.Frame();
					break;
				case "show": Show(); break;
				case "press": case "enter": case "send":
					// A missing object returns before any frame runs.
					if (o == null) { WriteLine("No object " + w[1]); return; }
					// press calls OnMouseDown, enter calls OnTriggerEnter with the Player's
					// collider, and send calls the method named by the third word with null; every
					// behaviour on the object gets the call.
					o.SendMessage(w[0] == "press" ? "OnMouseDown" : w[0] == "enter" ? "OnTriggerEnter" : w[2], w[0] == "enter" ? Find("Player")?.collider : null);
					break;
				default: throw new System.FormatException();
			}
		} catch (System.SystemException) {
			WriteLine("Unknown command " + line);
			return;
		}
		Engine.Frame();
	}
	static string On(bool on) => on ? "on" : "off";
	static void Show() {
		// GUI.color is reset each frame before OnGUI runs, so its alpha is whatever the last
		// frame's OnGUI left.
		WriteLine(Engine.scenes[Application.loadedLevel] + ", fade alpha " + GUI.color.a);
		foreach (var o in Engine.objects) {
			var r = o.renderer;
			var c = o.collider;
			var l = o.GetComponent<Light>();
			var m = o.GetComponent<TextMesh>();
			// A renderer shows its texture's name when the material has one, otherwise the
			// material's name.
			WriteLine(o.name + " at " + o.transform.position + " scale " + o.transform.localScale
				+ (r == null ? "" : " renderer " + On(r.enabled) + " " + (r.material.mainTexture?.name ?? r.material.name))
				+ (c == null ? "" : " collider " + On(c.enabled))
				+ (l == null ? "" : " light " + l.color)
				+ (o.camera == null ? "" : " background " + o.camera.backgroundColor)
				+ (m == null ? "" : " text \"" + m.text + "\" alpha " + m.color.a));
		}
	}
}
