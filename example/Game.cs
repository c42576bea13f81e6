// Does the engine's part for the game's scripts on the stand-in engine (stubs/UnityEngine): builds the one
// scene they need in code, wired as the scene would wire them, then reads one action a line from standard
// input and runs frames. Art and sounds are blank named placeholders.
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public static class Game {
	/// <summary>
	/// Seconds per frame. Build's first frame uses it, and a "wait 0.3" action runs Math.Round(0.3
	/// / 0.02) = 15 frames.
	/// </summary>
	public const float FrameTime = 0.02f;
	/// <summary>
	/// Scene objects, keyed by the name given to Add. A repeated name replaces the earlier entry.
	/// Build clears the map, and Find and the tests look objects up here.
	/// </summary>
	public static Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
	/// <summary>
	/// The camera line last captured or printed. Frames logs the camera only when the new text
	/// differs from this one.
	/// </summary>
	static string camera;

	public static void Main () {
		Build("Microphone");
		string line;
		// Stops at the end of input, or once Application.Quit has set Engine.quit. The flag is
		// checked before each line is read.
		while (!Engine.quit && (line = Console.ReadLine()) != null)
			Do(line);
	}

	/// <summary>Empties the engine, builds the scene, plays the music as it loads and runs its first frame.</summary>
	public static void Build (params string[] microphones) {
		// Reset comes first, so the objects, coroutines, input and platform left by an earlier
		// Build are gone. The tests call Build again to get a fresh scene.
		Engine.Reset();
		objects.Clear();
		// Set after Reset, which empties the device list. Build() with no names leaves the scene
		// without a microphone.
		Microphone.devices = microphones;

		GameObject target = Add("Target");
		GameObject cam = Add("Camera", typeof(CamOrbit_Mouse), typeof(BtnChk_0));
		cam.transform.position = new Vector3(0, 0, -16);
		CamOrbit_Mouse orbit = cam.GetComponent<CamOrbit_Mouse>();
		orbit.target = target.transform;
		orbit.yMinLimit = -10;
		orbit.yMaxLimit = 10;

		BgmCtrl music = Add("Music", typeof(Renderer), typeof(BgmCtrl)).GetComponent<BgmCtrl>();
		music.img = Art("music_on", "music_off");
		music.bgm = Sound(Add("Bgm"), "bgm");

		CoviCtrl covi = Add("Covi", typeof(Animator), typeof(CoviCtrl)).GetComponent<CoviCtrl>();
		covi.eye = Add("Eye");
		covi.eye.activeSelf = false;
		GameObject fire = Sound(Add("Fireworks", typeof(ParticleEmitter)), "fireworks");
		for (int i = 1; i <= 2; i++) {
			goPage_main menu = Add("Menu" + i, typeof(goPage_main)).GetComponent<goPage_main>();
			menu.pageNum = i;
			// Places Menu1 at x = 4 * 1 - 6 = -2 and Menu2 at x = 4 * 2 - 6 = 2.
			menu.x = 4 * i - 6;
			menu.y = 2;
			menu.fire = fire;
			menu.cam = cam;
			menu.covi = covi.gameObject;
			Add("Page" + (i + 2), typeof(goPage)).GetComponent<goPage>().pageNum = i + 2;
		}

		balloon_touch balloon = Add("Balloon", typeof(Animation), typeof(balloon_touch)).GetComponent<balloon_touch>();
		balloon.animation.clip = new AnimationClip { name = "balloon", length = 1 };
		balloon.fire = fire;
		balloon.fireworks_vector3 = new Vector3(1, 4, 0);
		balloon.Scene_no = 5;
		balloon.cam = cam;

		PageMove pageMove = Add("PageMove", typeof(PageMove)).GetComponent<PageMove>();
		pageMove.ui_pagemove = Add("PagePanel");
		pageMove.ui_pagemove.activeSelf = false;

		// The capital J matches the class AniCtrl_J. Script's type lookup is case-sensitive, so a
		// letter with no matching class gives a null type, and AddComponent then throws.
		foreach (char letter in "abcdefghiJklmnopqrstuvwxyz") {
			GameObject ani = Sound(Add("Ani_" + letter, typeof(Animation), Script("AniCtrl_" + letter)), letter.ToString());
			ani.animation.clip = new AnimationClip { name = letter.ToString(), length = 1 };
			Type effect = Script("effect_" + letter);
			// The effect script is the object's only MonoBehaviour, so GetComponent finds it.
			// Reflection then sets its public field Ani to the letter's animated object.
			effect.GetField("Ani").SetValue(Add(letter.ToString(), effect).GetComponent<MonoBehaviour>(), ani);
		}

		GameObject recorder = Add("Recorder", typeof(AudioSource), typeof(RecordCtrl));
		RecordCtrl record = recorder.GetComponent<RecordCtrl>();
		record.getAudioSource = recorder.audio;
		record.img_play = Art("play_idle", "play_active");
		record.img_record = Art("record_idle", "record_active");
		foreach (string action in new[] { "Record", "Play" }) {
			RecordBtn button = Add(action, typeof(Renderer), typeof(RecordBtn)).GetComponent<RecordBtn>();
			button.Action = action;
			button.rCtrl = recorder;
		}
		record.ui_play = objects["Play"];
		record.ui_record = objects["Record"];

		GameObject popup = Add("Popup", typeof(Animation), typeof(GetPro_pupup_Ani_Stop));
		popup.animation.clip = new AnimationClip { name = "popup", length = 0.5f };
		Add("Yes", typeof(goPro_Yes)).GetComponent<goPro_Yes>().goPro_popup = popup;
		Add("No", typeof(goPro_No)).GetComponent<goPro_No>().goPro_popup = popup;
		Add("Close", typeof(DEACTIVE)).GetComponent<DEACTIVE>().info = popup;
		Add("GoProWeb", typeof(GoProWeb));
		Add("GoProWeb_main", typeof(GoProWeb_main));
		Add("GoNewsStandWeb_main", typeof(GoNewsStandWeb_main));

		// The music starts before the first frame, so it is already playing when each script's
		// Start runs.
		music.bgm.audio.Play();
		Engine.Step(FrameTime);
		// Captured after the first frame, so the first action logs the camera only if it has
		// moved.
		camera = Camera();
	}

	/// <summary>Carries out one action: tap, drag, tilt, key, wait or send.</summary>
	public static void Do (string line) {
		// Empty or all-space lines are skipped. An action missing a word, such as a bare "tap",
		// throws IndexOutOfRangeException.
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		switch (words[0]) {
		case "tap":
			// For an unknown name, Find prints a note and returns null, and ?. then skips the
			// message.
			Find(words[1])?.SendMessage("OnMouseDown");
			break;
		case "send":
			Find(words[1])?.SendMessage(words[2]);
			break;
		case "drag":
			// The button is held for exactly one frame. Two drags in a row have no frame between
			// them, so the scripts see one continuous hold.
			Input.mousePosition = new Vector3(Number(words[1]), Number(words[2]), 0);
			Input.buttonHeld = true;
			Frames(1);
			Input.buttonHeld = false;
			break;
		case "tilt":
			// The platform stays Android until the next Build resets it.
			Application.platform = RuntimePlatform.Android;
			Input.acceleration = new Vector3(Number(words[1]), Number(words[2]), 0);
			Frames(1);
			break;
		case "key":
			// An unknown key name makes Enum.Parse throw. Step clears keyDown at the end of the
			// frame, so only this one frame sees the key.
			Input.keyDown = Enum.Parse<KeyCode>(words[1]);
			Frames(1);
			break;
		case "wait":
			Frames((int)Math.Round(Number(words[1]) / FrameTime));
			break;
		default:
			Console.WriteLine("unknown action: " + line);
			break;
		}
	}

	static void Frames (int count) {
		for (int i = 0; i < count; i++)
			Engine.Step(FrameTime);
		string now = Camera();
		if (now != camera)
			Debug.Log(camera = now);
	}

	static string Camera () {
		CamOrbit_Mouse orbit = objects["Camera"].GetComponent<CamOrbit_Mouse>();
		return "Camera x " + orbit.x.ToString("0.00") + ", y " + orbit.y.ToString("0.00") + ", at " + orbit.transform.position;
	}

	static GameObject Find (string name) {
		if (!objects.ContainsKey(name))
			Console.WriteLine("no object " + name + " in the scene");
		return objects.GetValueOrDefault(name);
	}

	static GameObject Add (string name, params Type[] components) {
		GameObject o = new GameObject(name);
		foreach (Type type in components)
			o.AddComponent(type);
		// With a repeated name, both objects stay in the engine, but only the newer one is kept in
		// objects.
		return objects[name] = o;
	}

	static Type Script (string name) { return typeof(BgmCtrl).Assembly.GetType(name); }

	static Texture[] Art (params string[] names) { return Array.ConvertAll(names, n => new Texture { name = n }); }

	static GameObject Sound (GameObject o, string clip) {
		o.AddComponent<AudioSource>().clip = new AudioClip { name = clip };
		return o;
	}

	static float Number (string text) { return float.Parse(text, CultureInfo.InvariantCulture); }
}
