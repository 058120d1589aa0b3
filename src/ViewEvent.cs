/// <summary>
/// The events a view sends; Program parses their names from input, case-sensitively.
/// </summary>
public enum ViewEvent
{
    Exit, MoreGame, Next, Rate, Share, Rank, Level, Set, FreeCoins, Game1, Game2,
    Game3, Restart, Achievement, LoadScene, Resume, Sound, Mirrors, CameraChange, ControlChange
}
