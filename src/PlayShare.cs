using UnityEngine;

/// <summary>
/// On each car prefab.
/// </summary>
public class PlayShare : MonoBehaviour
{
}
