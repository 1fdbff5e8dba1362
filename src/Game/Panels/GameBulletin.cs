/// <summary>
/// Game-wide bulletin flag: set by the main screen once the player has entered the game.
/// </summary>
public static class GameBulletin
{
    public static bool isStartGame;
}
