// The example host: plays Unity's part for the game's scripts. It registers the scenes, loads
// "Lobby", then reads commands from standard input, one a line, echoes each and prints what it
// showed, until the input ends or the game quits. See README.md for the commands.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;

/// <summary>
/// Stands in for the engine loop during a session. The constructor resets the shared engine state,
/// and Run turns one text command into frames and script calls, returning the text printed
/// meanwhile.
/// </summary>
public class Host
{
    /// <summary>
    /// One step at 60 frames per second, about 0.0167 s. Every command that advances time uses it,
    /// and wait turns seconds into a count of these steps.
    /// </summary>
    const float Frame = 1f / 60f;

    public Host(SystemLanguage language = SystemLanguage.English, int? seed = null)
    {
        // Scene builders are registered before the engine reset. A seed makes UnityEngine.Random
        // repeat across runs; without one, the random state is not touched.
        Scenes.Register();
        Engine.Reset();
        Application.systemLanguage = language;
        if (seed.HasValue) UnityEngine.Random.InitState(seed.Value);
    }

    public static int Main(string[] args)
    {
        SystemLanguage language = SystemLanguage.English;
        int? seed = null;
        // Arguments come in flag and value pairs, and the loop needs i + 1 inside the array. So
        // {"--seed", "7"} sets the seed to 7, while a lone trailing flag is passed over.
        for (int i = 0; i + 1 < args.Length; i += 2)
        {
            // Matching ignores case, so "korean" selects SystemLanguage.Korean.
            if (args[i] == "--language") language = (SystemLanguage)Enum.Parse(typeof(SystemLanguage), args[i + 1], true);
            else if (args[i] == "--seed") seed = int.Parse(args[i + 1], CultureInfo.InvariantCulture);
            else { Console.Error.WriteLine("usage: example [--language Korean|Japanese|English] [--seed N]"); return 2; }
        }
        Host host = new Host(language, seed);
        // The first scene loads through Run like any typed command, so its output prints the same
        // way but without an echo.
        Console.Write(host.Run("load Lobby"));
        string line;
        // QuitRequested is checked before each read, so a command that quits the game ends the
        // session without waiting for more input.
        while (!Engine.QuitRequested && (line = Console.ReadLine()) != null)
        {
            // Blank lines are neither echoed nor run, so they advance no frames.
            if (line.Trim().Length == 0) continue;
            Console.WriteLine("> " + line);
            Console.Write(host.Run(line));
        }
        return 0;
    }

