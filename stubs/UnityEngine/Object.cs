// Stand-in for the Unity engine's UnityEngine.Object: not the engine, only what the scripts, the
// example and the tests call.
namespace UnityEngine
{
	public class Object
	{
		public string name;
		bool destroyed;

		/// <summary>
		/// Copies a GameObject with its tag, components and child objects, the root at position.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.transform.position = position;
			foreach (Component component in source.components)
			{
				if (!(component is Transform))
				{
					copy.components.Add(component.CopyTo(copy));
				}
			}
			foreach (Transform child in source.transform.children)
			{
				Vector3 offset = child.position + -source.transform.position;
				((GameObject)Instantiate(child.gameObject, position + offset, rotation)).transform.parent = copy.transform;
			}
			return copy;
		}

		/// <summary>
		/// Takes a GameObject and its children out of the scene at once.
		/// </summary>
		public static void Destroy(Object obj)
		{
			GameObject gameObject = (GameObject)obj;
			gameObject.destroyed = true;
			GameObject.scene.Remove(gameObject);
			foreach (Transform child in gameObject.transform.children.ToArray())
			{
				Destroy(child.gameObject);
			}
		}

		public static implicit operator bool(Object obj)
		{
			return obj is not null && !obj.destroyed;
		}
	}
}
