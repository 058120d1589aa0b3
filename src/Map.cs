public class Map
{
    public int Id;
    /// <summary>
    /// The number after "Play" in the map's scene name.
    /// </summary>
    public int sceneId;
}
