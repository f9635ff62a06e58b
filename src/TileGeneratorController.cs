/*
 * Reshuffles three tile objects among three anchor transforms each time a tagged collider enters
 * this object's 2D trigger, then raises four static spawn flags in Constants. Generators such as
 * WhiteTileGenerator and WhiteTileGeneratorTwo poll their flag in FixedUpdate, clear it and
 * instantiate one tile. Each trigger hit therefore yields at most one spawn per generator.
 */
using UnityEngine;
using UnityEngine.UI;
using AssemblyCSharp;

public class TileGeneratorController : MonoBehaviour {

	public Transform positionOne;
	public Transform positionTwo;
	public Transform positionThree;
	public GameObject whiteNormalObject;
	public GameObject whiteObject;
	public GameObject blackObject;
	private int points;

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}

	/// <summary>
	/// Unity calls this on trigger contact. Contacts with other tags are ignored, so neither the
	/// positions nor the flags change.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.tag.Equals(Constants.TILE_GENERATOR_CHECK_TAG))
		{
			ChangePosition();
			// The positions move first, so tiles spawned on the next physics step see the new
			// layout. The flags are static and shared, and each generator resets only its own
			// flag.
			Constants.canGenerateBlack = true;
			Constants.canGenerateWhite = true;
			Constants.canGenerateWhiteNormal = true;
			Constants.canGenerateWhiteTwo = true;
		}
	}

	void ChangePosition()
	{
		// The integer overload excludes the upper bound, so result is 0, 1 or 2. Each value picks
		// one rotation of the three objects across the anchors.
		int result = Random.Range(0, 3);
		switch (result)
		{
			case 0:
				// Only x and y come from the anchor; each object keeps its own z, so depth
				// ordering is unchanged.
				blackObject.transform.position = new Vector3 (positionOne.position.x, positionOne.position.y, blackObject.transform.position.z);
				whiteNormalObject.transform.position = new Vector3 (positionTwo.position.x, positionTwo.position.y, whiteNormalObject.transform.position.z);
				whiteObject.transform.position = new Vector3 (positionThree.position.x, positionThree.position.y, whiteObject.transform.position.z);
				break;
			case 1:
				// With result 1, black goes to positionTwo, the normal white to positionThree and
				// the other white to positionOne.
				blackObject.transform.position = new Vector3 (positionTwo.position.x, positionTwo.position.y, blackObject.transform.position.z);
				whiteNormalObject.transform.position = new Vector3 (positionThree.position.x, positionThree.position.y, whiteNormalObject.transform.position.z);
				whiteObject.transform.position = new Vector3 (positionOne.position.x, positionOne.position.y, whiteObject.transform.position.z);
				break;
			case 2:
				blackObject.transform.position = new Vector3 (positionThree.position.x, positionThree.position.y, blackObject.transform.position.z);
				whiteNormalObject.transform.position = new Vector3 (positionOne.position.x, positionOne.position.y, whiteNormalObject.transform.position.z);
				whiteObject.transform.position = new Vector3 (positionTwo.position.x, positionTwo.position.y, whiteObject.transform.position.z);
				break;
			case 3:
				blackObject.transform.position = new Vector3 (positionThree.position.x, positionThree.position.y, blackObject.transform.position.z);
				whiteNormalObject.transform.position = new Vector3 (positionOne.position.x, positionOne.position.y, whiteNormalObject.transform.position.z);
				whiteObject.transform.position = new Vector3 (positionTwo.position.x, positionTwo.position.y, whiteObject.transform.position.z);
				break;
			default:
				blackObject.transform.position = new Vector3 (positionOne.position.x, positionOne.position.y, blackObject.transform.position.z);
				whiteNormalObject.transform.position = new Vector3 (positionTwo.position.x, positionTwo.position.y, whiteNormalObject.transform.position.z);
				whiteObject.transform.position = new Vector3 (positionThree.position.x, positionThree.position.y, whiteObject.transform.position.z);
				break;
		}
	}
}
