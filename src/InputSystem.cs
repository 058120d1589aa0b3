/*
 * Keeps the last awoken instance in a static field and shows one controller GameObject while
 * hiding the others.
 */
using UnityEngine;

public class InputSystem : MonoBehaviour
{
    public static InputSystem inputSystem;

    /// <summary>
    /// 0 tilt, 1 buttons, 2 wheel.
    /// </summary>
    public GameObject[] controllers;

    void Awake()
    {
        inputSystem = this;
    }

    public void SwitchController(int index)
    {
        // An index outside the array hides every controller.
        for (int i = 0; i < controllers.Length; i++)
        {
            controllers[i].SetActive(i == index);
        }
    }
}
