// The engine's part, done on the stand-in in stubs/UnityEngine: builds the scene as the editor would
// hold it, then plays frames and tells trigger contacts, printing what the scripts do.
using System;
using System.Linq;
using AssemblyCSharp;
using UnityEngine;
using Object = UnityEngine.Object;

// Every object made here goes into GameObject.scene through the constructor, so
// FindGameObjectsWithTag can find it. Its z is always 0.
GameObject Make(string name, float x, float y, string tag = "Untagged")
{
	GameObject gameObject = new GameObject(name) { tag = tag };
	gameObject.transform.position = new Vector3(x, y, 0);
	return gameObject;
}

// A tile prefab: sprite and collider, with a TileGeneratorDetector at its top and a GameOverDetector
// at its bottom.
GameObject Prefab(string name, string tag)
{
	// The prefab sits at y -50, out of the play area. Its detectors sit one unit above and below
	// it, and Instantiate keeps those offsets, so a clone at y 4 gets detectors at 5 and 3.
	GameObject tile = Make(name, 0, -50, tag);
	tile.AddComponent<SpriteRenderer>().color = new Color(1, 1, 1, 1);
	tile.AddComponent<Collider2D>();
	// Setting parent adds the detector to the tile's children list, which is what Instantiate and
	// Destroy walk.
	Make(Constants.TILE_GENERATOR_CHECK_TAG, 0, -49, Constants.TILE_GENERATOR_CHECK_TAG).AddComponent<Collider2D>().transform.parent = tile.transform;
	Make(Constants.GAME_OVER_DETECTOR, 0, -51, Constants.GAME_OVER_DETECTOR).AddComponent<Collider2D>().transform.parent = tile.transform;
	return tile;
}

Collider2D Detector(GameObject tile, string tag)
{
	// Picks the detector whose parent is this tile, from all objects with that tag. First throws
	// if none matches.
	return GameObject.FindGameObjectsWithTag(tag).First(detector => detector.transform.parent == tile.transform).GetComponent<Collider2D>();
}

// The prefabs stay in the scene with the tile tags.
GameObject[] prefabs = { Prefab("BlackTile", Constants.BLACK_TILE_TAG), Prefab("BlackTileLong", Constants.BLACK_TILE_TAG), Prefab("WhiteTile", Constants.WHITE_TILE_TAG) };
GameObject[] Tiles()
{
	// Tiles() returns the black tiles, then the white ones, with the prefabs left out. Except
	// keeps that order.
	return GameObject.FindGameObjectsWithTag(Constants.BLACK_TILE_TAG).Concat(GameObject.FindGameObjectsWithTag(Constants.WHITE_TILE_TAG)).Except(prefabs).ToArray();
}

// The three spawners start at the lane x positions -1.5, 0 and 1.5, all at y 6.
BlackTileGenerator black = Make("BlackTileGenerator", -1.5f, 6).AddComponent<BlackTileGenerator>();
black.tileObject = new[] { prefabs[0], prefabs[1] };
WhiteTileGenerator white = Make("WhiteTileGenerator", 0, 6).AddComponent<WhiteTileGenerator>();
white.tileObject = prefabs[2];
WhiteTileGeneratorTwo whiteTwo = Make("WhiteTileGeneratorTwo", 1.5f, 6).AddComponent<WhiteTileGeneratorTwo>();
whiteTwo.tileObject = prefabs[2];

TileGeneratorController generator = Make("TileGeneratorController", 0, 4).AddComponent<TileGeneratorController>();
generator.positionOne = Make("LaneOne", -1.5f, 6).transform;
generator.positionTwo = Make("LaneTwo", 0, 6).transform;
generator.positionThree = Make("LaneThree", 1.5f, 6).transform;
generator.blackObject = black.gameObject;
generator.whiteNormalObject = white.gameObject;
generator.whiteObject = whiteTwo.gameObject;

GameOverController gameOver = Make("GameOverController", 0, -6).AddComponent<GameOverController>();
// The sprite is named so that step 3 can print renderer.sprite.name.
gameOver.gameOverSprite = new Sprite { name = "blank placeholder sprite" };
gameOver.normalColor = new Color(1, 1, 1, 1);
gameOver.gameOverColor = new Color(1, 0, 0, 1);
CameraController camera = Make("Main Camera", 0, 0).AddComponent<CameraController>();
Destroyer destroyer = Make("Destroyer", 0, -8).AddComponent<Destroyer>();

string Lanes()
{
	return $"black x {black.transform.position.x}, white x {white.transform.position.x}, white two x {whiteTwo.transform.position.x}, generate flag {Constants.canGenerateBlack}";
}

// SendMessage calls OnTriggerEnter2D by reflection on each MonoBehaviour of the controller's
// object. The tests expect an untagged collider to move nothing and leave the flag false.
generator.gameObject.SendMessage("OnTriggerEnter2D", Make("Stray", 0, 4).AddComponent<Collider2D>());
Console.WriteLine($"1. untagged collider enters TileGeneratorController: {Lanes()}");

// The cast is needed because Instantiate returns Object. The clone starts at (0, 4).
GameObject tile = (GameObject)Object.Instantiate(prefabs[2], new Vector3(0, 4, 0), Quaternion.identity);
// Each pass feeds the tile's top detector to the controller, then plays one frame so the spawners
// can act. It then diffs Tiles() to find the tiles that frame made.
for (int row = 1; row <= 2; row++)
{
	GameObject[] before = Tiles();
	generator.gameObject.SendMessage("OnTriggerEnter2D", Detector(tile, Constants.TILE_GENERATOR_CHECK_TAG));
	Console.WriteLine($"2. {tile.name}'s TileGeneratorDetector enters it: {Lanes()}");
	// Within this 0.02 s frame, FixedUpdate then Update run on every live behaviour, and due
	// Invoke calls run after them.
	MonoBehaviour.PlayFrame(0.02f);
	GameObject[] made = Tiles().Except(before).ToArray();
	Console.WriteLine($"   frame played, tiles made: {string.Join("; ", made.Select(t => $"{t.name} at {t.transform.position}"))}");
	// In Tiles() order the last new tile is a white one whenever the frame made any white tile.
	// Last throws if the frame made none.
	tile = made.Last();
}

gameOver.gameObject.SendMessage("OnTriggerEnter2D", Detector(tile, Constants.GAME_OVER_DETECTOR));
SpriteRenderer renderer = tile.GetComponent<SpriteRenderer>();
Console.WriteLine($"3. {tile.name}'s GameOverDetector enters GameOverController: isGameOver {Constants.isGameOver}, sprite {renderer.sprite.name}, colour {renderer.color}");
// The loop runs 75 frames of 0.02 s, which is 1.5 s. It prints every 15 frames, so at 0.3, 0.6,
// 0.9, 1.2 and 1.5 s.
for (int frame = 1; frame <= 75; frame++)
{
	MonoBehaviour.PlayFrame(0.02f);
	if (frame % 15 == 0)
	{
		Console.WriteLine($"   {frame * 0.02f:0.0} s later: colour {renderer.color}, camera at {camera.transform.position}");
	}
}

// Destroy marks the tile destroyed and takes it and its detectors out of the scene, so Contains
// and (bool)tile both print false.
destroyer.gameObject.SendMessage("OnTriggerEnter2D", tile.GetComponent<Collider2D>());
Console.WriteLine($"4. {tile.name} enters the Destroyer: still in the scene {Tiles().Contains(tile)}, alive {(bool)tile}");
