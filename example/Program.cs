using System;
using System.Collections;
using System.Globalization;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// Plays the Unity host's part: builds the scenes, runs the frames and turns typed commands, one a
/// line, into taps, keys and physics events. README.md lists the commands.
/// </summary>
public static class Program
{
    const float FrameSeconds = 1 / 60f;
    const BindingFlags Members = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static | BindingFlags.DeclaredOnly;

    public static void Main()
    {
        Start();
        string line;
        while (!Application.quitting && (line = Console.ReadLine()) != null && line.Trim() != "quit")
        {
            try
            {
                string output = Run(line);
                if (output != null)
                    Console.WriteLine(output);
            }
            catch (Exception e)
            {
                Console.WriteLine("error: " + (e.InnerException ?? e).Message);
            }
        }
    }

    /// <summary>Loads the menu, as the player does at launch.</summary>
    public static void Start()
    {
        Engine.SceneBuilder = Scenes.Build;
        Application.LoadLevel("Menu");
        Engine.Frame(FrameSeconds);
    }

    /// <summary>Carries out one command; gives what it prints, or null.</summary>
    public static string Run(string line)
    {
        string[] words = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0 || words[0].StartsWith("#"))
            return null;
        switch (words[0])
        {
            case "frames":
                for (int n = words.Length > 1 ? int.Parse(words[1]) : 1; n > 0 && !Application.quitting; n--)
                    Engine.Frame(FrameSeconds);
                return null;
            case "click":
                // A UI button fires on the frame that the left button is released.
                Input.SetButton(false);
                Component target = Object.FindObjectOfType(ScriptType(words[1])) as Component;
                if (target == null)
                    throw new ArgumentException("no active " + words[1]);
                MethodInfo method = target.GetType().GetMethod(words[2]);
                method.Invoke(target, words.Length > 3 ? new[] { Parse(words[3], method.GetParameters()[0].ParameterType) } : null);
                return null;
            case "set":
                Set(words[1], string.Join(" ", words, 2, words.Length - 2));
                return null;
            case "get":
                return Format(Get(words[1]));
            case "mouse":
                Input.mousePosition = new Vector3(Number(words[1]), Number(words[2]), 0);
                return null;
            case "press":
            case "release":
                Input.SetButton(words[0] == "press");
                return null;
            case "key":
                Input.HoldKey(words[1].ToLowerInvariant());
                return null;
            case "tilt":
                Input.acceleration = new Vector3(Number(words[1]), 0, 0);
                return null;
            case "platform":
                Application.platform = (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), words[1]);
                return null;
            case "trigger":
                Named(words[2]).SendMessage(words[1] == "enter" ? "OnTriggerEnter" : "OnTriggerExit", Named(words[3]).GetComponent<Collider>());
                return null;
            case "collide":
                string phase = char.ToUpperInvariant(words[1][0]) + words[1].Substring(1);
                Named(words[2]).SendMessage("OnCollision" + phase, new Collision(Named(words[3])));
                return null;
            case "add":
                new GameObject(words[1]).AddComponent(ScriptType(words[1]));
                return null;
        }
        return "unknown command: " + words[0];
    }

    static GameObject Named(string name)
    {
        GameObject found = GameObject.Find(name);
        if (found == null)
            throw new ArgumentException("no active object named " + name);
        return found;
    }

    static Type ScriptType(string name)
    {
        foreach (Assembly assembly in new[] { typeof(Carscript).Assembly, typeof(GameObject).Assembly })
            foreach (Type type in assembly.GetTypes())
                if (type.Name == name)
                    return type;
        throw new ArgumentException("no class " + name);
    }

    /// <summary>
    /// PATH is TYPE.member then .member or [index] steps; TYPE gives its static member, or the first
    /// active component of TYPE.
    /// </summary>
    static object Get(string path)
    {
        string step;
        return Read(Walk(path, out step), step);
    }

    static void Set(string path, string text)
    {
        string step;
        object parent = Walk(path, out step);
        if (step.StartsWith("["))
        {
            IList list = (IList)parent;
            list[Index(step)] = Parse(text, list.GetType().GetElementType());
            return;
        }
        MemberInfo member = Member(parent as Type ?? parent.GetType(), step);
        object value = Parse(text, member is FieldInfo ? ((FieldInfo)member).FieldType : ((PropertyInfo)member).PropertyType);
        if (member is FieldInfo)
            ((FieldInfo)member).SetValue(parent is Type ? null : parent, value);
        else
            ((PropertyInfo)member).SetValue(parent is Type ? null : parent, value);
    }

    /// <summary>Follows every step but the last; gives what the last step reads from.</summary>
    static object Walk(string path, out string last)
    {
        MatchCollection steps = Regex.Matches(path, @"[A-Za-z_][A-Za-z0-9_]*|\[\d+\]");
        Type type = ScriptType(steps[0].Value);
        object current = type;
        if (steps.Count > 1 && !IsStatic(Member(type, steps[1].Value)))
        {
            current = Object.FindObjectOfType(type);
            if (current == null)
                throw new ArgumentException("no active " + type.Name);
        }
        for (int i = 1; i < steps.Count - 1; i++)
            current = Read(current, steps[i].Value);
        last = steps[steps.Count - 1].Value;
        return current;
    }

    static object Read(object parent, string step)
    {
        if (step.StartsWith("["))
            return ((IList)parent)[Index(step)];
        MemberInfo member = Member(parent as Type ?? parent.GetType(), step);
        object instance = parent is Type ? null : parent;
        return member is FieldInfo ? ((FieldInfo)member).GetValue(instance) : ((PropertyInfo)member).GetValue(instance);
    }

    static MemberInfo Member(Type type, string name)
    {
        for (Type t = type; t != null; t = t.BaseType)
            foreach (MemberInfo member in t.GetMember(name, Members))
                if (member is FieldInfo || member is PropertyInfo)
                    return member;
        throw new ArgumentException(type.Name + " has no member " + name);
    }

    static bool IsStatic(MemberInfo member)
    {
        return member is FieldInfo ? ((FieldInfo)member).IsStatic : ((PropertyInfo)member).GetGetMethod(true).IsStatic;
    }

    static int Index(string step) { return int.Parse(step.Trim('[', ']')); }

    static float Number(string text) { return float.Parse(text, CultureInfo.InvariantCulture); }

    static object Parse(string text, Type type)
    {
        if (type.IsArray)
        {
            string[] items = text.Split(',');
            Array array = Array.CreateInstance(type.GetElementType(), items.Length);
            for (int i = 0; i < items.Length; i++)
                array.SetValue(Parse(items[i], type.GetElementType()), i);
            return array;
        }
        if (type == typeof(Vector3) || type == typeof(Vector2))
        {
            string[] parts = text.Split(',');
            Vector3 v = new Vector3(Number(parts[0]), Number(parts[1]), parts.Length > 2 ? Number(parts[2]) : 0);
            return type == typeof(Vector3) ? (object)v : (Vector2)v;
        }
        if (type.IsEnum)
            return Enum.Parse(type, text);
        return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
    }

    static string Format(object value)
    {
        if (value == null)
            return "null";
        if (value is IList && !(value is string))
        {
            string[] items = new string[((IList)value).Count];
            for (int i = 0; i < items.Length; i++)
                items[i] = Format(((IList)value)[i]);
            return "[" + string.Join(", ", items) + "]";
        }
        return Convert.ToString(value, CultureInfo.InvariantCulture);
    }
}
