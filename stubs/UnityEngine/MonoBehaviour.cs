// Stand-in for the Unity engine's MonoBehaviour and its frame loop: not the engine, only what the
// scripts, the example and the tests call.
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class MonoBehaviour : Component
	{
		static readonly List<(MonoBehaviour behaviour, string methodName, float time)> invokes = new List<(MonoBehaviour, string, float)>();

		/// <summary>
		/// Calls methodName once, time seconds of scene time later, while this object lives.
		/// </summary>
		public void Invoke(string methodName, float time)
		{
			invokes.Add((this, methodName, Time.time + time));
		}

		internal void Call(string methodName, params object[] args)
		{
			GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, args);
		}

		/// <summary>
		/// Stand-in only: plays one frame, the engine's part. Advances the scene time, calls FixedUpdate
		/// then Update on every live MonoBehaviour, then the Invoke calls that came due.
		/// </summary>
		public static void PlayFrame(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			Time.time += deltaTime;
			MonoBehaviour[] live = GameObject.scene.SelectMany(gameObject => gameObject.components.OfType<MonoBehaviour>()).ToArray();
			foreach (string step in new[] { "FixedUpdate", "Update" })
			{
				foreach (MonoBehaviour behaviour in live.Where(behaviour => behaviour.gameObject))
				{
					behaviour.Call(step);
				}
			}
			foreach (var due in invokes.Where(due => due.time <= Time.time).ToArray())
			{
				invokes.Remove(due);
				if (due.behaviour.gameObject)
				{
					due.behaviour.Call(due.methodName);
				}
			}
		}
	}
}
