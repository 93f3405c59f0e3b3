// The host: the one short example that does Unity's part. It registers a builder for each scene, loads
// scene 0, then turns typed commands, one a line, into clicks, frames, moves and trigger messages.
using System;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Scenes.Register has to run before Engine.Load(0) so that scene 0's builder is already in
    /// Engine.scenes. The loop ends at end of input, or once Engine.quit is set, which is checked
    /// before each line is read.
    /// </summary>
    public static void Main()
    {
        Scenes.Register();
        Engine.Load(0);
        string line;
        while (!Engine.quit && (line = Console.ReadLine()) != null)
            Command(line);
    }

    public static void Command(string line)
    {
        // Runs of spaces give no empty words, and a blank line gives an empty array, whose
        // FirstOrDefault is null and falls into the case that does nothing.
        string[] w = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        int scene = Application.loadedLevel;
        try
        {
            switch (w.FirstOrDefault())
            {
                case null:
                    break;
                case "click":
                    // Words after the method name are parsed as ints and boxed as the call's
                    // arguments, so "click mode mode1" calls mode1 on the object named mode with
                    // no arguments.
                    Click(Find(w[1]), w[2], w.Skip(3).Select(a => (object)int.Parse(a)).ToArray());
                    break;
                case "frames":
                    // Each frame advances 0.1 seconds, so "frames 30" steps three seconds; a count
                    // of zero or less runs none, and the loop stops early once quit is set.
                    for (int n = int.Parse(w[1]); n > 0 && !Engine.quit; n--)
                        Engine.Frame(0.1f);
                    break;
                case "move":
                    Find(w[1]).transform.position = new Vector3(Number(w[2]), Number(w[3]), Number(w[4]));
                    break;
                case "trigger":
                    Trigger(w[1], Find(w[2]), Find(w[3]));
                    break;
                case "set":
                    Set(w[1], w[2]);
                    break;
                case "show":
                    Show(Find(w[1]));
                    break;
                case "prefs":
                    foreach (var pref in PlayerPrefs.store)
                        Console.WriteLine(pref.Key + " = " + pref.Value);
                    break;
                default:
                    Console.WriteLine("unknown command: " + line);
                    break;
            }
        }
        catch (Exception e) when (e is ArgumentException || e is FormatException || e is IndexOutOfRangeException || e is InvalidOperationException)
        {
            Console.WriteLine(e is IndexOutOfRangeException ? "missing words: " + line : e.Message);
        }
        // This sits after the try, so a scene change is still reported when the command failed
        // part way.
        if (Application.loadedLevel != scene)
            Console.WriteLine("scene " + Application.loadedLevel);
    }

    static float Number(string word) { return float.Parse(word, CultureInfo.InvariantCulture); }

    static GameObject Find(string name)
    {
        // Only objects in Engine.scene are searched, and with duplicate names the first match
        // wins.
        return Engine.scene.FirstOrDefault(go => go.name == name) ?? throw new ArgumentException("no object named " + name);
    }

    // What a UI button's On Click does: calls that method of the object's script; a hidden button takes no click.
    static void Click(GameObject go, string method, object[] args)
    {
        // The button's own active flag decides. EndFrame is reached only when the method was found
        // and called.
        if (!go.activeSelf)
            throw new InvalidOperationException(go.name + " is hidden");
        if (!Engine.Send(go, method, args))
            throw new ArgumentException(go.name + " has no method " + method);
        Engine.EndFrame();
    }

    // Both objects get the physics message, each with the other's collider.
    static void Trigger(string kind, GameObject a, GameObject b)
    {
        // ToTitleCase turns "enter" into "Enter" but leaves an all-capital word such as "ENTER"
        // unchanged, so that spelling is rejected below.
        string message = "OnTrigger" + CultureInfo.InvariantCulture.TextInfo.ToTitleCase(kind);
        if (message != "OnTriggerEnter" && message != "OnTriggerStay" && message != "OnTriggerExit")
            throw new ArgumentException("trigger takes enter, stay or exit");
        // An object without a Collider gets one added, and it stays on the object afterwards. a is
        // messaged before b, and Send's result is not checked here.
        Engine.Send(a, message, b.GetComponent<Collider>() ?? b.AddComponent<Collider>());
        Engine.Send(b, message, a.GetComponent<Collider>() ?? a.AddComponent<Collider>());
    }

    // A static of the game's scripts that outside code raises, such as gameplay.Isdead.
    static void Set(string name, string value)
    {
        // For "gameplay.Isdead" the type comes from the first part, looked up in gameplay's
        // assembly, and the field from the last part. The length check rejects names like "a.b.c"
        // whose ends would still match.
        string[] parts = name.Split('.');
        FieldInfo field = typeof(gameplay).Assembly.GetType(parts[0])?.GetField(parts.Last(), BindingFlags.Public | BindingFlags.Static);
        if (parts.Length != 2 || field == null)
            throw new ArgumentException("no static field " + name);
        field.SetValue(null, Convert.ChangeType(value, field.FieldType, CultureInfo.InvariantCulture));
    }

    static void Show(GameObject go)
    {
        Console.WriteLine(go.name + (go.activeSelf ? " active" : " hidden") + " at " + go.transform.position + " tag " + go.tag);
        foreach (Component c in go.GetComponents<Component>().Where(c => !(c is Transform)))
            Console.WriteLine("  " + Describe(c));
    }

    static string Describe(Component c)
    {
        // Only Behaviours carry an enabled flag, and the Renderer and StatusC lines never show it.
        string enabled = c is Behaviour b ? (b.enabled ? "" : " (disabled)") : "";
        switch (c)
        {
            case Text t: return "Text \"" + t.text + "\"" + enabled;
            case Image i: return "Image fill " + i.fillAmount + " sprite " + i.sprite?.name + enabled;
            case Renderer r: return c.GetType().Name + " texture " + r.material.mainTexture?.name;
            case Animation a: return "Animation playing " + a.playing + enabled;
            case AudioSource s: return "AudioSource clip " + s.clip?.name + (s.isPlaying ? " playing" : " stopped") + enabled;
            case StatusC st: return "StatusC health " + st.health + "/" + st.maxHealth + " mana " + st.mana + "/" + st.maxMana;
            default: return c.GetType().Name + enabled;
        }
    }
}
