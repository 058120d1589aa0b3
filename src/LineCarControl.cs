/*
 * Registers the car as GameMgr.Instance.lineCarControl on Awake, so GameMgr.Instance must already
 * be set.
 */
using UnityEngine;

/// <summary>
/// The player's car.
/// </summary>
public class LineCarControl : MonoBehaviour
{
    public bool wheelControl;
    public Transform[] cameraParents;
    public GameObject mirrors;

    void Awake()
    {
        GameMgr.Instance.lineCarControl = this;
    }
}
