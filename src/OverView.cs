/*
 * The game-over screen: Show activates it and shows either win or lose, plus the time-over mark,
 * and UpdateOverInfo writes the rank and time into the result text.
 */
using UnityEngine;
using UnityEngine.UI;

public class OverView : BaseView
{
    public Image load;
    public Image imgRate;
    public GameObject win;
    public GameObject lose;
    public GameObject timeOver;
    public Text overInfo;

    public void Show(bool isWin, bool isTimeOver)
    {
        gameObject.SetActive(true);
        win.SetActive(isWin);
        lose.SetActive(!isWin);
        timeOver.SetActive(isTimeOver);
    }

    public void UpdateOverInfo(OverArgs oa)
    {
        // The time keeps two decimals, so 83.456 prints as 83.46.
        overInfo.text = "Rank " + oa.rank + ", time " + oa.time.ToString("0.00") + " s";
    }
}
