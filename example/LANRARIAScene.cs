// The start: does the Unity host's part. It builds the game's scene in code with the real components,
// starts it as Unity does, and plays the player's actions from standard input, one a line.
using System;
using System.Collections.Generic;
using System.Linq;
using com.unity3d.player;
using UnityEngine;
using UnityEngine.UI;

public class LANRARIAScene
{
    /// <summary>
    /// Every object made by add, in creation order. start sends Start along this list, so the SDK
    /// access object gets it before Game.
    /// </summary>
    private List<GameObject>            _m_objects = new List<GameObject>();

    public LANRARIAGame                 game;
    // each tip window followed by its error window
    public List<GameObject>             windows = new List<GameObject>();

    public static void Main(string[] _args)
    {
        // The argument must be a RuntimePlatform member name such as IPhonePlayer, or Enum.Parse
        // throws. With no argument, the platform keeps its default.
        if (_args.Length > 0)
        {
            Application.platform = Enum.Parse<RuntimePlatform>(_args[0]);
        }

        LANRARIAScene scene = build();
        scene.start();
        Console.WriteLine("open: " + scene.openWindows);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            if (!scene.play(line))
            {
                Console.WriteLine("no window is open");
            }
            Console.WriteLine("open: " + scene.openWindows);
        }
        // Only the Game object's components get OnDestroy.
        scene.game.gameObject.SendMessage("OnDestroy");
    }

    public static LANRARIAScene build()
    {
        LANRARIAScene scene = new LANRARIAScene();
        // Named with unityObjectName so that UnitySendMessage, which finds by name, reaches this
        // component.
        scene.add(WCGSDKActivity.unityObjectName).AddComponent<LANRARIAUnitySDKAccess>();
        scene.game = scene.add("Game").AddComponent<LANRARIAGame>();
        scene.game.englishTipGo = scene.addTip("English");
        scene.game.russiaTipGo = scene.addTip("Russian");
        scene.game.turkeyTipGo = scene.addTip("Turkish");
        return scene;
    }

    public void start()
    {
        foreach (GameObject go in _m_objects)
        {
            go.SendMessage("Start");
        }
    }

    public string openWindows
    {
        get
        {
            // Lists active windows in windows order, for example "RussianTip" after a Russian
            // launch or "EnglishErrTip" after a bad email.
            IEnumerable<string> names = windows.Where(_go => _go.activeSelf).Select(_go => _go.name);
            return names.Any() ? string.Join(", ", names) : "none";
        }
    }

    // the line is typed into the open tip's email field and its OK is clicked, or it clicks the open error window's button
    public bool play(string _line)
    {
        // When several windows are open, only the first in windows order is driven.
        GameObject window = windows.FirstOrDefault(_go => _go.activeSelf);
        if (window == null)
        {
            return false;
        }

        LANRARIAEmailTip tip = window.GetComponent<LANRARIAEmailTip>();
        if (tip != null)
        {
            // The text is set before the click so that the OK handler reads the typed line.
            tip.textGo.GetComponent<Text>().text = _line;
            tip.buttonGo.GetComponent<Button>().onClick.Invoke();
        }
        else
        {
            // windows holds only tips and error tips, so a window without LANRARIAEmailTip has
            // LANRARIAErrTip. The line's text is ignored here.
            window.GetComponent<LANRARIAErrTip>().buttonGo.GetComponent<Button>().onClick.Invoke();
        }
        return true;
    }

    private GameObject add(string _name)
    {
        GameObject go = new GameObject(_name);
        _m_objects.Add(go);
        return go;
    }

    private GameObject addTip(string _language)
    {
        // Each language gets five objects. The tip and its error window point at each other
        // through errGo and TipGo, so either can open the other.
        LANRARIAEmailTip tip = add(_language + "Tip").AddComponent<LANRARIAEmailTip>();
        LANRARIAErrTip errTip = add(_language + "ErrTip").AddComponent<LANRARIAErrTip>();
        tip.buttonGo = add(_language + "TipOK");
        tip.buttonGo.AddComponent<Button>();
        tip.textGo = add(_language + "TipEmail");
        tip.textGo.AddComponent<Text>();
        tip.errGo = errTip.gameObject;
        errTip.buttonGo = add(_language + "ErrTipButton");
        errTip.buttonGo.AddComponent<Button>();
        errTip.TipGo = tip.gameObject;
        foreach (GameObject window in new[] { tip.gameObject, errTip.gameObject })
        {
            // Both start hidden, and nothing is open until the game's own code activates one.
            window.SetActive(false);
            windows.Add(window);
        }
        return tip.gameObject;
    }
}
