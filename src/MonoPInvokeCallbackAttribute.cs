using System;



/// <summary>
/// Marks a static method to be used as a callback from native code,
/// in case IL2CPP AOT needs to generate a wrapper function for it.
/// </summary>
public sealed class MonoPInvokeCallbackAttribute : Attribute
{
	/// <summary>
	/// The type is not stored. Only the attribute's presence matters.
	/// </summary>
	public MonoPInvokeCallbackAttribute(Type type)
	{
	}
}
