using UnityEngine;
using UnityEngine.UI;
using AssemblyCSharp;

public class WhiteTileGenerator : MonoBehaviour {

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
		// The flag is cleared before spawning so one trigger yields exactly one tile, even if
		// FixedUpdate runs several times before the next trigger.
		if (Constants.canGenerateWhiteNormal)
		{
			Constants.canGenerateWhiteNormal = false;
			GenerateTile();
		}
	}

	void GenerateTile()
	{
		Instantiate(tileObject, transform.position, Quaternion.identity);
	}
}
