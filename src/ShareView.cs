/*
 * The share panel's view; HideYesNo hides both its yes and no objects.
 */
using UnityEngine;

public class ShareView : BaseView
{
    public GameObject yes;
    public GameObject no;

    public void HideYesNo()
    {
        yes.SetActive(false);
        no.SetActive(false);
    }
}
