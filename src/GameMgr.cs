/*
 * Holds race-wide state, published as the static Instance, and controls the running race: it
 * reloads the active scene, stops or runs game time, and moves the main camera between the player
 * car's mounts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class GameMgr
{
    public static GameMgr Instance;

    public GameState GameState;
    public bool menuBack;
    public bool isGetCoins;
    public int tgcount;
    public string garageName;
    public int currentCameraParentIndex;
    public LineCarControl lineCarControl;

    public GameMgr()
    {
        Instance = this;
    }

    public void ReStartGame()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    /// <summary>
    /// false stops game time, true runs it again.
    /// </summary>
    public void GamePause(bool b)
    {
        Time.timeScale = b ? 1f : 0f;
    }

    public void SetCameraParent(int index)
    {
        // lineCarControl must already be set, and index must lie within its cameraParents, or this
        // throws.
        Camera.main.transform.SetParent(lineCarControl.cameraParents[index]);
    }
}
