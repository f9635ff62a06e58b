using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Hands a notification, by name, to every observer registered under that name.
/// </summary>
public class NotificationCenter
{
	static NotificationCenter defaultCenter = new NotificationCenter();
	Dictionary<string, List<Component>> observers = new Dictionary<string, List<Component>>();

	public static NotificationCenter DefaultCenter()
	{
		return defaultCenter;
	}

	public void AddObserver(Component observer, string name)
	{
		if (!observers.ContainsKey(name))
		{
			observers[name] = new List<Component>();
		}
		observers[name].Add(observer);
	}

	/// <summary>
	/// Calls the method named name on each observer registered under it, passing the sender.
	/// </summary>
	public void PostNotification(Component sender, string name)
	{
		if (observers.ContainsKey(name))
		{
			foreach (Component observer in observers[name])
			{
				observer.gameObject.SendMessage(name, sender);
			}
		}
	}
}
