/*
 * Sets up the game at startup: the first instance becomes the shared static reference, registers
 * the package and interface, creates missing managers and resets time scale, while later copies
 * destroy themselves.
 */
using UnityEngine;
using Need.Mx;
using PreviewLabs;

public class GameContext : MonoBehaviour {
	public static GameContext gameContext;
	public PlayShare[] prefabs;

	public GameObject[] ais;


	void Awake()
	{
		// This runs before the duplicate check, so stored preferences are cleared on every Awake,
		// including a duplicate's.
		PreviewLabs.PlayerPrefs.DeleteAll();
		Screen.sleepTimeout=SleepTimeout.NeverSleep;
		if(gameContext)
		{
			Destroy(this.gameObject);
		}else{
			gameContext=this;
          
			GameManager.SetPackage("com.need.racing.speed.elvira");
			GameInterface gameInterface=new GameInterfaceImp();
			gameInterface.SetInterface(gameInterface);

			if(CarManager.Instance==null)
			{
				new CarManager(prefabs.Length);
			}

			if(PlayerManager.Instance==null)
			{
				new PlayerManager();
			}

			if(SetManager.Instance==null)
			{
				new SetManager();
			}
			if(MapManager.Instance==null)
			{
				new MapManager();
			}
			if(GameMgr.Instance==null)
			{
				new GameMgr();
			}
            if (ResManager.Instance == null)
            {
                new ResManager();
            }
			
			Time.timeScale=1f;

		}

	}
}
