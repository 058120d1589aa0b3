/*
 * Shows a panel of other game downloads, limited by a shared open counter. Each Game3 event
 * carries an index that picks one of three store identifiers.
 */
using UnityEngine;

public class PopularizeViewPresenter : ViewPresenterMono<PopularizeViewPresenter, PopularizeView>
{
    protected override void Execute(ViewEvent ve, object o)
    {
        switch (ve)
        {
            case ViewEvent.Game3:
                // The payload must be a boxed int; an index outside 0 to 2 opens nothing.
                OpenDownLoad((int)o);
                break;
        }
    }

    private void OpenDownLoad(int index)
    {
        switch (index)
        {
            case 0:
                GameManager.OpenDownload("com.moto.racing.soldalio");
                break;
            case 1:
                GameManager.OpenDownload("com.real.moto.racer.soldalio");
                break;
            case 2:
                GameManager.OpenDownload("com.real.drift.driving.soldalio");
                break;
        }
    }

    public override void ShowPanel()
    {
        // The counter goes up before the check. Calls 1, 2 and 3 show the panel, and call 4 and
        // later return without showing it.
        GameMgr.Instance.tgcount++;
        if (GameMgr.Instance.tgcount > 3)
        {
            return;
        }
        base.ShowPanel();
    }
}
