/// <summary>
/// A settings store published as Instance, with mirrors on by default; SetUseMirrors only shows or
/// hides the car's mirrors object and leaves UseMirrors unchanged.
/// </summary>
public class SetManager
{
    public static SetManager Instance;

    public int RateNum;
    public bool SoundMute;
    public bool UseMirrors = true;
    public int CameraType;
    public int ControlType;

    public SetManager()
    {
        Instance = this;
    }

    public void SetUseMirrors(bool use)
    {
        GameMgr.Instance.lineCarControl.mirrors.SetActive(use);
    }
}
