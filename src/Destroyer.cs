using UnityEngine;
using AssemblyCSharp;

public class Destroyer : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	/// <summary>
	/// Destroys whatever enters the trigger, with no tag check.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other)
	{
		Destroy(other.gameObject);
	}
}
