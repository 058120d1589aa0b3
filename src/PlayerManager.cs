/// <summary>
/// Holds the player's map level and publishes the newest instance as Instance.
/// </summary>
public class PlayerManager
{
    public static PlayerManager Instance;

    public int MapLevel;

    public PlayerManager()
    {
        Instance = this;
    }
}
