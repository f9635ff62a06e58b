/*
 * Ends the game when this trigger meets a collider tagged GAME_OVER_DETECTOR. It sets the shared
 * isGameOver flag, posts IS_GAME_OVER, swaps the sprite of the detector's parent, and starts it
 * blinking.
 */
using System;
using UnityEngine;
using AssemblyCSharp;

public class GameOverController : MonoBehaviour
{
	public Sprite gameOverSprite;
	public Color gameOverColor, normalColor;

	GameObject gameOverObject;
	int n = 2;
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
	
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.gameObject.tag.Equals(Constants.GAME_OVER_DETECTOR))
		{
			Constants.isGameOver = true;
			NotificationCenter.DefaultCenter().PostNotification(this,Constants.IS_GAME_OVER);
			GameObject whiteObj = other.transform.parent.gameObject;
			whiteObj.GetComponent<SpriteRenderer>().sprite = gameOverSprite;
			gameOverObject = whiteObj;
			gameOverObject.GetComponent<SpriteRenderer>().color = gameOverColor;

			ChangeColor();
		}
	}

	void ChangeColor()
	{
		// Rescheduling itself first makes the blink repeat every 0.5 s. Because n starts at 2, the
		// first call shows normalColor, and later calls alternate between the two colours.
		Invoke("ChangeColor",0.5f);
		if(n%2==0)
		{
			gameOverObject.GetComponent<SpriteRenderer>().color = normalColor;
			n=1;
		}
		else
		{
			gameOverObject.GetComponent<SpriteRenderer>().color = gameOverColor;
			n=2;
		}

	}
}
