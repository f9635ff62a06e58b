/*
 * Spawns one randomly chosen prefab from tileObject at this object's position each time the shared
 * canGenerateBlack flag is raised.
 */
using System;
using UnityEngine;
using AssemblyCSharp;

public class BlackTileGenerator : MonoBehaviour
{
	public GameObject[] tileObject;
	private int posints;

	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	void FixedUpdate()
	{
		if(Constants.canGenerateBlack)
		{
			// The flag is cleared before spawning so one request yields exactly one tile.
			Constants.canGenerateBlack = false;
			GenerateTile();	
		}
	}
	
	private void GenerateTile()
	{
		int randomIndex  = UnityEngine.Random.Range(0, tileObject.Length);
		GameObject.Instantiate(tileObject[randomIndex],transform.position,Quaternion.identity);
	}
}