    /// <summary>Runs one command and returns what it printed.</summary>
    public string Run(string command)
    {
        // Output goes into a buffer for the command's duration and is restored in finally. This
        // way, a failing command still returns whatever the scripts printed before the failure.
        TextWriter console = Console.Out;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        // Splitting drops empty entries, so repeated spaces are harmless.
        try { Execute(command.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries)); }
        catch (Exception e) when (!(e is HostException)) { output.WriteLine("Exception: " + e.GetType().Name + ": " + e.Message + " " + FirstFrame(e)); }
        catch (HostException e) { output.WriteLine(e.Message); }
        finally { Console.SetOut(console); }
        return output.ToString();
    }

    static string FirstFrame(Exception e)
    {
        string trace = e.StackTrace ?? "";
        // Takes the first stack line outside UnityEngine and System, normally the game script that
        // threw. A missing trace, or one where every line is filtered out, gives an empty string.
        string first = trace.Split('\n').FirstOrDefault(l => !l.Contains("UnityEngine.") && !l.Contains("System.")) ?? "";
        return first.Trim();
    }

    /// <summary>
    /// Marks errors in the command text itself; Run prints only its message, while any other
    /// exception also shows its type and first frame.
    /// </summary>
    class HostException : Exception { public HostException(string message) : base(message) { } }

    void Execute(string[] words)
    {
        // A command with no words gives the verb "", which falls to default and is reported as
        // unknown.
        string verb = words.Length > 0 ? words[0] : "";
        switch (verb)
        {
            case "load":
                Need(words, 2);
                Application.LoadLevel(words[1]);
                Engine.Step(Frame);
                break;
            case "tap":
                // A tap hits the play-area collider and runs the press and release frames without
                // an action, so only scripts that read input react to it.
                UICamera.lastHit = new RaycastHit { collider = Scenes.PlayArea };
                Touch(null);
                break;
            case "click":
                Need(words, 3);
                // Words after the method name are joined back with single spaces into one
                // argument: "click Obj M a b" passes "a b". With exactly three words the argument
                // is null.
                Touch(() => Click(words[1], words[2], words.Length > 3 ? string.Join(" ", words.Skip(3)) : null));
                break;
            case "key":
                Need(words, 2);
                Input.Press(words[1]);
                Engine.Step(Frame);
                break;
            case "pick":
                Need(words, 3);
                UIPopupList popup = Find(words[1]).GetComponent<UIPopupList>();
                if (popup == null) throw new HostException(words[1] + " holds no popup list");
                // The value is set before the handlers run, so each onChange handler, called in
                // list order, reads the new selection.
                popup.value = string.Join(" ", words.Skip(2));
                foreach (Action change in popup.onChange) change();
                Engine.Step(Frame);
                break;
            case "drag":
                Need(words, 5);
                Find(words[1]).transform.position = new Vector3(Number(words[2]), Number(words[3]), Number(words[4]));
                Engine.Step(Frame);
                break;
            case "wait":
                Need(words, 2);
                // Seconds are rounded to whole frames: wait 1 steps 60 times, wait 0.01 gives
                // round(0.6) = 1, and wait 0.005 gives 0 steps.
                int frames = (int)Math.Round(Number(words[1]) / Frame);
                for (int i = 0; i < frames && !Engine.QuitRequested; i++) Engine.Step(Frame);
                break;
            case "show":
                // With a name, show prints that object's subtree; otherwise it prints each active
                // root in the order Engine.Roots returns them.
                if (words.Length > 1) Show(Find(words[1]), 0);
                else foreach (GameObject root in Engine.Roots()) if (root.activeSelf) Show(root, 0);
                break;
            case "prefs":
                foreach (KeyValuePair<string, object> p in PlayerPrefs.All()) Console.WriteLine(p.Key + " = " + p.Value);
                break;
            default:
                throw new HostException("unknown command '" + verb + "': load, tap, click, key, pick, drag, wait, show, prefs");
        }
    }

    static void Need(string[] words, int count)
    {
        // The count includes the verb, so Need(words, 3) asks for two arguments; this is why the
        // message subtracts one.
        if (words.Length < count) throw new HostException("'" + words[0] + "' needs " + (count - 1) + " argument(s)");
    }

    /// <summary>
    /// Invariant culture fixes "." as the decimal point. Text that is not a number throws, and Run
    /// prints that as an exception.
    /// </summary>
    static float Number(string word) { return float.Parse(word, CultureInfo.InvariantCulture); }

    static GameObject Find(string name)
    {
        GameObject go = GameObject.Find(name);
        if (go == null) throw new HostException("no active object '" + name + "'");
        return go;
    }

    /// <summary>A press frame, the action (as a button's onClick would run), and a release frame.</summary>
    static void Touch(Action onClick)
    {
        // A click first points lastHit at the UI-layer collider so that hit checks see a button. A
        // tap keeps the play-area hit its caller set.
        if (onClick != null) UICamera.lastHit = new RaycastHit { collider = Scenes.UIButton };
        Input.SetTouch(true, false);
        Engine.Step(Frame);
        // The action runs between the press frame and the release frame, so scripts see the touch
        // begin before the button's effect and end after it.
        if (onClick != null) onClick();
        Input.SetTouch(false, true);
        Engine.Step(Frame);
    }

    static void Click(string objectName, string method, string arg)
    {
        // Scripts are tried in component order. The first with a public instance method of that
        // name is called, and no later script is.
        foreach (MonoBehaviour script in Find(objectName).GetComponents<MonoBehaviour>())
        {
            MethodInfo m = script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public);
            if (m == null) continue;
            ParameterInfo[] ps = m.GetParameters();
            // Only a first parameter is supplied, converted from the text: "3" becomes 3 for an
            // int parameter. A method with no parameters gets null arguments.
            object[] args = ps.Length == 0 ? null : new object[] { Convert.ChangeType(arg, ps[0].ParameterType, CultureInfo.InvariantCulture) };
            try { m.Invoke(script, args); }
            catch (TargetInvocationException e) { throw e.InnerException; }
            return;
        }
        throw new HostException(objectName + " has no script with a public method " + method);
    }

    static void Show(GameObject go, int depth)
    {
        // An inactive object is skipped together with its whole subtree.
        if (!go.activeSelf) return;
        // Each level of depth indents two spaces.
        StringBuilder line = new StringBuilder(new string(' ', depth * 2)).Append(go.name);
        UILabel label = go.GetComponent<UILabel>();
        if (label != null) line.Append(" \"").Append(label.text).Append('"');
        UISlider slider = go.GetComponent<UISlider>();
        // A slider is printed only when its value is nonzero, with two decimals, so 0.5 prints as
        // [0.50].
        if (slider != null && slider.value != 0) line.Append(" [").Append(slider.value.ToString("0.00", CultureInfo.InvariantCulture)).Append(']');
        // A tween is listed once it has moved or while it is enabled; > marks the forward
        // direction and < the reverse.
        foreach (UITweener tween in go.GetComponents<UITweener>())
            if (tween.tweenFactor > 0 || tween.enabled) line.Append(' ').Append(tween.GetType().Name).Append(tween.direction == AnimationOrTween.Direction.Forward ? ">" : "<");
        Console.WriteLine(line);
        for (int i = 0; i < go.transform.childCount; i++) Show(go.transform.GetChild(i).gameObject, depth + 1);
    }
}
