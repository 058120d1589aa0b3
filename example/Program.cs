// The start. The Unity engine loads the game's scripts; here this program plays that part: it builds
// the one scene that the scripts use, then runs the commands read from standard input (README.md).
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Keyed by GameObject name, which Panel sets to the view's type name, such as PauseView.
    /// </summary>
    static readonly Dictionary<string, BaseView> views = new Dictionary<string, BaseView>();
    /// <summary>
    /// Each action reads the presenter's static Instance only when it runs, so it reaches whichever
    /// presenter is current at that moment.
    /// </summary>
    static readonly Dictionary<string, Action> showPanel = new Dictionary<string, Action>();

    public static void Main()
    {
        BuildScene();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Run(line);
        }
    }

    public static void BuildScene()
    {
        // Sets the active scene name to Play1 first, so reloading the active scene later loads
        // Play1 again.
        SceneManager.LoadScene("Play1");
        GameObject context = new GameObject("GameContext");
        // The object stays inactive while GameContext is added, so its Awake, which runs on
        // activation, already sees the prefabs array.
        context.SetActive(false);
        context.AddComponent<GameContext>().prefabs = new[] { Add<PlayShare>("Car 1"), Add<PlayShare>("Car 2"), Add<PlayShare>("Car 3") };
        context.SetActive(true);

        // Its Awake registers the car with GameMgr.Instance, so GameMgr.Instance must already be
        // set when this line runs.
        LineCarControl car = Add<LineCarControl>("Player car");
        car.cameraParents = new Transform[4];
        for (int i = 0; i < 4; i++)
        {
            car.cameraParents[i] = new GameObject("Camera mount " + i).GetComponent<Transform>();
        }
        car.mirrors = new GameObject("Mirrors");
        Camera.main = Add<Camera>("Main Camera");
        // The controllers follow InputSystem's index order: tilt, buttons, wheel.
        Add<InputSystem>("InputSystem").controllers = new[] { new GameObject("Tilt controller"), new GameObject("Button controller"), new GameObject("Wheel controller") };
        SoundManager sound = Add<SoundManager>("SoundManager");
        sound.audioSource = sound.gameObject.AddComponent<AudioSource>();
        // One clip, matching MusicName's single value click at index 0.
        sound.clips = new[] { new AudioClip { name = "click" } };

        Panel<CarsViewPresenter, CarsView>();
        Panel<SetViewPresenter, SetView>();
        Panel<GameViewPresenter, GameView>();
        Panel<PopularizeViewPresenter, PopularizeView>();
        Panel<ShareViewPresenter, ShareView>(view =>
        {
            view.yes = new GameObject("Yes");
            view.no = new GameObject("No");
        });
        Panel<OverViewPresenter, OverView>(view =>
        {
            view.load = Add<Image>("Loading");
            view.imgRate = Add<Image>("Rate image");
            view.win = new GameObject("Win");
            view.lose = new GameObject("Lose");
            view.timeOver = new GameObject("Time over");
            view.overInfo = Add<Text>("Result");
        });
        Panel<PauseViewPresenter, PauseView>(view =>
        {
            view.load = Add<Image>("Loading");
            view.dropCamera = Add<Dropdown>("Camera");
            view.dropControl = Add<Dropdown>("Control");
            view.sound = Add<Text>("Sound option");
            view.mirrors = Add<Text>("Mirrors option");
        });
        Panel<MenuViewPresenter, MenuView>();
    }

    /// <summary>
    /// Runs one command of README.md; like Unity's console, it prints an exception and goes on.
    /// </summary>
    public static void Run(string line)
    {
        // A run of spaces counts as one separator, and a blank line does nothing.
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        try
        {
            if (words[0] == "Show")
            {
                // A missing panel name throws IndexOutOfRangeException and an unknown one throws
                // KeyNotFoundException; the catch below prints both.
                showPanel[words[1]]();
            }
            else if (words[0] == "Over")
            {
                // Over 2 83.456 false true sets rank 2 and time 83.456, then shows a loss with the
                // time-over mark.
                OverViewPresenter.Instance.UpdateOverInfo(new OverArgs { rank = int.Parse(words[1]), time = float.Parse(words[2]) });
                OverViewPresenter.Instance.Show(bool.Parse(words[3]), bool.Parse(words[4]));
            }
            else
            {
                // The third word becomes the payload: none gives null, 2 gives the int 2, and x
                // gives the string x.
                object payload = words.Length < 3 ? null : int.TryParse(words[2], out int number) ? number : words[2];
                // Enum.Parse matches names case-sensitively; an unknown event name throws
                // ArgumentException.
                views[words[0]].SendEvent(Enum.Parse<ViewEvent>(words[1]), payload);
            }
        }
        catch (Exception e)
        {
            // Only the exception's type name and message are printed, and the tests match on
            // those.
            Debug.Log(e.GetType().Name + ": " + e.Message);
        }
    }

    static T Add<T>(string name) where T : Component, new()
    {
        return new GameObject(name).AddComponent<T>();
    }

    static void Panel<TPresenter, TView>(Action<TView> wire = null)
        where TPresenter : ViewPresenterMono<TPresenter, TView>, new()
        where TView : BaseView, new()
    {
        // The GameObject takes the view type's name, such as PauseView, which becomes the key in
        // both dictionaries.
        TView view = Add<TView>(typeof(TView).Name);
        // The widgets are wired before the presenter is added, because the presenter's Awake runs
        // as soon as it is added to this active object.
        wire?.Invoke(view);
        view.gameObject.AddComponent<TPresenter>();
        views[view.name] = view;
        showPanel[view.name] = () => ViewPresenterMono<TPresenter, TView>.Instance.ShowPanel();
    }
}
