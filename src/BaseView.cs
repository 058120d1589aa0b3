using System;
using UnityEngine;

public class BaseView : MonoBehaviour
{
    public Action<ViewEvent, object> viewEvent;

    /// <summary>
    /// What a button or a dropdown calls: hands the event and its payload to the presenter.
    /// </summary>
    public void SendEvent(ViewEvent ve, object o = null)
    {
        viewEvent(ve, o);
    }
}
