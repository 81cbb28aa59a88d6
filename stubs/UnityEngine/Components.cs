// Stand-in for the Unity engine's built-in components and assets (Renderer, Material, Collider, TextMesh,
// AudioSource, Animator, Camera, Texture2D, Font, AudioClip): they hold the values the scripts give them.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Renderer : Component
	{
		private Material mat = new Material();
		private bool on = true;
		public Material material { get { return mat; } }
		public bool enabled { get { return on; } set { on = value; } }
	}

	public class Material : Object
	{
		private Color col = Color.white;
		public Color color { get { return col; } set { col = value; } }
		public Vector2 mainTextureOffset { internal get; set; }
	}

	public class Collider : Component
	{
		internal bool isEnabled = true;
		public bool enabled { internal get { return isEnabled; } set { isEnabled = value; } }
	}

	public class TextMesh : Component
	{
		public string text { internal get; set; }
	}

	public class AudioClip : Object { }

	// A source not set to loop stops after its clip; the clips are empty placeholders, so each lasts half a second
	// (of the frame clock, which timeScale doesn't stop, as it doesn't stop Unity's audio).
	public class AudioSource : Behaviour
	{
		private const float length = 0.5f;
		internal bool playOnAwake, loop;
		private bool playing;
		private float since;
		public AudioClip clip { internal get; set; }
		public float volume { internal get; set; } = 1;
		public bool isPlaying { get { return playing && (loop || Time.realTime - since < length); } }
		public void Play() { playing = true; since = Time.realTime; }
		public void Stop() { playing = false; }
	}

	// The controller asset a scene gives an Animator: its entry state and the state each trigger leads to. Every clip
	// is missing art, so under a controller a state lasts one placeholder length of game time, then goes to the entry.
	public class Animator : Behaviour
	{
		private const float clip = 0.5f;
		internal string entry;
		internal Dictionary<string, string> transitions;
		private string now = "";
		private float since;
		internal string state
		{
			get { if (transitions != null && Time.levelTime - since >= clip) now = entry; return now; }
			set { now = value; since = Time.levelTime; }
		}
		public void Play(string stateName) { state = stateName; }
		public void SetTrigger(string name) { if (transitions != null && transitions.ContainsKey(name)) state = transitions[name]; }
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) { return new AnimatorStateInfo { state = state }; }
	}

	public struct AnimatorStateInfo
	{
		internal string state;
		public bool IsName(string name) { return name == state; }
	}

	public class Camera : Behaviour
	{
		public static Camera main { get { return Engine.MainCamera(); } }
		public static Camera mainCamera { get { return Engine.MainCamera(); } }
	}

	public class Texture : Object
	{
		internal int w, h;
		public int width { get { return w; } }
		public int height { get { return h; } }
	}

	public class Texture2D : Texture { }

	public class Font : Object { }
}
