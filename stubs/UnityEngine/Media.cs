// Stand-in for the game engine (UnityEngine 4.x), not the engine: what a player sees and hears is kept as
// state and printed as one line a change; art and sounds are blank named placeholders.
using System.Collections.Generic;

namespace UnityEngine {
	public class Texture : Object { }

	public class Material : Object {
		Texture texture;

		public Texture mainTexture {
			get { return texture; }
			set { texture = value; Engine.Show(name + " shows " + value.name); }
		}
	}

	public class Renderer : Component {
		Material shown;

		public Material material { get { return shown ?? (shown = new Material { name = name }); } }
	}

	public class AudioClip : Object {
		public float length;
		public int frequency;
	}

	public class AudioSource : Component {
		public AudioClip clip;
		public bool isPlaying;

		public void Play () {
			isPlaying = clip;
			if (isPlaying) Engine.Show(name + " plays sound " + clip.name);
		}

		public void Stop () {
			isPlaying = false;
			Engine.Show(name + " stops its sound");
		}
	}

	public class AnimationClip : Object {
		public float length;
	}

	public class AnimationState {
		public string name;
		public float time;
		public float length;
		internal string owner;
		float rate = 1;

		public float speed {
			get { return rate; }
			set { rate = value; Engine.Show(owner + " animation " + name + " at speed " + value); }
		}
	}

	public class Animation : Component {
		public AnimationClip clip;
		public bool isPlaying;
		Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

		public AnimationState this[string stateName] {
			get {
				// Here any name gets a new state with the clip's length, whereas Unity returns
				// null for a name that has no state.
				if (!states.ContainsKey(stateName))
					states[stateName] = new AnimationState { name = stateName, length = clip.length, owner = name };
				return states[stateName];
			}
		}

		public void Play () {
			isPlaying = true;
			Engine.Show(name + " plays animation " + clip.name);
		}

		/// <summary>Moves the clip's time by its speed; past either end it stops and rests at time zero.</summary>
		internal void Advance (float deltaTime) {
			AnimationState state = this[clip.name];
			state.time += state.speed * deltaTime;
			if (state.time >= 0 && state.time <= state.length)
				return;
			isPlaying = false;
			state.time = 0;
			Engine.Show(name + " animation " + clip.name + " ends");
		}
	}

	public class Animator : Component {
		Dictionary<string, int> values = new Dictionary<string, int>();
		float rate = 1;

		public float speed {
			get { return rate; }
			set { rate = value; Engine.Show(name + " animator speed " + value); }
		}

		public void SetInteger (string valueName, int value) {
			values[valueName] = value;
			Engine.Show(name + " animator " + valueName + " = " + value);
		}

		public int GetInteger (string valueName) {
			return values.ContainsKey(valueName) ? values[valueName] : 0;
		}
	}

	public class ParticleEmitter : Component {
		bool on;

		public bool emit {
			get { return on; }
			set { on = value; Engine.Show(name + (value ? " particles on at " + transform.position : " particles off")); }
		}
	}

	public class Rigidbody : Component {
		public bool freezeRotation;
	}
}
