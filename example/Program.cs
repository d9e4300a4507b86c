/*
 * Drives the game's UI from a console. It builds every screen listed in ScreenTypes, advances time
 * in fixed 0.02 s frames through Engine.Tick, and turns each input line into a click, an Escape
 * key press, a wait or a queued game event. After startup and after every non-blank command, it
 * prints each showing screen's texts, marks, art, plain objects and buttons, then the coins and
 * music state. Printed paths have the same form as click paths: the screen's type name, then child
 * names, with a sibling index where names repeat. So a printed path can be typed back as a click.
 * Start must run before any command, because commands look up the screens that BuildScene stores.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Events;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The start: does the engine's part only. It builds the UI scene that the game's main scene holds,
/// runs frames and reads commands from standard input, one a line (see README).
/// </summary>
public static class Program
{
    /// <summary>
    /// Length of one simulated frame in seconds. RunFrames turns durations into a count of these
    /// ticks; for example, 0.5 s is 25 ticks.
    /// </summary>
    private const float FrameTime = 0.02f;

    /// <summary>
    /// This order is the order in which PrintState lists showing screens. Each type's Name is its
    /// key in _screens and the first segment of a click path.
    /// </summary>
    private static readonly Type[] ScreenTypes =
    {
        typeof(MainMenu), typeof(SettingMenu), typeof(ShopView), typeof(GoldShopView), typeof(HelpView),
        typeof(ItemUpgradeView), typeof(ItemTipView), typeof(LeaderBoardView), typeof(LimitTimeGameView),
        typeof(LimitTimeGameResultView), typeof(ResultView), typeof(NetLoadingView), typeof(QuitGameView),
        typeof(RatingGuideView), typeof(ResultRatingView), typeof(FacebookNativeView), typeof(ToastView)
    };

    /// <summary>
    /// BuildScene clears and refills this, so calling Start again replaces every screen entry.
    /// </summary>
    private static Dictionary<string, GameObject> _screens = new Dictionary<string, GameObject>();

    public static void Main()
    {
        // Hooked before Start so the handler is in place for the whole run; it prints a line and
        // ends the process with exit code 0.
        Application.quitting += OnQuit;
        Start();
        PrintState();
        string line;
        // Reading ends at end of input, when ReadLine returns null, as well as on 'quit'. Blank
        // lines neither run a command nor reprint the state.
        while ((line = Console.ReadLine()) != null)
        {
            if (line.Trim() == "quit")
            {
                break;
            }
            if (line.Trim().Length == 0)
            {
                continue;
            }
            Run(line);
            // The state is printed after every command, including ones that only printed an error.
            PrintState();
        }
        Application.Quit();
    }

    private static void OnQuit()
    {
        Console.WriteLine("the game quits");
        Environment.Exit(0);
    }

    /// <summary>
    /// Builds the scene and runs its first frames.
    /// </summary>
    public static void Start()
    {
        BuildScene();
        RunFrames(0.5f);
    }

    /// <summary>
    /// Runs one command line; wrong input prints an error and changes nothing.
    /// </summary>
    public static void Run(string line)
    {
        // Runs of spaces and tabs both separate words, so 'click   MainMenu/ShopBtn' gives exactly
        // two words.
        var words = line.Trim().Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        try
        {
            // An exception from any command becomes one error line instead of ending the input
            // loop. An empty word array also lands here, because words[0] throws.
            RunCommand(words);
        }
        catch (Exception e)
        {
            Console.WriteLine("error: " + e.Message);
        }
    }

    public static GameObject Screen(string name)
    {
        // Throws KeyNotFoundException for a name that is not one of the ScreenTypes type names.
        return _screens[name];
    }

    private static void BuildScene()
    {
        _screens.Clear();
        for (int i = 0; i < ScreenTypes.Length; i++)
        {
            var type = ScreenTypes[i];
            // Each screen is built from its type and named after it. SetSceneValues is handed over
            // as the setup callback, and the type's Name becomes its key.
            var go = Engine.Build(type, type.Name, null, SetSceneValues);
            _screens[type.Name] = go;
        }
        // The main menu needs a direct child named RewardAdBtn; otherwise Find returns null and
        // BuildScene throws. RewardBtnView is added only after all screens exist.
        var rewardBtn = _screens["MainMenu"].transform.Find("RewardAdBtn").gameObject;
        Engine.AddWired(rewardBtn, typeof(RewardBtnView));
    }

    /// <summary>
    /// The few serialized values that the scene sets: panels that start hidden, the result screens'
    /// timings and the coins that fly home.
    /// </summary>
    private static void SetSceneValues(GameObject go)
    {
        // Each block runs only when go carries that component, so one callback serves every screen
        // type.
        var menu = go.GetComponent<MainMenu>();
        if (menu != null)
        {
            menu.FaceBookInfoBtn.SetActive(false);
            menu.MvAdBtn.SetActive(false);
        }
        var settings = go.GetComponent<SettingMenu>();
        if (settings != null)
        {
            settings.LangSelectPanel.SetActive(false);
        }
        var limitResult = go.GetComponent<LimitTimeGameResultView>();
        if (limitResult != null)
        {
            limitResult.LoadTime = 1;
            limitResult.ProgressTime = 0.5f;
        }
        var result = go.GetComponent<ResultView>();
        if (result != null)
        {
            result.LoadTime = 1;
            result.ProgressTime = 0.5f;
            result.FlyTarget = new Vector3(-300, 800, 0);
            // Adds three coin children under TweenGoldObj at local positions (-60,0), (0,20) and
            // (60,40); for example, i=1 gives -60+60 = 0 and 20*1 = 20.
            for (int i = 0; i < 3; i++)
            {
                var coin = new GameObject("Coin" + i);
                coin.transform.SetParent(result.TweenGoldObj.transform);
                coin.transform.localPosition = new Vector3(-60 + 60 * i, 20 * i, 0);
            }
        }
    }

    public static void RunFrames(float seconds)
    {
        // Rounds to whole frames: 0.1 s gives 5 ticks, 'wait 2' gives 100, and anything under half
        // a frame (below 0.01 s) gives none.
        var frames = (int)Math.Round(seconds / FrameTime);
        for (int i = 0; i < frames; i++)
        {
            Engine.Tick(FrameTime);
        }
    }

    private static void RunCommand(string[] words)
    {
        switch (words[0])
        {
            case "click":
                Click(words);
                break;
            case "key":
                // Escape is the only supported key. Any other form prints an error and returns,
                // which, like every early return here, skips the settling frames at the end.
                if (words.Length != 2 || words[1] != "escape")
                {
                    Console.WriteLine("error: the key command knows only 'key escape'");
                    return;
                }
                Engine.PressKey(KeyCode.Escape);
                break;
            case "wait":
                float seconds;
                // Needs exactly one non-negative number, read with '.' as the decimal point
                // whatever the machine's locale.
                if (words.Length != 2 || !float.TryParse(words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds) || seconds < 0)
                {
                    Console.WriteLine("error: wait takes a number of seconds");
                    return;
                }
                RunFrames(seconds);
                // Returns so the 0.1 s settling frames are not added on top of the requested wait.
                return;
            case "event":
                QueueEvent(words);
                break;
            default:
                Console.WriteLine("error: unknown command '" + words[0] + "' (click, key, wait, event, quit)");
                return;
        }
        // After click, key or event, 0.1 s (5 frames) passes before the state is printed. Click
        // reports its own errors without returning a status, so these frames run even after a
        // failed click.
        RunFrames(0.1f);
    }

    private static void Click(string[] words)
    {
        if (words.Length != 2)
        {
            Console.WriteLine("error: click takes one path, e.g. MainMenu/ShopBtn");
            return;
        }
        // Splits at the first '/' only: 'ResultView/List/0' gives the screen 'ResultView' and the
        // rest 'List/0'. With no '/', the target is the screen's root.
        var parts = words[1].Split(new[] { '/' }, 2);
        GameObject screen;
        if (!_screens.TryGetValue(parts[0], out screen))
        {
            Console.WriteLine("error: no screen '" + parts[0] + "'");
            return;
        }
        var target = parts.Length > 1 ? FindPath(screen.transform, parts[1]) : screen.transform;
        if (target == null)
        {
            Console.WriteLine("error: no object '" + words[1] + "'");
            return;
        }
        // The checks run in order: known screen, existing object, screen showing, then the click
        // itself. The first check that fails decides which error is printed.
        if (!IsShowing(screen))
        {
            Console.WriteLine("error: " + parts[0] + " is not showing");
            return;
        }
        // A false result covers both cases in the message, a hidden target and one that takes no
        // click.
        if (!Engine.Click(target.gameObject))
        {
            Console.WriteLine("error: " + words[1] + " is hidden or not clickable");
        }
    }

    /// <summary>
    /// Finds a child by its names; a number stands for the child at that index, for clones that
    /// share a name.
    /// </summary>
    public static Transform FindPath(Transform root, string path)
    {
        // Each segment moves one level down. A segment that parses as an integer always selects by
        // index, even if a child's name is digits. For example, 'List/2/Name' finds List, then its
        // third child, then that child's Name. A negative or out-of-range index, or an unknown
        // name, ends the walk with null.
        var names = path.Split('/');
        var current = root;
        for (int i = 0; i < names.Length && current != null; i++)
        {
            int index;
            if (int.TryParse(names[i], out index))
            {
                current = index >= 0 && index < current.childCount ? current.GetChild(index) : null;
            }
            else
            {
                current = current.Find(names[i]);
            }
        }
        return current;
    }

    private static void QueueEvent(string[] words)
    {
        GameEvent id;
        // Enum.TryParse also accepts numeric words, so IsDefined keeps only values the enum
        // actually names. A missing event word prints the error with empty quotes.
        if (words.Length < 2 || !Enum.TryParse(words[1], out id) || !Enum.IsDefined(typeof(GameEvent), id))
        {
            Console.WriteLine("error: unknown event '" + (words.Length < 2 ? string.Empty : words[1]) + "'");
            return;
        }
        // Every word after the event name becomes one parameter, typed by ParseArg.
        var args = new object[words.Length - 2];
        for (int i = 0; i < args.Length; i++)
        {
            args[i] = ParseArg(words[i + 2]);
        }
        IEventData data;
        if (args.Length == 0)
        {
            data = new SimpleEventData((uint)id);
        }
        else if (args.Length == 1)
        {
            // A single parameter is wrapped in ParamEvent<T>, with T being its parsed runtime
            // type. So 'event PlayerExit Infinite' yields ParamEvent<GameType>, and a listener
            // expecting ParamEvent<int> matches only a word that parsed as an int.
            var type = typeof(ParamEvent<>).MakeGenericType(args[0].GetType());
            data = (IEventData)Activator.CreateInstance(type, (uint)id, args[0]);
        }
        else
        {
            // Two or more parameters go into a ParamListEvent in word order; for example, 'event
            // PlayerDead 12.5 3' gives float 12.5 at index 0 and int 3 at index 1.
            data = new ParamListEvent((uint)id, args);
        }
        // The event is only queued here; it is dispatched later, when the event manager works
        // through its queue.
        AppMgr.Instance.EventMgr.QueueEvent(data);
    }

    /// <summary>
    /// A number with a point is a float, other numbers int; GameType names and true/false as such;
    /// anything else a string.
    /// </summary>
    private static object ParseArg(string word)
    {
        int intValue;
        float floatValue;
        bool boolValue;
        GameType gameType;
        // The order of tests matters. The point test comes first, so '3.0' stays a float while '3'
        // becomes an int. Numbers are tried before GameType, so a numeric word never becomes an
        // enum value. '1e3' has no point and fails every test, so it stays a string.
        if (word.Contains(".") && float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out floatValue))
        {
            return floatValue;
        }
        if (int.TryParse(word, NumberStyles.Integer, CultureInfo.InvariantCulture, out intValue))
        {
            return intValue;
        }
        // bool.TryParse ignores case, so 'True' and 'false' both parse.
        if (bool.TryParse(word, out boolValue))
        {
            return boolValue;
        }
        if (Enum.TryParse(word, out gameType) && Enum.IsDefined(typeof(GameType), gameType))
        {
            return gameType;
        }
        return word;
    }

    public static bool IsShowing(string name)
    {
        return IsShowing(_screens[name]);
    }

    private static bool IsShowing(GameObject screen)
    {
        var view = screen.GetComponent<BaseUiView>();
        // A screen counts as showing when its BaseUiView's ViewObject is active in the hierarchy.
        // Hiding switches only ViewObject, so the screen object itself stays active.
        return screen && view != null && view.ViewObject.activeInHierarchy;
    }

    private static void PrintState()
    {
        for (int i = 0; i < ScreenTypes.Length; i++)
        {
            var screen = _screens[ScreenTypes[i].Name];
            if (!IsShowing(screen))
            {
                continue;
            }
            Console.WriteLine("[" + ScreenTypes[i].Name + "]");
            var buttons = new List<string>();
            var shown = new List<string>();
            PrintChildren(screen.transform, string.Empty, buttons, shown);
            if (shown.Count > 0)
            {
                // Text, mark and art lines print during the walk. The gathered plain objects and
                // buttons follow afterwards, one space-separated line each.
                Console.WriteLine("  shown: " + string.Join(" ", shown.ToArray()));
            }
            if (buttons.Count > 0)
            {
                Console.WriteLine("  buttons: " + string.Join(" ", buttons.ToArray()));
            }
        }
        Console.WriteLine(string.Format("coins: {0}   music: {1}", GameData.Coins, AppMgr.Instance.SoundMgr.IsBgmPlaying ? "on" : "off"));
        // The prompt is written with WriteLine, so input starts on the line after it.
        Console.WriteLine("> ");
    }

    /// <summary>
    /// Prints the enabled texts, the chosen marks and the art shown under parent, and gathers the
    /// buttons and the plain objects (panels, tips, marks) that are active.
    /// </summary>
    private static void PrintChildren(Transform parent, string path, List<string> buttons, List<string> shown)
    {
        for (int i = 0; i < parent.childCount; i++)
        {
            var child = parent.GetChild(i);
            // Inactive children, and any child named ViewObject, are skipped along with everything
            // below them.
            if (!child.gameObject.activeInHierarchy || child.name == "ViewObject")
            {
                continue;
            }
            // A name shared with a sibling is replaced by the child's index among all siblings,
            // active or not, which matches FindPath's number rule. For example, three children
            // named Item under List print as List/0, List/1 and List/2.
            var childPath = path + (SharesName(parent, child) ? i.ToString() : child.name);
            var text = child.GetComponent<Text>();
            if (text != null && text.enabled && !string.IsNullOrEmpty(text.text))
            {
                Console.WriteLine("  " + childPath + ": " + text.text);
            }
            var image = child.GetComponent<Image>();
            // An image named with the Selected suffix prints 'is on' while enabled; this is how
            // selection marks show.
            if (image != null && image.enabled && child.name.EndsWith("Selected"))
            {
                Console.WriteLine("  " + childPath + " is on");
            }
            // Prints the sprite name of any image whose overrideSprite is set and named, whether
            // or not the image is enabled.
            if (image != null && image.overrideSprite != null && image.overrideSprite.name.Length > 0)
            {
                Console.WriteLine("  " + childPath + " shows " + image.overrideSprite.name);
            }
            // A name ending in Btn, or a click handler, makes a button. Otherwise only objects
            // with no MonoBehaviour at all go into shown, so objects carrying Text or Image, which
            // are MonoBehaviours, are never listed there.
            if (child.name.EndsWith("Btn") || child.GetComponent<IPointerClickHandler>() != null)
            {
                buttons.Add(childPath);
            }
            else if (child.GetComponent<MonoBehaviour>() == null)
            {
                shown.Add(childPath);
            }
            // Recurses with the path built so far, so nested paths read like Panel/List/0.
            PrintChildren(child, childPath + "/", buttons, shown);
        }
    }

    private static bool SharesName(Transform parent, Transform child)
    {
        // Compares the child against every sibling, so each call takes time linear in the sibling
        // count.
        for (int i = 0; i < parent.childCount; i++)
        {
            if (parent.GetChild(i) != child && parent.GetChild(i).name == child.name)
            {
                return true;
            }
        }
        return false;
    }
}
