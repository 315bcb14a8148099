/*
 * Turns one text command at a time into pointer, key, time and reflective method calls on the
 * running scene, and answers with text. Run splits the line into words (double quotes group
 * words), picks the action from the first word, and most actions end with Engine.Step so their
 * effects are in place before it returns. Find and PathOf share one path syntax, names joined by
 * '/' with an optional [i] suffix, and Show and ShowObject print objects in that syntax. Start
 * must run before any Run call, since it registers the scenes and loads scene 0.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// The host's part: starts the player on scene 0 and carries out one typed command at a time
/// (pointer, keys, time, UI buttons and a text view of the screen).
/// </summary>
public static class Host
{
    /// <summary>Clears the world and starts on scene 0; dataFolder (when given) holds Resources/,
    /// StreamingAssets/ and the PlayerPrefs file.</summary>
    public static void Start(string dataFolder = null)
    {
        // With a data folder, the Resources and StreamingAssets files beside the program are
        // copied into it, and dataPath and the PlayerPrefs file are pointed there before any scene
        // loads, so everything a run reads or writes lives in that folder.
        if (dataFolder != null)
        {
            Copy(Path.Combine(AppContext.BaseDirectory, "Resources"), Path.Combine(dataFolder, "Resources"));
            Copy(Path.Combine(AppContext.BaseDirectory, "StreamingAssets"), Path.Combine(dataFolder, "StreamingAssets"));
            Application.dataPath = dataFolder;
            PlayerPrefs.FilePath = Path.Combine(dataFolder, "playerprefs.json");
        }
        // The order is reset, register scenes and prefabs, load scene 0, then one Step, so scene 0
        // has had a frame before the first command arrives.
        Engine.Reset();
        Scenes.Register();
        Engine.LoadScene(0);
        Engine.Step();
    }

    /// <summary>
    /// Copies only the top-level files of the source folder and overwrites files of the same name;
    /// subfolders are not copied.
    /// </summary>
    static void Copy(string from, string to)
    {
        Directory.CreateDirectory(to);
        foreach (var f in Directory.GetFiles(from)) File.Copy(f, Path.Combine(to, Path.GetFileName(f)), true);
    }

    /// <summary>
    /// Returns "" when a command succeeds with nothing to show, its text output otherwise, or a
    /// line beginning "error: "; a blank line does nothing.
    /// </summary>
    public static string Run(string line)
    {
        var words = Split(line);
        if (words.Count == 0) return "";
        // Known failure kinds become "error: " text instead of escaping; a
        // TargetInvocationException, which Call's reflective invoke raises, is unwrapped so the
        // message is the called method's own. Other exception types still propagate.
        try
        {
            switch (words[0])
            {
                // A missing number gives ArgumentOutOfRangeException from the word list, and a
                // non-number gives FormatException; both are caught below and reported as errors.
                case "load": Engine.LoadScene(int.Parse(words[1])); Engine.Step(); return "";
                case "click":
                    {
                        string refused = PressOn(Find(words[1]));
                        // The release only happens after a successful press; a refused press
                        // leaves the pointer as it was and returns the reason.
                        if (refused == "") { Engine.Pointer.Release(); Engine.Step(); }
                        return refused;
                    }
                case "press":
                    // Numeric form: at least two more words and a first word that parses as a
                    // float, as in "press 100 200"; the pointer goes down at that screen point
                    // with no target object. Otherwise the word is a path and the press goes
                    // through PressOn's checks. Neither form releases, so later move or release
                    // commands continue the gesture.
                    if (words.Count > 2 && float.TryParse(words[1], out _)) { Engine.Pointer.Press(Point(words.Skip(1).ToList()), null); Engine.Step(); return ""; }
                    return PressOn(Find(words[1]));
                case "move": Glide(Point(words.Skip(1).ToList())); return "";
                case "release": Engine.Pointer.Release(); Engine.Step(); return "";
                case "drag":
                    {
                        // The target is looked up before the press, so a bad target path throws
                        // before the pointer goes down and no press is left hanging.
                        var to = Find(words[2]);
                        string refused = PressOn(Find(words[1]));
                        if (refused != "") return refused;
                        Glide(ScreenOf(to));
                        Engine.Pointer.Release(); Engine.Step();
                        return "";
                    }
                case "call": return Call(words[1], words.Skip(2).ToList());
                case "key":
                    // The key name is parsed case-insensitively. The run length is never shorter
                    // than Engine.FrameTime, so "key Space" with no duration or a very short one
                    // still gets one frame of the key held.
                    Input.HoldKey((KeyCode)Enum.Parse(typeof(KeyCode), words[1], true), words.Count > 2 ? float.Parse(words[2]) : 0);
                    Engine.Run(words.Count > 2 ? Math.Max(float.Parse(words[2]), Engine.FrameTime) : Engine.FrameTime);
                    return "";
                case "pinch": Engine.Pointer.Pinch(float.Parse(words[1])); Engine.Step(); Engine.Step(); return "";
                case "wait": Engine.Run(float.Parse(words[1])); return "";
                case "show": return words.Count > 1 ? ShowObject(Find(words[1])) : Show();
                default: return "error: unknown command " + words[0];
            }
        }
        catch (HostError e) { return "error: " + e.Message; }
        catch (TargetInvocationException e) { return "error: " + e.InnerException.Message; }
        catch (Exception e) when (e is FormatException || e is ArgumentException || e is InvalidCastException || e is IndexOutOfRangeException || e is ArgumentOutOfRangeException)
        {
            return "error: " + e.Message;
        }
    }

    class HostError : Exception { public HostError(string m) : base(m) { } }

    /// <summary>
    /// Splits on spaces outside double quotes and drops the quotes themselves: `call A.B "x y"`
    /// gives call, A.B and x y. Runs of spaces make no empty words, but an empty pair of quotes
    /// yields an empty word, and an unclosed quote keeps the rest of the line in one word.
    /// </summary>
    static List<string> Split(string line)
    {
        var words = new List<string>();
        var word = new StringBuilder();
        bool quoted = false, any = false;
        foreach (char c in line.Trim())
        {
            if (c == '"') { quoted = !quoted; any = true; }
            else if (c == ' ' && !quoted) { if (any) words.Add(word.ToString()); word.Clear(); any = false; }
            else { word.Append(c); any = true; }
        }
        if (any) words.Add(word.ToString());
        return words;
    }

    /// <summary>An object by its names from the root, with [i] for the i-th of same-named siblings.</summary>
    public static GameObject Find(string path)
    {
        // Each part of the path is matched among the children of the previous match, starting from
        // the scene roots.
        IEnumerable<GameObject> level = Engine.Roots();
        GameObject found = null;
        foreach (var part in path.Split('/'))
        {
            string name = part; int index = 0;
            int open = part.LastIndexOf('[');
            // "Patch[2]" becomes name Patch and index 2, the third sibling of that name. The
            // bracket must follow at least one character, so "[2]" alone is taken as a literal
            // name; a non-numeric index throws FormatException, which Run reports.
            if (open > 0 && part.EndsWith("]")) { name = part.Substring(0, open); index = int.Parse(part.Substring(open + 1, part.Length - open - 2)); }
            found = level.Where(g => g.name == name).Skip(index).FirstOrDefault();
            // The message names the whole path, not only the part that failed.
            if (found == null) throw new HostError("no object " + path);
            level = found.transform.Cast<Transform>().Select(t => t.gameObject);
        }
        return found;
    }
    /// <summary>
    /// The inverse of Find: the index counts only same-named siblings and is written only when
    /// above zero. The third of three objects named Patch under root Dat becomes "Dat/Patch[2]";
    /// the first is just "Dat/Patch".
    /// </summary>
    public static string PathOf(GameObject g)
    {
        var parent = g.transform.parent;
        var siblings = parent == null ? Engine.Roots().ToList() : parent.Cast<Transform>().Select(t => t.gameObject).ToList();
        int index = siblings.Where(s => s.name == g.name).ToList().IndexOf(g);
        string me = index > 0 ? g.name + "[" + index + "]" : g.name;
        return parent == null ? me : PathOf(parent.gameObject) + "/" + me;
    }

    static Vector2 ScreenOf(GameObject g)
    {
        var cam = Camera.main;
        // With no main camera the screen centre is used, so presses and glides still have a point
        // to go to.
        if (cam == null) return new Vector2(Screen.width / 2f, Screen.height / 2f);
        return cam.WorldToScreenPoint(g.transform.position);
    }
    static Vector2 Point(List<string> args)
    {
        // Two or more words with a numeric first word are read as x and y; anything else is taken
        // as an object path. A non-numeric y throws FormatException, which Run reports.
        return args.Count >= 2 && float.TryParse(args[0], out var x) ? new Vector2(x, float.Parse(args[1])) : ScreenOf(Find(args[0]));
    }

    /// <summary>Presses the pointer on an object that takes clicks now, for one frame; otherwise says why not.</summary>
    static string PressOn(GameObject g)
    {
        // Checks run in order: active in the hierarchy, then a 3D or 2D collider present, then
        // that collider enabled; when both kinds exist only the 3D one's enabled flag counts.
        // Refusals are returned as text, not thrown.
        if (!g.activeInHierarchy) return "error: " + PathOf(g) + " is not active";
        var widget = g.GetComponent<Collider>();
        var body = g.GetComponent<Collider2D>();
        if (widget == null && body == null) return "error: " + PathOf(g) + " has no collider";
        if (widget != null ? !widget.enabled : !body.enabled) return "error: " + PathOf(g) + " does not take clicks now";
        // The object itself goes with the press as its target, along with its projected screen
        // point.
        Engine.Pointer.Press(ScreenOf(g), g); Engine.Step();
        return "";
    }

    /// <summary>The pointer glides to the point over a quarter of a second.</summary>
    static void Glide(Vector2 to)
    {
        // Starts from the current mouse position and moves in twelve equal steps with one frame
        // each; from (0,0) to (120,0) the pointer passes 10, 20 and so on up to 120.
        Vector2 from = Input.mousePosition;
        for (int i = 1; i <= 12; i++) { Engine.Pointer.Move(from + (to - from) * (i / 12f)); Engine.Step(); }
    }

    /// <summary>A UI button wired to Component.Method: finds the component (active ones first) and calls it.</summary>
    static string Call(string target, List<string> args)
    {
        var parts = target.Split('.');
        // The target must have exactly one dot, component type name then method name.
        if (parts.Length != 2) throw new HostError("call takes Component.Method");
        // OrderByDescending on the active flag puts objects active in the hierarchy first, so a
        // matching component on a shown object wins over one on a hidden object. The type is
        // matched by its simple name.
        var component = Engine.AllObjects().OrderByDescending(g => g.activeInHierarchy)
            .SelectMany(g => g.GetComponents<MonoBehaviour>()).FirstOrDefault(c => c.GetType().Name == parts[0]);
        if (component == null) throw new HostError("no component " + parts[0]);
        // A single argument is split on commas, so "call X.M 1,2" passes two values, while several
        // words are passed as they are. With no arguments a method taking zero parameters is
        // looked for.
        var values = args.Count == 1 ? args[0].Split(',') : args.ToArray();
        // Public and non-public instance methods are searched, and the first with the right name
        // and parameter count is used.
        var method = component.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
            .FirstOrDefault(m => m.Name == parts[1] && m.GetParameters().Length == (args.Count == 0 ? 0 : values.Length));
        if (method == null) throw new HostError("no method " + target + " taking " + (args.Count == 0 ? 0 : values.Length) + " arguments");
        var parameters = method.GetParameters();
        // Each value is trimmed and converted to its parameter's type; a value that cannot convert
        // throws FormatException or InvalidCastException, which Run reports.
        var converted = parameters.Select((p, i) => Convert.ChangeType(values[i].Trim(), p.ParameterType)).ToArray();
        var result = method.Invoke(component, converted);
        // A returned IEnumerator is started as a coroutine on the component, then one frame is
        // stepped; any other non-null result is returned as its text.
        if (result is IEnumerator routine) component.StartCoroutine(routine);
        Engine.Step();
        return result == null || result is IEnumerator ? "" : "" + result;
    }

    /// <summary>The screen as text: every shown label, sprite and image, and the panels that are open.</summary>
    public static string Show()
    {
        var text = new StringBuilder("scene " + Engine.loadedLevel + ", time " + Engine.time.ToString("0.00") + "s\n");
        var shown = Engine.AllObjects().Where(g => g.activeInHierarchy).ToList();
        // Only objects with an enabled 3D Collider are listed as buttons, which matches the
        // widgets Scenes builds; 2D-collider world objects are left out.
        text.Append("buttons: " + string.Join(", ", shown.Where(g => g.GetComponent<Collider>() is Collider c && c.enabled).Select(PathOf)) + "\n");
        // A panel is a shown object whose parent is a root named UI or Menu and which has children
        // of its own, such as UI/HUD.
        var panels = shown.Where(g => g.transform.parent != null && g.transform.parent.parent == null && (g.transform.parent.name == "UI" || g.transform.parent.name == "Menu") && g.transform.childCount > 0);
        text.Append("panels: " + string.Join(", ", panels.Select(PathOf)) + "\n");
        if (UIItemSlot.heldItem != null) text.Append("held item: " + UIItemSlot.heldItem.name + "\n");
        foreach (var g in shown)
        {
            var parts = new List<string>();
            var label = g.GetComponent<UILabel>();
            // Empty label texts are skipped, and an object gets a line only when at least one of
            // the checked parts has something to print.
            if (label != null && label.text != "") parts.Add("\"" + label.text + "\"");
            var uiText = g.GetComponent<UnityEngine.UI.Text>();
            if (uiText != null && uiText.text != "") parts.Add("\"" + uiText.text + "\"");
            var slider = g.GetComponent<UnityEngine.UI.Slider>();
            if (slider != null) parts.Add("value " + slider.value.ToString("0.##"));
            var sprite = g.GetComponent<UISprite>();
            if (sprite != null && sprite.spriteName != "") parts.Add("sprite " + sprite.spriteName);
            var image = g.GetComponent<UnityEngine.UI.Image>();
            if (image != null && image.sprite != null) parts.Add("image " + image.sprite.name);
            var renderer = g.GetComponent<SpriteRenderer>();
            if (renderer != null && renderer.sprite != null) parts.Add("sprite " + renderer.sprite.name + " at " + (Vector2)g.transform.position);
            if (parts.Count > 0) text.Append(PathOf(g)).Append(": ").Append(string.Join(", ", parts)).Append('\n');
        }
        return text.ToString();
    }

    /// <summary>One object: where it is, its components' public fields and its children.</summary>
    public static string ShowObject(GameObject g)
    {
        // activeSelf and activeInHierarchy are reported separately, so "(active, hidden)" means
        // the object's own flag is on but an ancestor is inactive.
        var text = new StringBuilder(PathOf(g) + (g.activeSelf ? " (active" : " (inactive") + (g.activeInHierarchy ? ", shown)" : ", hidden)") +
            " at " + g.transform.position + " tag " + g.tag + "\n");
        foreach (var c in g.GetComponents<Component>().Where(c => !(c is Transform)))
        {
            text.Append("  " + c.GetType().Name + ":");
            var type = c.GetType();
            // Fields declared on UnityEngine.Object itself are left out, leaving the component's
            // own public fields.
            foreach (var f in type.GetFields(BindingFlags.Instance | BindingFlags.Public).Where(f => f.DeclaringType != typeof(Object)))
                text.Append(" " + f.Name + "=" + Value(f.GetValue(c)));
            if (c is Behaviour b && !b.enabled) text.Append(" (disabled)");
            text.Append('\n');
        }
        // Children are listed by plain name, without the [i] suffix Find would need.
        text.Append("  children: " + string.Join(", ", g.transform.Cast<Transform>().Select(t => t.name + (t.gameObject.activeSelf ? "" : " (inactive)"))) + "\n");
        return text.ToString();
    }

    static string Value(object v)
    {
        // A Unity object that compares equal to null, as a destroyed one does, prints as null.
        if (v == null || v is Object o && o == null) return "null";
        // Strings are cut to 60 characters before newlines become spaces, then quoted.
        if (v is string s) return "\"" + (s.Length > 60 ? s.Substring(0, 60) + "..." : s).Replace("\n", " ") + "\"";
        if (v is Object uo) return uo.name;
        // Arrays show at most their first 12 elements, each formatted by this same method,
        // followed by ", ..." when there are more.
        if (v is Array a) return "[" + string.Join(", ", a.Cast<object>().Take(12).Select(Value)) + (a.Length > 12 ? ", ..." : "") + "]";
        if (v is Delegate) return "(handler)";
        return "" + v;
    }
}
