/*
 * The base for a presenter that shares a GameObject with its view: Awake publishes it in Instance,
 * one static per presenter type, binds the view's events to Execute and hides the panel until
 * ShowPanel is called. Subclasses override Execute; here it does nothing with an event.
 */
using UnityEngine;

public abstract class ViewPresenterMono<TPresenter, TView> : MonoBehaviour
    where TPresenter : ViewPresenterMono<TPresenter, TView>
    where TView : BaseView
{
    public static TPresenter Instance;

    protected TView ViewComponent { get; private set; }

    protected void Awake()
    {
        Instance = (TPresenter) this;
        InitPanel();
    }

    protected virtual void InitPanel()
    {
        ViewComponent = GetComponent<TView>();
        ViewComponent.viewEvent = Execute;
        HidePanel();
    }

    public virtual void ShowPanel()
    {
        gameObject.SetActive(true);
    }

    public void HidePanel()
    {
        gameObject.SetActive(false);
    }

    protected virtual void Execute(ViewEvent ve, object o)
    {
    }
}
