/// <summary>
/// Values shared by the scripts and kept across scene loads: the screen GameManager shows, the
/// requests it picks up, and the promo addresses.
/// </summary>
public class Constant {

	// Screen indices, in the order of GameManager's canvas/object pairs.
	public const int SPLASH_SCENE = 0;
	public const int MENU_SCENE = 1;
	public const int LEVEL_SCENE = 2;
	public const int LOADING_SCENE = 3;
	public const int GAME_OVER = 4;
	public const int EXIT_SCENE = 5;

	public static int GameScreen;

	// Requests to GameManager, each consumed once by its Update.
	public static bool is_InterstitalShow;
	public static bool isBannerShowOnce;
	public static bool isBannerHideOnce;

	// Each answers "image url&click url"; the offline links are used when no image arrived.
	public static string SPLASH_URL = "YOUR_SPLASH_PROMO_URL";
	public static string EXIT_URL = "YOUR_EXIT_PROMO_URL";
	public const string OFFLINE_SPLASH_URL = "https://play.google.com/store/apps/details?id=YOUR_SPLASH_PROMO_APP_ID";
	public const string OFFLINE_EXIT_URL = "https://play.google.com/store/apps/details?id=YOUR_EXIT_PROMO_APP_ID";
}
