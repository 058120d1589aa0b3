/*
 * Runs the in-race pause panel. Opening it pauses the game, sets the pause state and fills the
 * sound, mirror, camera and control widgets from SetManager and GameMgr. Its events toggle
 * settings, switch the camera or input mode, resume the race, or leave the race. Leaving either
 * goes to scene 0 straight away, or shows an ad and reloads the current scene after one second.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PauseViewPresenter : ViewPresenterMono<PauseViewPresenter, PauseView>
{
    protected override void Execute(ViewEvent ve, object o)
    {
        switch (ve)
        {
            case ViewEvent.LoadScene:
                // For LoadScene and the two Change events, the payload must be a boxed int; any
                // other payload type throws here. A value of 0 means leave to the menu, and any
                // other value means reload.
                int sId = (int) o;
                if (sId == 0)
                {
                    GameManager.ExitMenu();
                    // Setting menuBack makes the menu presenter show itself the next time it
                    // opens, rather than the car panel.
                    GameMgr.Instance.menuBack = true;
                    Load0();
                }
                else
                {
                    ViewComponent.load.gameObject.SetActive(true);
                    Ads.ads.showAdMobInterstitialOnly();
                    Invoke("Load1",1f);
                }
                break;
            case ViewEvent.Resume:
                ResumeGame();
                break;
            case ViewEvent.Sound:
                SetManager.Instance.SoundMute = !SetManager.Instance.SoundMute;
                ViewComponent.UpdateSound(SetManager.Instance.SoundMute);
                break;
            case ViewEvent.Mirrors:
                SetManager.Instance.UseMirrors = !SetManager.Instance.UseMirrors;
                ViewComponent.UpdateMirrors(SetManager.Instance.UseMirrors);
                // The flag is flipped first, so the view and SetUseMirrors both get the new value.
                SetManager.Instance.SetUseMirrors(SetManager.Instance.UseMirrors);
                break;
            case ViewEvent.CameraChange:
                int cameraIndex = (int) o;
                // The camera index is stored in settings before it is applied, so SetDefCamera and
                // the stored value match.
                SetManager.Instance.CameraType = cameraIndex;
                SetDefCamera(cameraIndex);
                break;
            case ViewEvent.ControlChange:
                // SetDefController reads ControlType back from SetManager, so it must be assigned
                // before that call.
                SetManager.Instance.ControlType = (int) o;
                SetDefController();
                break;
            case ViewEvent.Game1:
                GameManager.OpenDownload("com.moto.racing.soldalio");
                break;
            case ViewEvent.Game2:
                GameManager.OpenDownload("com.real.moto.racer.soldalio");
                break;
            case ViewEvent.Rank:
                GameManager.ShowLeaderboardsRequested(PlayerManager.Instance.MapLevel, 1);
                break;
            case ViewEvent.Level:
                GameManager.ShowAchievementsRequested(PlayerManager.Instance.MapLevel);
                break;
        }
        SoundManager.Instance.PlayAudio(MusicName.click);
    }

    private void LoadScene(bool b)
    {
        if (b)
        {
            SceneManager.LoadScene(GameMgr.Instance.garageName);
        }
        else
        {
            SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        }
    }

    private void Load0()
    {
        SceneManager.LoadScene(0);
    }
    
    private void Load1()
    {
        // Reloads the current scene by its name, which restarts the race. This is reached through
        // Invoke after a one-second delay.
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
    }

    private void ResumeGame()
    {
        
        HidePanel();
        GameViewPresenter.Instance.ShowPanel();
        // ShowPanel calls GamePause(false) and this calls GamePause(true), so the two calls mark
        // the two sides of a pause.
        GameMgr.Instance.GamePause(true);
    }

    /// <summary>
    /// Only indices 0 to 3 move the camera. Any other value is still stored in
    /// currentCameraParentIndex, and ShowPanel later writes that stored value into the camera
    /// dropdown.
    /// </summary>
    public void SetDefCamera(int ty)
    {
        switch (ty)
        {
            case 0:
                GameMgr.Instance.SetCameraParent(0);
                break;
            case 1:
                GameMgr.Instance.SetCameraParent(1);
                break;
            case 2:
                GameMgr.Instance.SetCameraParent(2);
                break;
            case 3:
                GameMgr.Instance.SetCameraParent(3);
                break;
        }

        GameMgr.Instance.currentCameraParentIndex = ty;
    }

    public void SetDefController()
    {
        // 0 selects tilt, 1 buttons and 2 the wheel; any other value changes nothing. The int
        // passed to SwitchController equals ControlType, and wheelControl is true only for mode 2.
        switch (SetManager.Instance.ControlType)
        {
            case 0:
                SetTiltController();
                break;
            case 1:
                SetButtonController();
                break;
            case 2:
                SetWheelController();
                break;
        }
    }

    private void SetMirrorsAndSound()
    {
        ViewComponent.UpdateSound(SetManager.Instance.SoundMute);
        ViewComponent.UpdateMirrors(SetManager.Instance.UseMirrors);
    }
    
    private void SetController(int ty)
    {
        InputSystem.inputSystem.SwitchController(ty);
    }

    private void SetTiltController()
    {
        GameMgr.Instance.lineCarControl.wheelControl = false;
        SetController(0);
    }

    private void SetWheelController()
    {
        GameMgr.Instance.lineCarControl.wheelControl = true;
        SetController(2);
    }

    private void SetButtonController()
    {
        GameMgr.Instance.lineCarControl.wheelControl = false;
        SetController(1);
    }
    
    public override void ShowPanel()
    {
        // GameManager.GamePause runs before the panel is drawn. The widgets are then refreshed
        // from saved settings, so the controls always show the current values when the panel
        // opens.
        GameManager.GamePause();
        base.ShowPanel();
        GameMgr.Instance.GameState = GameState.PAUSE;
        GameMgr.Instance.GamePause(false);
        //切换控制方式
        SetDefController();
        //镜子和声音选项更新
        SetMirrorsAndSound();
        ViewComponent.dropCamera.value = GameMgr.Instance.currentCameraParentIndex;
        ViewComponent.dropControl.value = SetManager.Instance.ControlType;
    }
}
