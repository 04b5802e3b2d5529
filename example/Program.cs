// The start: plays the Unity engine's part. It opens the main menu, runs frames of 1/60 s and reads
// commands from standard input, one a line, printing after each what the screen shows.
using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Reaches public and private instance members, as the inspector does. Static fields such as
    /// SoundController.Static are outside these flags, so set and show cannot reach them.
    /// </summary>
    const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
    const string Help = "Commands: Class.Method [arg] | key Escape | wait S | speed V | drag X Y | set Class.field value | show Class.field";

    public static void Main()
    {
        // Scenes must be registered before Load(0) builds the main menu. Load already wakes and
        // starts its scripts, and the first Frame then runs their first Update so the opening
        // screen shows its state.
        Scenes.Register();
        Engine.Load(0);
        Engine.Frame();
        Console.WriteLine(Help);
        Console.WriteLine(Screen());
        string line;
        // Stops at the end of input, or once a command calls Application.Quit, which sets
        // Engine.Quitting.
        while (!Engine.Quitting && (line = Console.ReadLine()) != null)
        {
            if (line.Trim().Length == 0) continue;
            try
            {
                // Splitting drops empty entries, so "wait   2" works. A missing argument throws
                // IndexOutOfRangeException, which the catch below prints.
                string shown = Run(line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries));
                if (shown != null) Console.WriteLine(shown);
            }
            catch (Exception e)
            {
                while (e is TargetInvocationException && e.InnerException != null) e = e.InnerException;
                // An exception from an invoked game method arrives wrapped in
                // TargetInvocationException. The loop above strips every layer, so the type and
                // message printed are the game's own.
                Console.WriteLine("Error: " + e.GetType().Name + ": " + e.Message);
            }
            Console.WriteLine(Engine.Quitting ? "The game has quit." : Screen());
        }
    }

    /// <summary>Runs one command; returns what it shows besides the screen, or null.</summary>
    static string Run(string[] words)
    {
        switch (words[0])
        {
            case "wait":
                // Engine.Run advances round(S × 60) frames, for example 120 for "wait 2".
                // Returning here skips the extra frame at the end of Run.
                Engine.Run(Number(words[1]));
                return null;
            case "key":
                // Only KeyCode names parse. The key counts as released only during the next frame,
                // which the Frame at the end of Run supplies.
                Engine.KeyUp(Enum.Parse<KeyCode>(words[1]));
                break;
            case "speed":
                if (SpeedHandler.Instance == null) return "There is no train in this scene.";
                // The value goes straight into the track's target speed, the same field
                // gameoverTime sets to 0.
                SpeedHandler.Instance.track.GetComponent<ZenFulcrum.Track.Track>().acceleration.targetSpeed = Number(words[1]);
                break;
            case "drag":
                Engine.Drag(Number(words[1]), Number(words[2]));
                break;
            case "set":
                // For "set A.b", Find resolves A to the scene's script and leaves b in field. The
                // text is converted to the field's type with invariant culture, so "set
                // GameContoller.totalCoin 500" stores the int 500.
                object target = Find(words[1], out string field);
                FieldInfo info = target.GetType().GetField(field, Members);
                if (info == null) return "No field " + words[1] + ".";
                info.SetValue(target, Convert.ChangeType(words[2], info.FieldType, CultureInfo.InvariantCulture));
                break;
            case "show":
                // Follows a dotted path one member at a time, through fields or properties. "show
                // SoundController.AllSound" formats the whole array.
                object value = Find(words[1], out string path);
                foreach (string member in path.Split('.')) value = Member(value, member);
                return words[1] + " = " + Format(value);
            default:
                // Any other word must be Class.Method. Only the second word becomes an argument,
                // converted to the first parameter's type, so only methods with zero parameters or
                // one parameter can be called this way.
                if (words[0].Split('.').Length != 2) return "Unknown command. " + Help;
                object script = Find(words[0], out string name);
                MethodInfo method = script.GetType().GetMethod(name);
                if (method == null) return "No method " + words[0] + ".";
                ParameterInfo[] parameters = method.GetParameters();
                object[] args = parameters.Length == 0 ? null :
                    new[] { Convert.ChangeType(words[1], parameters[0].ParameterType, CultureInfo.InvariantCulture) };
                method.Invoke(script, args);
                break;
        }
        // The canvas is noted before the frame because a load at the end of that frame rebuilds
        // the scene and replaces Scenes.Canvas. A different object afterwards means a new scene
        // was built.
        GameObject canvas = Scenes.Canvas;
        Engine.Frame();
        // A scene that loaded in this frame shows what its first frame draws.
        if (!ReferenceEquals(canvas, Scenes.Canvas)) Engine.Frame();
        return null;
    }

    /// <summary>
    /// Invariant culture makes "0.5" parse the same whatever the machine's locale.
    /// </summary>
    static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

    /// <summary>The scene's script named before the first dot; rest is what follows it.</summary>
    static object Find(string text, out string rest)
    {
        // The text must hold a dot, because with none IndexOf gives -1 and Substring(0, -1)
        // throws. The type is matched by short name in the game's assembly, the first match
        // winning. For "A.b.c", rest is "b.c".
        int dot = text.IndexOf('.');
        rest = text.Substring(dot + 1);
        Type type = typeof(GameManager).Assembly.GetTypes().FirstOrDefault(t => t.Name == text.Substring(0, dot));
        object found = type == null ? null : UnityEngine.Object.FindObjectOfType(type);
        if (found == null) throw new ArgumentException("no " + text.Substring(0, dot) + " in this scene");
        return found;
    }

    /// <summary>
    /// A field wins over a property of the same name. A name that is neither throws, which Main
    /// prints as an error.
    /// </summary>
    static object Member(object target, string name)
    {
        FieldInfo field = target.GetType().GetField(name, Members);
        PropertyInfo property = target.GetType().GetProperty(name, Members);
        if (field == null && property == null) throw new ArgumentException("no " + name + " here");
        return field != null ? field.GetValue(target) : property.GetValue(target);
    }

    /// <summary>Arrays of objects tell which entries are active; a material tells its cubemap.</summary>
    static string Format(object value)
    {
        // Types are tested in order. AudioSource comes before Component, so a source reports its
        // play and mute state rather than only its object.
        if (value is GameObject go) return go.name + (go.activeSelf ? " (active)" : " (inactive)");
        if (value is AudioSource a) return a.gameObject.name + (a.isPlaying ? " playing" : "") + (a.mute ? " muted" : "");
        if (value is Component c) return Format(c.gameObject);
        if (value is Material m) return m.name + " with _Cube " + (m.GetTexture(Shader.PropertyToID("_Cube"))?.name ?? "none");
        // Strings are enumerable but print whole. A list of only GameObjects and non-audio
        // Components prints the indices of its active entries, for example "active: [0, 3] of 5".
        // An empty list also takes this branch, since All is true on no items, and gives "active:
        // [] of 0".
        if (value is IEnumerable list && !(value is string))
        {
            object[] items = list.Cast<object>().ToArray();
            if (items.All(i => i is GameObject || i is Component && !(i is AudioSource)))
                return "active: [" + string.Join(", ", Enumerable.Range(0, items.Length)
                    .Where(i => (items[i] as GameObject ?? ((Component)items[i]).gameObject).activeSelf)) + "] of " + items.Length;
            // Other lists, such as AllSound, format each item in turn.
            return "[" + string.Join("; ", items.Select(Format)) + "]";
        }
        // Null gives an empty string, and numbers print with invariant culture.
        return Convert.ToString(value, CultureInfo.InvariantCulture);
    }

    /// <summary>The scene, its active panels and every visible Text.</summary>
    public static string Screen()
    {
        // Application.loadedLevel indexes Names, so that array's order must match the order
        // Register adds the scenes. Nested panels count too, but activeInHierarchy leaves out
        // those under a hidden parent.
        string screen = "[" + Scenes.Names[Application.loadedLevel] + "] panels: " +
            string.Join(", ", Scenes.Panels.Where(p => p.activeInHierarchy).Select(p => p.name));
        foreach (Text text in Scenes.Canvas.GetComponentsInChildren<Text>())
            screen += "\n  " + text.transform.parent.gameObject.name + "." + text.gameObject.name + ": " + text.text;
        // Only images holding a sprite are listed, such as the sound button's SoundOn or SoundOff.
        foreach (Image image in Scenes.Canvas.GetComponentsInChildren<Image>().Where(i => i.sprite != null))
            screen += "\n  " + image.gameObject.name + " shows " + image.sprite.name;
        return screen;
    }
}
