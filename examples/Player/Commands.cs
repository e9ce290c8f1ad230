// The host's commands: dump, click, press, down, up, drag, type, wait, quit (see Program.cs).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Text;
using TMPro;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

internal static class Commands
{
    /// <summary>
    /// Fixed step of the frame loop; RunFrame schedules each tick this far after the previous one.
    /// </summary>
    private const double FrameSeconds = 1.0 / 60.0;
    /// <summary>
    /// Time base shared by RunFrame and RunFor, started on first use of the class; _nextFrame
    /// holds, in its seconds, when the next tick is due.
    /// </summary>
    private static readonly Stopwatch Clock = Stopwatch.StartNew();
    private static double _nextFrame;
    /// <summary>
    /// GameObject pressed by the down command and kept for up; up clears it, and another down
    /// replaces it.
    /// </summary>
    private static GameObject _held;

    /// <summary>Runs one frame, then sleeps until the next 1/60 s tick.</summary>
    public static void RunFrame()
    {
        // An exception thrown inside a frame is printed and swallowed, so the host keeps ticking.
        try
        {
            Engine.Frame();
        }
        catch (Exception e)
        {
            Console.WriteLine("frame error: " + e);
        }
        // Max stops the schedule from falling behind: after a slow frame the next tick is due now,
        // not in a burst of catch-up frames. Example: due at 1.000, frame ends at 1.050,
        // max(1.0167, 1.050) = 1.050, so no sleep follows.
        _nextFrame = Math.Max(_nextFrame + FrameSeconds, Clock.Elapsed.TotalSeconds);
        double wait = _nextFrame - Clock.Elapsed.TotalSeconds;
        // The clock is read again here, so wait can come out zero or negative, and then the next
        // frame runs at once.
        if (wait > 0)
            System.Threading.Thread.Sleep(TimeSpan.FromSeconds(wait));
    }

    public static void Quit()
    {
        Console.WriteLine("quit");
        Engine.Quit();
        // Output is flushed before Environment.Exit ends the process with code 0, so the last
        // printed lines reach the reader.
        Console.Out.Flush();
        Environment.Exit(0);
    }

    /// <summary>Executes one command line; false for quit.</summary>
    public static bool Execute(string line)
    {
        // A blank or all-whitespace line splits to nothing and is ignored without an echo.
        List<string> args = Split(line);
        if (args.Count == 0)
            return true;
        Console.WriteLine("> " + line.Trim());
        try
        {
            // Command words are matched case-sensitively.
            switch (args[0])
            {
                case "quit":
                    // Execute only reports quit; the caller does the quitting.
                    return false;
                case "dump":
                    Dump(args.Count > 1 ? args[1] : null);
                    break;
                case "wait":
                    // Prints the requested seconds, not the measured time, and runs at least one
                    // frame even for 0.
                    Console.WriteLine("waited " + RunFor(Seconds(args, 1)).ToString(CultureInfo.InvariantCulture) + " s");
                    break;
                case "click":
                    Click(Target(args, 1));
                    break;
                case "press":
                    Press(Target(args, 1), Seconds(args, 2));
                    break;
                case "down":
                    Down(Target(args, 1));
                    break;
                case "up":
                    Up();
                    break;
                case "drag":
                    Drag(Target(args, 1), Target(args, 2));
                    break;
                case "type":
                    // Words after the path are joined with single spaces, so runs of spaces
                    // survive only inside quotes; with no text the empty string is typed.
                    Type(Target(args, 1), args.Count > 2 ? string.Join(" ", args.GetRange(2, args.Count - 2)) : string.Empty);
                    break;
                default:
                    Console.WriteLine("error: unknown command " + args[0] + " (dump, click, press, down, up, drag, type, wait, quit)");
                    break;
            }
        }
        catch (ArgumentException e)
        {
            // ArgumentException carries the user errors raised by Target, Seconds and Up, so only
            // its message is printed; any other exception is printed in full.
            Console.WriteLine("error: " + e.Message);
        }
        catch (Exception e)
        {
            Console.WriteLine("error: " + e);
        }
        return true;
    }

