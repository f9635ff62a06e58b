// Stand-in for the Unity engine's component classes: not the engine, only what the scripts, the
// example and the tests call.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		/// <summary>
		/// A copy of this component, its fields copied, on another object.
		/// </summary>
		internal Component CopyTo(GameObject owner)
		{
			Component copy = (Component)MemberwiseClone();
			copy.gameObject = owner;
			return copy;
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		internal readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}
	}

	public class Collider2D : Component
	{
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
		public Color color;
	}

	public class Sprite : Object
	{
	}
}
