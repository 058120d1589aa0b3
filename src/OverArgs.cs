/// <summary>
/// The race result for the game-over screen.
/// </summary>
public class OverArgs
{
    public int rank;
    public float time;
}
