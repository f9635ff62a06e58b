// Stand-in for the Unity engine's value types and static helpers: not the engine, only what the
// scripts, the example and the tests call.
namespace UnityEngine
{
	public record struct Vector3(float x, float y, float z)
	{
		public static Vector3 up
		{
			get { return new Vector3(0, 1, 0); }
		}

		public static Vector3 operator +(Vector3 a, Vector3 b)
		{
			return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator -(Vector3 a)
		{
			return new Vector3(-a.x, -a.y, -a.z);
		}

		public static Vector3 operator *(Vector3 a, float d)
		{
			return new Vector3(a.x * d, a.y * d, a.z * d);
		}
	}

	public record struct Color(float r, float g, float b, float a);

	public struct Quaternion
	{
		public static Quaternion identity;
	}

	public static class Random
	{
		static readonly System.Random random = new System.Random();

		/// <summary>
		/// Like Unity's int overload, max is excluded.
		/// </summary>
		public static int Range(int min, int max)
		{
			return random.Next(min, max);
		}
	}

	public static class Time
	{
		public static float deltaTime;
		public static float time;
	}
}

// Stand-ins for the Unity namespaces that the scripts import and use nothing from.
namespace UnityEngine.UI
{
}

namespace AOT
{
}
