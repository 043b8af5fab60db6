// Stand-in for Unity 4's animation, sound and drawing parts (Animator, Animation, AudioSource,
// AudioClip, Renderer, Material, GUIText): they keep the state the scripts set, so a host can read
// what would play, sound or show. Nothing is rendered or heard.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Animator : Behaviour
	{
		readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
		public float speed = 1;

		public void SetBool(string name, bool value) { bools[name] = value; }

		public bool GetBool(string name)
		{
			bool value;
			bools.TryGetValue(name, out value);
			return value;
		}
	}

	public class AnimationState
	{
		public float speed = 1;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		string playing;

		public bool Play(string animation)
		{
			playing = animation;
			return true;
		}

		public bool IsPlaying(string name) { return playing == name; }

		public AnimationState this[string name]
		{
			get
			{
				if (!states.ContainsKey(name))
					states[name] = new AnimationState();
				return states[name];
			}
		}
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip;
		public float volume = 1;
		public bool isPlaying;
		/// Each one-shot that sounded, in order, so that a host can see it.
		public readonly List<AudioClip> oneShots = new List<AudioClip>();

		public void Play() { isPlaying = true; }

		public void Pause() { isPlaying = false; }

		public void Stop() { isPlaying = false; }

		public void PlayOneShot(AudioClip clip, float volumeScale) { oneShots.Add(clip); }
	}

	public class Material : Object
	{
		public Vector2 mainTextureOffset;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class GUIText : Behaviour
	{
	}
}
