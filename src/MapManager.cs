/*
 * Builds five maps when constructed, Id 0 to 4 with sceneId Id + 1, starts on map 0 and publishes
 * itself as Instance.
 */
using System.Collections.Generic;

public class MapManager
{
    public static MapManager Instance;

    public List<Map> mapList = new List<Map>();
    public Map currentMap;

    public MapManager()
    {
        Instance = this;
        for (int id = 0; id < 5; id++)
        {
            mapList.Add(new Map { Id = id, sceneId = id + 1 });
        }
        currentMap = mapList[0];
    }
}
