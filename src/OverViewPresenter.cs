/*
 * Handles the end-of-race screen. It shows the win or lose result, shows a rate prompt while a
 * shared counter is below 2, and handles its buttons. Next and Restart turn on a loading overlay
 * and request an interstitial ad. Next then waits one second before Load1 picks the following
 * map's scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class OverViewPresenter : ViewPresenterMono<OverViewPresenter, OverView>
{
    protected override void Execute(ViewEvent ve, object o)
    {
        switch (ve)
        {
            case ViewEvent.Next:
                ViewComponent.load.gameObject.SetActive(true);
                Ads.ads.showAdMobInterstitialOnly();
                // Invoke looks the method up by its name string. If Load1 is renamed, this call
                // silently stops loading anything.
                Invoke("Load1",1f);
                break;
            case ViewEvent.Restart:
                ViewComponent.load.gameObject.SetActive(true);
                Ads.ads.showAdMobInterstitialOnly();
                GameMgr.Instance.ReStartGame();
                break;
            case ViewEvent.FreeCoins:
                GameMgr.Instance.isGetCoins = true;
                GameManager.GetFreeCoint();
                break;
            case ViewEvent.Rank:
                GameManager.ShowLeaderboardsRequested(PlayerManager.Instance.MapLevel, 1);
                break;
            case ViewEvent.Achievement:
                GameManager.ShowAchievementsRequested(PlayerManager.Instance.MapLevel);
                break;
            case ViewEvent.Game1:
                GameManager.OpenDownload("com.moto.racing.soldalio");
                break;
            case ViewEvent.Game2:
                GameManager.OpenDownload("com.real.moto.racer.soldalio");
                break;
            case ViewEvent.Rate:
                GameManager.RateGame();
                break;
            case ViewEvent.Share:
                GameManager.ShareOther();
                break;
        }
    }

    public void UpdateOverInfo(OverArgs oa)
    {
        ViewComponent.UpdateOverInfo(oa);
    }

    /// <summary>
    /// The rate image appears only while RateNum is below 2. Show and ShowPanel both increment that
    /// counter, so together they show it for two calls at most. GamePause(false) runs after the
    /// result is drawn.
    /// </summary>
    public void Show(bool isWin,bool isTimeOver = false)
    {
        if (SetManager.Instance.RateNum < 2)
        {
            ViewComponent.imgRate.gameObject.SetActive(true);
            SetManager.Instance.RateNum++;
        }

        ViewComponent.Show(isWin,isTimeOver);
        GameMgr.Instance.GamePause(false);
    }

    public override void ShowPanel()
    {
        base.ShowPanel();
        if (SetManager.Instance.RateNum < 2)
        {
            ViewComponent.imgRate.gameObject.SetActive(true);
            SetManager.Instance.RateNum++;
        }
    }

    void Load1()
    {
        // This assumes each map's Id equals its index in mapList. Example with 5 maps: Id 3 passes
        // the check 3 < 4, so the map at index 4 loads as scene "Play" plus its sceneId. Id 4
        // fails the check, so build scene 0 loads.
        if (MapManager.Instance.currentMap.Id < MapManager.Instance.mapList.Count - 1)
        {
            MapManager.Instance.currentMap = MapManager.Instance.mapList[MapManager.Instance.currentMap.Id + 1];
            SceneManager.LoadScene("Play"+ MapManager.Instance.currentMap.sceneId);
        }
        else
        {
            SceneManager.LoadScene(0);
        }
    }
}
