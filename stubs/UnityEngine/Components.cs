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

	public class AudioSource : Behaviour
	{
		internal bool playOnAwake;
		internal bool playing;
		public AudioClip clip { internal get; set; }
		public float volume { internal get; set; } = 1;
		public bool isPlaying { get { return playing; } }
		public void Play() { playing = true; }
		public void Stop() { playing = false; }
	}

	public class Animator : Behaviour
	{
		internal string state = "";
		internal readonly List<string> triggers = new List<string>();
		public void Play(string stateName) { state = stateName; }
		public void SetTrigger(string name) { triggers.Add(name); }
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
