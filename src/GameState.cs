/// <summary>
/// The values GameMgr.GameState takes: home or paused.
/// </summary>
public enum GameState
{
    HOME, PAUSE
}
