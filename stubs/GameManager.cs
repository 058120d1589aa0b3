// Stand-in for the maker's platform SDK (store pages, rating, sharing, leaderboards, achievements,
// free coins): each call prints its name and arguments, nothing more.
using UnityEngine;

public static class GameManager
{
    static void Log(params object[] call) => Debug.Log("GameManager." + string.Join(" ", call));

    public static void SetPackage(string packageName) => Log(nameof(SetPackage), packageName);
    public static void GameStart() => Log(nameof(GameStart));
    public static void GamePause() => Log(nameof(GamePause));
    public static void ExitGame() => Log(nameof(ExitGame));
    public static void ExitMenu() => Log(nameof(ExitMenu));
    public static void RateGame() => Log(nameof(RateGame));
    public static void ShareOther() => Log(nameof(ShareOther));
    public static void GetFreeCoint() => Log(nameof(GetFreeCoint));
    public static void OpenDownload(string packageName) => Log(nameof(OpenDownload), packageName);
    public static void ShowLeaderboardsRequested(int level, int board) => Log(nameof(ShowLeaderboardsRequested), level, board);
    public static void ShowAchievementsRequested(int level) => Log(nameof(ShowAchievementsRequested), level);
}

namespace Need.Mx
{
    public interface GameInterface
    {
        void SetInterface(GameInterface gameInterface);
    }

    public class GameInterfaceImp : GameInterface
    {
        public void SetInterface(GameInterface gameInterface) => Debug.Log("GameInterface.SetInterface " + gameInterface.GetType().Name);
    }
}
