/*
 * The pause screen's widgets; each update writes on or off, inverted for sound because its flag
 * means muted.
 */
using UnityEngine.UI;

public class PauseView : BaseView
{
    public Image load;
    public Dropdown dropCamera;
    public Dropdown dropControl;
    public Text sound;
    public Text mirrors;

    public void UpdateSound(bool mute)
    {
        sound.text = mute ? "off" : "on";
    }

    public void UpdateMirrors(bool use)
    {
        mirrors.text = use ? "on" : "off";
    }
}
