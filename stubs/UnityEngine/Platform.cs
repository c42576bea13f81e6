// Stand-in for the game engine (UnityEngine 4.x), not the engine: the host sets the input, the platform
// and the microphone's devices; scenes are not written (a load prints its number), a URL is printed, not
// opened, and the microphone records nothing but a clip of the length asked.
namespace UnityEngine {
	public enum KeyCode { None, Escape }

	public enum RuntimePlatform { WindowsPlayer, IPhonePlayer, Android }

	public static class Input {
		public static Vector3 acceleration;
		public static Vector3 mousePosition;
		public static bool buttonHeld;
		public static KeyCode keyDown;

		public static bool GetMouseButton (int button) { return button == 0 && buttonHeld; }

		public static bool GetKeyDown (KeyCode key) { return key == keyDown; }
	}

	public static class Application {
		public static RuntimePlatform platform;
		public static int loadedLevel;

		public static void LoadLevel (int index) {
			loadedLevel = index;
			Engine.Show("scene " + index + " loaded");
		}

		public static void OpenURL (string url) { Engine.Show("opens " + url); }

		public static void Quit () {
			Engine.quit = true;
			Engine.Show("quits");
		}
	}

	public static class Microphone {
		public static string[] devices = new string[0];
		internal static string recording;

		public static AudioClip Start (string deviceName, bool loop, int lengthSec, int frequency) {
			recording = deviceName;
			Engine.Show(deviceName + " records " + lengthSec + " s at " + frequency + " Hz" + (loop ? ", looping" : ""));
			return new AudioClip { name = "recording", length = lengthSec, frequency = frequency };
		}

		public static void End (string deviceName) {
			if (recording == deviceName) recording = null;
			Engine.Show(deviceName + " stops recording");
		}

		public static bool IsRecording (string deviceName) { return recording != null && recording == deviceName; }
	}

	public static class Debug {
		public static void Log (object message) { Engine.Show(message.ToString()); }
	}
}
