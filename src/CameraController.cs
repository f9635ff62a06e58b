using UnityEngine;
using AssemblyCSharp;

public class CameraController : MonoBehaviour
{
	bool isCameraMoved;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		if(Constants.isGameOver && !isCameraMoved)
		{
			// Set first so the camera shifts only once, by a deltaTime-scaled step.
			isCameraMoved = true;
			transform.position += -Vector3.up *100f*Time.deltaTime;	
		}
	}
}
