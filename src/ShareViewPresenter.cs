/*
 * Shows the share or exit dialog and opens one of two store pages. Any other event throws instead
 * of being ignored.
 */
using System;

public class ShareViewPresenter : ViewPresenterMono<ShareViewPresenter, ShareView>
{

    private ShareView shareView;
    
    protected override void InitPanel()
    {
        base.InitPanel();
        // shareView is only set here, so ShowPanelAndMore depends on InitPanel having run first.
        shareView = ViewComponent;
    }

    public void ShowPanelAndMore()
    {
        // The panel is shown first and its yes and no buttons are hidden afterwards.
        ShowPanel();
        shareView.HideYesNo();
    }
    
    protected override void Execute(ViewEvent ve, object o)
    {
        switch (ve)
        {
            case ViewEvent.Game1:
                GameManager.OpenDownload("com.moto.racing.soldalio");
                break;
            case ViewEvent.Game2:
                GameManager.OpenDownload("com.real.moto.racer.soldalio");
                break;
            default:
                throw new ArgumentOutOfRangeException();
        }

        // The click sound is only reached after Game1 or Game2, because every other event throws.
        SoundManager.Instance.PlayAudio(MusicName.click);
    }
}