    private static void Click(GameObject go)
    {
        GameObject clicked = EventSystem.Click(go);
        Console.WriteLine(clicked != null ? "clicked " + PathOf(clicked) : "no click handler took the tap on " + PathOf(go));
    }

    private static void Press(GameObject go, float seconds)
    {
        // Down and up go to the same object with frames run in between, so handlers that depend on
        // time see the hold.
        GameObject pressed = EventSystem.PointerDown(go);
        Console.WriteLine(pressed != null ? "down on " + PathOf(pressed) : "no down handler on " + PathOf(go));
        RunFor(seconds);
        GameObject clicked = EventSystem.PointerUp(go);
        Console.WriteLine("up after " + seconds.ToString(CultureInfo.InvariantCulture) + " s" + (clicked != null ? ", clicked " + PathOf(clicked) : ""));
    }

    private static void Down(GameObject go)
    {
        // _held is set even when no handler takes the down, so a later up still goes to this
        // object.
        GameObject pressed = EventSystem.PointerDown(_held = go);
        Console.WriteLine(pressed != null ? "down on " + PathOf(pressed) + ", held" : "no down handler on " + PathOf(go));
    }

    private static void Up()
    {
        if (_held == null)
            throw new ArgumentException("nothing is held");
        GameObject clicked = EventSystem.PointerUp(_held);
        Console.WriteLine("up on " + PathOf(_held) + (clicked != null ? ", clicked " + PathOf(clicked) : ""));
        _held = null;
    }

    private static void Drag(GameObject from, GameObject to)
    {
        GameObject dragged = EventSystem.Drag(from, to);
        Console.WriteLine(dragged != null ? "dragged " + PathOf(dragged) + " onto " + PathOf(to) : "no drag handler on " + PathOf(from));
    }

    private static void Type(GameObject go, string text)
    {
        bool typed = EventSystem.Type(go, text);
        Console.WriteLine(typed ? "typed \"" + text + "\" into " + PathOf(go) : "no interactable InputField at " + PathOf(go));
    }

    /// <summary>
    /// The do-while runs at least one frame even for 0 seconds; the end is measured on Clock, so
    /// the loop can overshoot by up to one frame and its sleep.
    /// </summary>
    private static float RunFor(float seconds)
    {
        double end = Clock.Elapsed.TotalSeconds + seconds;
        do
        {
            RunFrame();
        }
        while (Clock.Elapsed.TotalSeconds < end);
        return seconds;
    }

    private static void Dump(string path)
    {
        if (path == null)
        {
            // With no path, every active root is dumped; null roots are skipped.
            foreach (GameObject root in Engine.RootGameObjects)
                if (root != null && root.activeSelf)
                    Dump(root.transform, 0);
            return;
        }
        // The single path goes through Target, so it must exist and be active in the hierarchy.
        Dump(Target(new List<string> { path }, 0).transform, 0);
    }

    private static void Dump(Transform t, int depth)
    {
        // Two spaces of indent per level, then the name as a PATH would spell it.
        StringBuilder line = new StringBuilder(new string(' ', depth * 2)).Append(NameOf(t));
        List<string> tags = new List<string>();
        foreach (Component c in t.gameObject.GetComponents<Component>())
        {
            // Null entries returned by GetComponents are skipped.
            if (c == null)
                continue;
            // Type names are listed only for components whose type lives outside GameObject's
            // assembly.
            if (c.GetType().Assembly != typeof(GameObject).Assembly)
                tags.Add(c.GetType().Name);
            // Only the first matching type in this chain adds its state tag.
            if (c is Text)
                tags.Add("text=" + Quote(((Text)c).text));
            else if (c is TMP_Text)
                tags.Add("text=" + Quote(((TMP_Text)c).text));
            else if (c is InputField)
                tags.Add("InputField text=" + Quote(((InputField)c).text));
            else if (c is Toggle)
                tags.Add("Toggle isOn=" + (((Toggle)c).isOn ? "true" : "false"));
            else if (c is Slider)
                tags.Add("Slider value=" + ((Slider)c).value.ToString("0.###", CultureInfo.InvariantCulture));
            else if (c is Button)
                tags.Add("Button");
            Selectable s = c as Selectable;
            if (s != null && !s.interactable)
                tags.Add("interactable=false");
        }
        // Tagged clickable only when the click-handler lookup answers with this very object.
        if (EventSystem.GetEventHandler<IPointerClickHandler>(t.gameObject) == t.gameObject)
            tags.Add("clickable");
        if (tags.Count > 0)
            line.Append(" [").Append(string.Join(", ", tags)).Append(']');
        Console.WriteLine(line.ToString());
        // Inactive children are left out together with their whole subtree.
        for (int i = 0; i < t.childCount; i++)
        {
            Transform child = t.GetChild(i);
            if (child.gameObject.activeSelf)
                Dump(child, depth + 1);
        }
    }

