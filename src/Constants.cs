public static class Constants
{
	public const string GAME_BUNDLE_ID = "com.example.petspa";

	public const string GAME_NAME = "Pet Spa";
}
