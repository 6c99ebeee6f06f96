// The host's part: starts a scene and runs its frames from typed input, a line at a time:
// "N [KEY ...]" runs N frames holding the keys, "over [NAME]" puts the pointer on an object (or on
// none), "click" presses it, and "show [NAME]" prints the scene's active objects (or that one).
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Jogo
{
    static GameObject pointer;

    public static void Main(string[] args)
    {
        Engine.BuildLevel = level =>
        {
            Console.WriteLine("scene " + level);
            Cenas.Build(level);
        };
        Engine.Load(args.Length > 0 ? int.Parse(args[0]) : 0);
        for (string line; (line = Console.ReadLine()) != null;) Do(line);
    }

    public static void Do(string line)
    {
        string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        KeyCode[] keys = words.Skip(1).Select(k => Enum.TryParse(k, true, out KeyCode key) ? key : KeyCode.None).ToArray();
        if (words.Length == 0) return;
        if (int.TryParse(words[0], out int frames) && !keys.Contains(KeyCode.None))
            for (int i = 0; i < frames; i++)
            {
                if (pointer) pointer.SendMessage("OnMouseOver");
                Engine.Frame(keys);
            }
        else if (words[0] == "over" && (words.Length == 1 || (words.Length == 2 && GameObject.Find(words[1]))))
        {
            GameObject next = words.Length == 2 ? GameObject.Find(words[1]) : null;
            if (pointer && pointer != next) pointer.SendMessage("OnMouseExit");
            pointer = next;
        }
        else if (line.Trim() == "click")
        {
            if (pointer) pointer.SendMessage("OnMouseDown");
        }
        else if (words[0] == "show" && words.Length <= 2)
            foreach (GameObject o in Engine.Scene.Where(o => words.Length == 1 || o.name == words[1])) Show(o);
        else
            Console.WriteLine("can't read: " + line);
    }

    // What the inspector shows: the object's place, then each component with its public fields.
    static void Show(GameObject o)
    {
        Console.WriteLine(o.name + " " + o.transform.position);
        foreach (Component c in o.GetComponents(typeof(Component)).Where(c => !(c is Transform)))
        {
            var fields = c.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)
                .Select(f => (f.Name, value: f.GetValue(c)))
                .Where(f => f.value != null && !(f.value is UnityEngine.Object u && !u))
                .Select(f => f.Name + "=" + (f.value is UnityEngine.Object u ? u.name : f.value));
            Console.WriteLine("  " + c.GetType().Name + " " + string.Join(" ", fields));
        }
    }
}