    /// <summary>
    /// Checks run in order: argument present, object found, object active in hierarchy; each
    /// failure is an ArgumentException that Execute prints.
    /// </summary>
    private static GameObject Target(List<string> args, int index)
    {
        if (args.Count <= index)
            throw new ArgumentException("missing PATH");
        GameObject go = Engine.Find(args[index]);
        if (go == null)
            throw new ArgumentException("no GameObject at " + args[index]);
        if (!go.activeInHierarchy)
            throw new ArgumentException(args[index] + " is not active");
        return go;
    }

    private static float Seconds(List<string> args, int index)
    {
        float seconds;
        // Invariant culture makes 0.5 parse the same under any locale; NumberStyles.Float also
        // accepts forms like 1e-1; negatives and non-numbers are rejected.
        if (args.Count <= index || !float.TryParse(args[index], NumberStyles.Float, CultureInfo.InvariantCulture, out seconds) || seconds < 0)
            throw new ArgumentException("SECONDS expected");
        return seconds;
    }

    private static string PathOf(GameObject go)
    {
        string path = NameOf(go.transform);
        // Walks up to the root, prefixing each ancestor's name, so the result can be given back as
        // a PATH.
        for (Transform t = go.transform.parent; t != null; t = t.parent)
            path = NameOf(t) + "/" + path;
        return path;
    }

    /// <summary>The name, with "[n]" for the n-th of same-named siblings after the first, as a PATH takes it.</summary>
    private static string NameOf(Transform t)
    {
        // Counts earlier siblings with the same name. Example: children A, B, A, A under one
        // parent give A, B, A[2], A[3]. An object without a parent is never numbered.
        int n = 1;
        for (int i = 0; t.parent != null && t.parent.GetChild(i) != t; i++)
            if (t.parent.GetChild(i).gameObject.name == t.gameObject.name)
                n++;
        return n > 1 ? t.gameObject.name + "[" + n + "]" : t.gameObject.name;
    }

    private static string Quote(string text)
    {
        // Backslashes are escaped first so the later escapes are not doubled; carriage returns are
        // dropped, and null prints as empty quotes.
        return "\"" + (text ?? string.Empty).Replace("\\", "\\\\").Replace("\n", "\\n").Replace("\r", "").Replace("\"", "\\\"") + "\"";
    }

    /// <summary>Splits on spaces; "double quotes" keep spaces inside one argument.</summary>
    private static List<string> Split(string line)
    {
        // Example: type Panel/Input "hello  world" gives three arguments, the last keeping both
        // spaces. A quote starts an argument even with nothing inside, so "" yields an empty one;
        // quotes inside a word are removed, and an unclosed quote runs to the end of the line.
        List<string> args = new List<string>();
        StringBuilder current = null;
        bool quoted = false;
        foreach (char ch in line ?? string.Empty)
        {
            if (ch == '"')
            {
                quoted = !quoted;
                current = current ?? new StringBuilder();
            }
            else if (char.IsWhiteSpace(ch) && !quoted)
            {
                if (current != null)
                    args.Add(current.ToString());
                current = null;
            }
            else
            {
                (current = current ?? new StringBuilder()).Append(ch);
            }
        }
        if (current != null)
            args.Add(current.ToString());
        return args;
    }
}
