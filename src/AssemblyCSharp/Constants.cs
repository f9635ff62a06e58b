/*
 * Shared game-wide values: notification names, keys whose names end in PREF, object tags, and
 * mutable static state that gameplay scripts read and write to coordinate. BlackTileGenerator
 * clears canGenerateBlack once it acts on it, and GameOverController sets isGameOver and posts
 * IS_GAME_OVER.
 */
namespace AssemblyCSharp
{
	public class Constants
	{
		public const string GENERATE_TILE = "GenerateTile";
		public const string CHANGE_POSITION = "ChangePosition";
		public const string IS_GAME_OVER = "CheckGameOver";

		public const string BEST_SCORE_PREF = "bestScore";
		public const string SOUND_PREF = "sound_pref";
		public const string MUSIC_PREF = "music_pref";
		public const string RATE_PREF = "rate_pref";
		public const string IPHONE_RATE_PREF = "rateIphonePref";
		public const string CHECK_BLOCK_ADS_PREF ="checkBlockAds";
		public const string CHECK_FIRST_TIME = "firstTimeCheck";

		public const string TILE_GENERATOR_CHECK_TAG = "TileGeneratorDetector";
		public const string WHITE_TILE_TAG = "WhiteTile";
		public const string BLACK_TILE_TAG = "BlackTile";
		public const string GAME_OVER_DETECTOR = "GameOverDetector";
		public const string PAUSE_BUTTON_TAG = "PauseButton";
		public const string RESTART_BUTTON_TAG = "RestartButton";
		public const string HOME_BUTTON_TAG = "HomeButton";
		public const string RESUME_BUTTON_TAG = "ResumeButton";

		public const string IS_TOUCH_DOWN = "isTouchDown";

		/// <summary>
		/// These static fields live for the whole application, not for one scene, so a new round
		/// needs ResetVariables to clear the previous round's flags and speed.
		/// </summary>
		public static float tileVelocity = 0;
		public static int showAds = 0;
		public static int isFirstTime = 0;
		public static bool isGameOver;
		public static bool isGamePaused;
		public static bool canGenerateBlack;
		public static bool canGenerateWhiteNormal;
		public static bool canGenerateWhite;
		public static bool canGenerateWhiteTwo;
		public static bool isShowingTimeController;

		public static bool isSoundOn;
		public static bool isMusicOn;

		/// <summary>
		/// Only round state is cleared; isSoundOn, isMusicOn, showAds, isFirstTime and
		/// isShowingTimeController keep their values across a restart.
		/// </summary>
		public static void ResetVariables()
		{
			isGameOver = false;
			isGamePaused = false;
			canGenerateBlack = false;
			canGenerateWhite = false;
			canGenerateWhiteNormal = false;
			canGenerateWhiteTwo = false;
			Constants.tileVelocity = 0;
		}
	}
}
