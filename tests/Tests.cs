/*
 * Drives the game scripts through the scene list and frame loop in stubs/UnityEngine, and drives
 * the ad clients through the factory. Each ScriptTests case starts from an empty scene with
 * Constants reset. It builds only the objects it needs with At and Collider, fires triggers with
 * SendMessage and moves time on with PlayFrame. It then checks positions, tags and the shared
 * static flags. AdTests records the order in which the factory's clients call one listener.
 */
using System.Collections.Generic;
using System.Linq;
using AssemblyCSharp;
using GoogleMobileAds;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using UnityEngine;
using Xunit;

// The scripts share static state in Constants, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class ScriptTests
{
	/// <summary>
	/// xUnit builds a new instance for every test, so this runs before each one. The ToArray copy
	/// is needed because Destroy removes objects from the scene list during the loop. Time.time and
	/// pending Invoke calls carry over between tests, but PlayFrame skips an Invoke whose object
	/// was destroyed here.
	/// </summary>
	public ScriptTests()
	{
		foreach (GameObject gameObject in GameObject.scene.ToArray())
		{
			Object.Destroy(gameObject);
		}
		Constants.ResetVariables();
	}

	/// <summary>
	/// Gives each object its own z, so a test can tell whether a script kept z or overwrote it.
	/// </summary>
	static Transform At(string name, float x, float y, float z = 0)
	{
		Transform transform = new GameObject(name).transform;
		transform.position = new Vector3(x, y, z);
		return transform;
	}

	/// <summary>
	/// The object is both named and tagged by tag. An optional parent puts it in that transform's
	/// children, which is how Destroy and the detector lookups reach it.
	/// </summary>
	static Collider2D Collider(string tag, Transform parent = null)
	{
		GameObject gameObject = new GameObject(tag) { tag = tag };
		gameObject.transform.parent = parent;
		return gameObject.AddComponent<Collider2D>();
	}

	/// <summary>
	/// PostNotification uses the notification name as the method name in SendMessage. So sender is
	/// only recorded if that name matches this private method, which Call finds by reflection.
	/// </summary>
	public class Observer : MonoBehaviour
	{
		public Component sender;

		void CheckGameOver(Component sender)
		{
			this.sender = sender;
		}
	}

	[Fact]
	public void DetectorPutsSpawnersOnThreeLanesKeepingZAndRaisesFlags()
	{
		// The spawners start at x 9, y 9 with z 1, 2 and 3. Any change in x or y shows that the
		// controller moved them, and z shows which spawner is which.
		TileGeneratorController controller = At("controller", 0, 0).gameObject.AddComponent<TileGeneratorController>();
		controller.positionOne = At("one", -1, 5);
		controller.positionTwo = At("two", 0, 5);
		controller.positionThree = At("three", 1, 5);
		controller.blackObject = At("black", 9, 9, 1).gameObject;
		controller.whiteNormalObject = At("white", 9, 9, 2).gameObject;
		controller.whiteObject = At("whiteTwo", 9, 9, 3).gameObject;
		GameObject[] spawners = { controller.blackObject, controller.whiteNormalObject, controller.whiteObject };

		// An untagged collider must leave every spawner at x 9 and keep canGenerateBlack false.
		controller.gameObject.SendMessage("OnTriggerEnter2D", Collider("Untagged"));
		Assert.All(spawners, spawner => Assert.Equal(9, spawner.transform.position.x));
		Assert.False(Constants.canGenerateBlack);

		// The lane is picked at random, so several reshuffles reach every case.
		for (int i = 0; i < 30; i++)
		{
			// Resetting each round means the raised flags come from this trigger alone. The x
			// values are sorted because the lane order is random, and the unsorted z values show
			// that each spawner kept its own z.
			Constants.ResetVariables();
			controller.gameObject.SendMessage("OnTriggerEnter2D", Collider(Constants.TILE_GENERATOR_CHECK_TAG));
			Assert.Equal(new[] { -1f, 0f, 1f }, spawners.Select(spawner => spawner.transform.position.x).OrderBy(x => x));
			Assert.All(spawners, spawner => Assert.Equal(5, spawner.transform.position.y));
			Assert.Equal(new[] { 1f, 2f, 3f }, spawners.Select(spawner => spawner.transform.position.z));
			Assert.True(Constants.canGenerateBlack && Constants.canGenerateWhite && Constants.canGenerateWhiteNormal && Constants.canGenerateWhiteTwo);
		}
	}

	[Fact]
	public void EachSpawnerMakesOneTileAtItsPositionPerFlag()
	{
		GameObject blackA = new GameObject("BlackA") { tag = Constants.BLACK_TILE_TAG };
		GameObject blackB = new GameObject("BlackB") { tag = Constants.BLACK_TILE_TAG };
		GameObject white = new GameObject("White") { tag = Constants.WHITE_TILE_TAG };
		At("black", -1, 5).gameObject.AddComponent<BlackTileGenerator>().tileObject = new[] { blackA, blackB };
		At("white", 0, 5).gameObject.AddComponent<WhiteTileGenerator>().tileObject = white;
		At("whiteTwo", 1, 5).gameObject.AddComponent<WhiteTileGeneratorTwo>().tileObject = white;

		for (int i = 0; i < 20; i++)
		{
			// Flags are raised before each of the 20 frames. The extra frame at the end raises
			// none, so any tile made without a raised flag would push a count above 20.
			Constants.canGenerateBlack = Constants.canGenerateWhiteNormal = Constants.canGenerateWhiteTwo = true;
			MonoBehaviour.PlayFrame(0.02f);
		}
		MonoBehaviour.PlayFrame(0.02f);

		// The prefabs carry the same tags, so they are left out of the counts.
		GameObject[] blacks = GameObject.FindGameObjectsWithTag(Constants.BLACK_TILE_TAG).Except(new[] { blackA, blackB }).ToArray();
		GameObject[] whites = GameObject.FindGameObjectsWithTag(Constants.WHITE_TILE_TAG).Except(new[] { white }).ToArray();
		Assert.Equal(20, blacks.Length);
		Assert.All(blacks, tile => Assert.Equal(new Vector3(-1, 5, 0), tile.transform.position));
		// Both prefabs get picked.
		Assert.Equal(2, blacks.Select(tile => tile.name).Distinct().Count());
		// Both white spawners share one prefab, so only their positions, x 0 and x 1, tell their
		// tiles apart.
		Assert.Equal(20, whites.Count(tile => tile.transform.position == new Vector3(0, 5, 0)));
		Assert.Equal(20, whites.Count(tile => tile.transform.position == new Vector3(1, 5, 0)));
		Assert.Equal(40, whites.Length);
		Assert.False(Constants.canGenerateBlack || Constants.canGenerateWhiteNormal || Constants.canGenerateWhiteTwo);
	}

	[Fact]
	public void GameOverDetectorEndsGameNotifiesAndFlashesTheTile()
	{
		GameOverController controller = At("gameOver", 0, 0).gameObject.AddComponent<GameOverController>();
		controller.gameOverSprite = new Sprite();
		controller.normalColor = new Color(1, 1, 1, 1);
		controller.gameOverColor = new Color(1, 0, 0, 1);
		Observer observer = At("observer", 0, 0).gameObject.AddComponent<Observer>();
		NotificationCenter.DefaultCenter().AddObserver(observer, Constants.IS_GAME_OVER);
		Transform tile = At("tile", 0, 0);
		SpriteRenderer renderer = tile.gameObject.AddComponent<SpriteRenderer>();

		// The collider hangs under the tile, so these checks look at the parent's renderer. An
		// untagged collider must change nothing.
		controller.gameObject.SendMessage("OnTriggerEnter2D", Collider("Untagged", tile));
		Assert.False(Constants.isGameOver);
		Assert.Null(observer.sender);
		Assert.Null(renderer.sprite);

		controller.gameObject.SendMessage("OnTriggerEnter2D", Collider(Constants.GAME_OVER_DETECTOR, tile));
		Assert.True(Constants.isGameOver);
		Assert.Same(controller, observer.sender);
		Assert.Same(controller.gameOverSprite, renderer.sprite);
		// The colour is sampled before each 0.3 s frame, so at 0, 0.3, 0.6 and 0.9 s. The test
		// expects normal, normal, game over, game over, and normal again once 1.2 s have passed.
		Color[] seen = new Color[4];
		for (int i = 0; i < 4; i++)
		{
			seen[i] = renderer.color;
			MonoBehaviour.PlayFrame(0.3f);
		}
		Assert.Equal(new[] { controller.normalColor, controller.normalColor, controller.gameOverColor, controller.gameOverColor }, seen);
		Assert.Equal(controller.normalColor, renderer.color);
	}

	[Fact]
	public void CameraDropsOnceAfterGameOver()
	{
		Transform camera = At("camera", 0, 10);
		camera.gameObject.AddComponent<CameraController>();
		// One frame with isGameOver false leaves the camera where it is.
		MonoBehaviour.PlayFrame(0.02f);
		Assert.Equal(new Vector3(0, 10, 0), camera.position);

		Constants.isGameOver = true;
		MonoBehaviour.PlayFrame(0.02f);
		// Together the two frames take 0.07 s, and the camera ends 2 units down at y 8. A second
		// drop would leave it lower.
		MonoBehaviour.PlayFrame(0.05f);
		Assert.Equal(new Vector3(0, 8, 0), camera.position);
	}

	[Fact]
	public void DestroyerDestroysWhatEntersIt()
	{
		Destroyer destroyer = At("destroyer", 0, -10).gameObject.AddComponent<Destroyer>();
		Collider2D tile = Collider(Constants.WHITE_TILE_TAG);
		// The detector is a child of the tile, so Destroy's walk over children should take it out
		// of the scene too.
		Collider(Constants.GAME_OVER_DETECTOR, tile.transform);

		destroyer.gameObject.SendMessage("OnTriggerEnter2D", tile);
		// This uses Object's implicit bool, which is false once the object is destroyed, even
		// though the reference is still set.
		Assert.False(tile.gameObject);
		Assert.Empty(GameObject.FindGameObjectsWithTag(Constants.WHITE_TILE_TAG));
		Assert.Empty(GameObject.FindGameObjectsWithTag(Constants.GAME_OVER_DETECTOR));
	}

	[Fact]
	public void ResetClearsGameStateAndKeepsSettings()
	{
		// Every game flag and setting is set away from its default. ResetVariables must then clear
		// the game state and tile velocity but keep the sound, music, time controller, ads and
		// first time settings.
		Constants.isGameOver = Constants.isGamePaused = Constants.canGenerateBlack = Constants.canGenerateWhite = true;
		Constants.canGenerateWhiteNormal = Constants.canGenerateWhiteTwo = true;
		Constants.isSoundOn = Constants.isMusicOn = Constants.isShowingTimeController = true;
		Constants.tileVelocity = 3;
		Constants.showAds = Constants.isFirstTime = 1;

		Constants.ResetVariables();
		Assert.False(Constants.isGameOver || Constants.isGamePaused || Constants.canGenerateBlack || Constants.canGenerateWhite || Constants.canGenerateWhiteNormal || Constants.canGenerateWhiteTwo);
		Assert.Equal(0, Constants.tileVelocity);
		Assert.True(Constants.isSoundOn && Constants.isMusicOn && Constants.isShowingTimeController);
		Assert.Equal(1, Constants.showAds);
		Assert.Equal(1, Constants.isFirstTime);
	}
}

