// Stand-in for the Unity engine: sprites, textures, sound and attributes. Nothing is drawn or heard.
using System;

namespace UnityEngine
{
	public class Sprite : Object
	{
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite { get; set; }
	}

	public class Texture : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }

		public float volume { get; set; } = 1f;

		public bool isPlaying { get; private set; }

		/// <summary>
		/// Only sets isPlaying, which then stays true, whereas Unity clears it when the clip ends.
		/// </summary>
		public void Play()
		{
			this.isPlaying = true;
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		internal Type requiredType;

		public RequireComponent(Type requiredComponent)
		{
			this.requiredType = requiredComponent;
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class TooltipAttribute : Attribute
	{
		public TooltipAttribute(string tooltip)
		{
		}
	}

	[AttributeUsage(AttributeTargets.Field)]
	public class SerializeField : Attribute
	{
	}
}
