/// <summary>
/// PlayerPrefs key names and a shared static scene name field.
/// </summary>
public static class GameEnums {
	public const string PlaneSelected = "PlaneSelected";
	public const string TotalCoins = "TotalCoins";
	public static string sSceneToBeLoaded;
}
