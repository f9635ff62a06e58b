using UnityEngine;
using UnityEngine.UI;
using AssemblyCSharp;

public class WhiteTileGeneratorTwo : MonoBehaviour {

	public GameObject tileObject;
	private int posints;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void FixedUpdate()
	{
		// Cleared before spawning so each trigger produces one tile from this spawner, independent
		// of the other white spawner's flag.
		if (Constants.canGenerateWhiteTwo)
		{
			Constants.canGenerateWhiteTwo = false;
			GenerateTile();
		}
	}

	void GenerateTile()
	{
		Instantiate(tileObject, transform.position, Quaternion.identity);
	}
}
