/*
 * Drives the game through Program.Run and checks what it prints. The constructor clears the
 * manager singletons, sends console output to a StringWriter and builds a new scene. Run then
 * empties that buffer before running its commands, so each call returns only their output. Reading
 * output.ToString() before any Run shows what the boot printed, and Has checks that each expected
 * text appears anywhere in it.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The game keeps its state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    const string Click = "SoundManager plays click";
    readonly StringWriter output = new StringWriter();

    // Each test starts from a fresh scene: the statics are cleared, as a new play session does.
    public GameTests()
    {
        // Cleared so the new scene's GameContext is again the first; while one is set, the boot
        // test expects another to destroy itself.
        GameContext.gameContext = null;
        CarManager.Instance = null;
        PlayerManager.Instance = null;
        SetManager.Instance = null;
        MapManager.Instance = null;
        GameMgr.Instance = null;
        ResManager.Instance = null;
        Console.SetOut(output);
        Program.BuildScene();
    }

    string Run(params string[] commands)
    {
        output.GetStringBuilder().Clear();
        foreach (string command in commands)
        {
            Program.Run(command);
        }
        return output.ToString();
    }

    static void Has(string printed, params string[] lines)
    {
        foreach (string line in lines)
        {
            Assert.Contains(line, printed);
        }
    }

    [Fact]
    public void BootSetsUpTheGameOnceAndALaterContextDestroysItself()
    {
        Has(output.ToString(), "GameManager.SetPackage com.need.racing.speed.elvira", "GameInterface.SetInterface GameInterfaceImp");
        Assert.Equal(3, CarManager.Instance.CarCount);
        Assert.All(new object[] { PlayerManager.Instance, SetManager.Instance, MapManager.Instance, GameMgr.Instance, ResManager.Instance }, Assert.NotNull);
        Assert.Equal(SleepTimeout.NeverSleep, Screen.sleepTimeout);
        Assert.Equal(1f, Time.timeScale);

        GameContext first = GameContext.gameContext;
        SetManager settings = SetManager.Instance;
        // Time is stopped first, so the assertion below shows that the later context does not
        // reset it.
        Time.timeScale = 0f;
        GameObject later = new GameObject("GameContext 2");
        later.AddComponent<GameContext>();
        // This is false through the stub's bool conversion, which turns false once Destroy has
        // marked the object.
        Assert.False(later);
        Assert.Same(first, GameContext.gameContext);
        Assert.Same(settings, SetManager.Instance);
        Assert.Equal(0f, Time.timeScale);
    }

    [Fact]
    public void MenuStartsOnTheCarPanelAndOpensAfterLeavingARaceByThePauseMenu()
    {
        Has(output.ToString(), "MenuView hidden", "CarsView shown", "GameManager.GameStart");
        Assert.Equal(GameState.HOME, GameMgr.Instance.GameState);
        // At boot, showing the menu is expected to do nothing; after the race is left by LoadScene
        // 0 from pause, it opens and the game starts again.
        Assert.DoesNotContain("MenuView shown", Run("Show MenuView"));
        Has(Run("PauseView LoadScene 0", "Show MenuView"), "MenuView shown", "GameManager.GameStart");
    }

    [Theory]
    [InlineData("MenuView Exit", "GameManager.ExitGame", "ShareView shown", Click)]
    [InlineData("MenuView MoreGame", "ShareView shown", "Yes hidden", "No hidden", Click)]
    [InlineData("MenuView Next", "Ads: interstitial asked for", "CarsView shown", Click)]
    [InlineData("MenuView Rate", "GameManager.RateGame", Click)]
    [InlineData("MenuView Rank", "GameManager.ShowLeaderboardsRequested 0 1", Click)]
    [InlineData("MenuView Set", "SetView shown", Click)]
    [InlineData("MenuView FreeCoins", "GameManager.GetFreeCoint", Click)]
    [InlineData("MenuView Resume", Click)]
    [InlineData("PauseView Level", "GameManager.ShowAchievementsRequested 0", Click)]
    [InlineData("OverView FreeCoins", "GameManager.GetFreeCoint")]
    [InlineData("OverView Achievement", "GameManager.ShowAchievementsRequested 0")]
    public void ButtonsMakeTheirCalls(string command, params string[] lines)
    {
        Has(Run(command), lines);
        // Only the FreeCoins commands may set isGetCoins: MenuView FreeCoins expects true, and
        // MenuView Rate expects false.
        Assert.Equal(command.EndsWith("FreeCoins"), GameMgr.Instance.isGetCoins);
    }

    [Fact]
    public void SharePanelOpensStorePagesAndThrowsOnAnyOtherEvent()
    {
        Has(Run("ShareView Game2"), "GameManager.OpenDownload com.real.moto.racer.soldalio", Click);
        string other = Run("ShareView Rate");
        // Rate is expected to throw inside the share presenter; Program.Run's catch prints the
        // type name, and no click is printed.
        Assert.Contains("ArgumentOutOfRangeException", other);
        Assert.DoesNotContain(Click, other);
    }

    [Fact]
    public void PromotionPanelOpensTheChosenGameAndShowsOnItsFirstThreeCallsOnly()
    {
        // The trailing 2 reaches the presenter as the int 2 and opens the store page; 3 is
        // expected to open nothing.
        Assert.Contains("GameManager.OpenDownload com.real.drift.driving.soldalio", Run("PopularizeView Game3 2"));
        Assert.DoesNotContain("OpenDownload", Run("PopularizeView Game3 3"));
        string printed = Run("Show PopularizeView", "Show PopularizeView", "Show PopularizeView", "Show PopularizeView");
        // Split gives one more piece than there are matches: three showings leave four pieces,
        // hence the minus one.
        Assert.Equal(3, printed.Split("PopularizeView shown").Length - 1);
    }

    [Fact]
    public void PauseShowsTheStoredOptionsAndStopsTimeUntilResume()
    {
        // The options are stored before pausing, and the pause panel is expected to show them;
        // control 1 selects the button controller.
        SetManager.Instance.ControlType = 1;
        GameMgr.Instance.currentCameraParentIndex = 3;
        Has(Run("Show PauseView"), "GameManager.GamePause", "PauseView shown", "Tilt controller hidden", "Button controller shown", "Wheel controller hidden", "Sound option: on", "Mirrors option: on", "Camera = 3", "Control = 1");
        Assert.Equal(GameState.PAUSE, GameMgr.Instance.GameState);
        Assert.Equal(0f, Time.timeScale);
        Has(Run("PauseView Resume"), "PauseView hidden", "GameView shown");
        Assert.Equal(1f, Time.timeScale);
    }

    [Fact]
    public void SoundAndMirrorsFlipTheirOptions()
    {
        // Muting prints no click, because SoundManager plays nothing while SoundMute is set, so
        // the flag is expected to change before the click is asked for.
        string muted = Run("PauseView Sound");
        Assert.Contains("Sound option: off", muted);
        Assert.DoesNotContain(Click, muted);
        Has(Run("PauseView Sound"), "Sound option: on", Click);
        Has(Run("PauseView Mirrors"), "Mirrors option: off", "Mirrors hidden");
        Has(Run("PauseView Mirrors"), "Mirrors option: on", "Mirrors shown");
    }

    [Fact]
    public void CameraChangeMovesTheCameraOnlyForTheFourMounts()
    {
        Assert.Contains("Main Camera now under Camera mount 2", Run("PauseView CameraChange 2"));
        // Index 7 is outside the four mounts: no move is printed, yet both stored values still
        // become 7.
        Assert.DoesNotContain("Main Camera", Run("PauseView CameraChange 7"));
        Assert.Equal(7, SetManager.Instance.CameraType);
        Assert.Equal(7, GameMgr.Instance.currentCameraParentIndex);
    }

    [Fact]
    public void ControlChangeSwitchesControllerAndLeavesUnknownTypes()
    {
        Has(Run("PauseView ControlChange 2"), "Tilt controller hidden", "Button controller hidden", "Wheel controller shown");
        Assert.True(GameMgr.Instance.lineCarControl.wheelControl);
        // 5 is outside the three controllers: nothing is switched, but ControlType still stores 5.
        Assert.DoesNotContain("controller", Run("PauseView ControlChange 5"));
        Assert.Equal(5, SetManager.Instance.ControlType);
        Has(Run("PauseView ControlChange 0"), "Tilt controller shown");
        Assert.False(GameMgr.Instance.lineCarControl.wheelControl);
    }

    [Fact]
    public void LoadSceneReloadsTheRaceOrLeavesForTheMenu()
    {
        // LoadScene 3 reloads the active scene, Play1; LoadScene 0 goes through the stub's int
        // overload, which names the scene 0.
        Has(Run("PauseView LoadScene 3"), "Loading shown", "Ads: interstitial asked for", "Scene Play1 loaded");
        Has(Run("PauseView LoadScene 0"), "GameManager.ExitMenu", "Scene 0 loaded");
        // x arrives as a string payload, so the expected InvalidCastException shows that the
        // payload is cast to int.
        Assert.Contains("InvalidCastException", Run("PauseView LoadScene x"));
    }

    [Fact]
    public void RaceEndShowsTheResultAndTheRatingImageTwiceInAll()
    {
        // Rank 2 and time 83.456 print as 83.46, a loss shows Lose, and time stops at 0.
        Has(Run("Over 2 83.456 false true"), "Result: Rank 2, time 83.46 s", "Rate image shown", "OverView shown", "Win hidden", "Lose shown", "Time over shown");
        Assert.Equal(0f, Time.timeScale);
        Assert.Contains("Rate image shown", Run("Show OverView"));
        // The rating image is expected on the first two showings only, whether they come from Over
        // or from Show.
        Assert.DoesNotContain("Rate image shown", Run("Over 1 80 true false", "Show OverView"));
    }

    [Fact]
    public void NextLoadsTheFollowingMapThenSceneZeroAfterTheLast()
    {
        // From map 0, Next loads Play2, the sceneId of map 1, and makes map 1 current.
        Has(Run("OverView Next"), "Loading shown", "Ads: interstitial asked for", "Scene Play2 loaded");
        Assert.Equal(1, MapManager.Instance.currentMap.Id);
        MapManager.Instance.currentMap = MapManager.Instance.mapList[4];
        Assert.Contains("Scene 0 loaded", Run("OverView Next"));
    }

    [Fact]
    public void RestartReloadsTheRace()
    {
        Has(Run("OverView Restart"), "Loading shown", "Ads: interstitial asked for", "Scene Play1 loaded");
    }
}