public class AdTests
{
	class Listener : IAdListener
	{
		public List<string> calls = new List<string>();
		public void FireAdLoaded() { calls.Add("loaded"); }
		public void FireAdFailedToLoad(string message) { calls.Add("failed"); }
		public void FireAdOpened() { calls.Add("opened"); }
		public void FireAdLeftApplication() { calls.Add("left"); }
		public void FireAdClosing() { calls.Add("closing"); }
		public void FireAdClosed() { calls.Add("closed"); }
	}

	[Fact]
	public void FactoryClientsReportToTheCallersListener()
	{
		// Both clients report to one listener. The banner load and the interstitial load each add
		// "loaded", then showing the loaded interstitial adds opened, closing and closed, in that
		// order.
		Listener listener = new Listener();
		IGoogleMobileAdsBannerClient banner = GoogleMobileAdsClientFactory.GetGoogleMobileAdsBannerClient(listener);
		banner.CreateBannerView("banner", new AdSize(), AdPosition.Bottom);
		banner.LoadAd(new AdRequest());
		IGoogleMobileAdsInterstitialClient interstitial = GoogleMobileAdsClientFactory.GetGoogleMobileAdsInterstitialClient(listener);
		interstitial.CreateInterstitialAd("interstitial");
		interstitial.LoadAd(new AdRequest());
		interstitial.ShowInterstitial();
		Assert.Equal(new[] { "loaded", "loaded", "opened", "closing", "closed" }, listener.calls);
	}
}
