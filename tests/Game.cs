using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

// The game's state is static, as in Unity: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Starts each test as a fresh install and plays through the example's commands.</summary>
static class Game
{
    public static void Start()
    {
        foreach (Type type in typeof(Carscript).Assembly.GetTypes())
            foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (!field.IsLiteral && !field.IsInitOnly)
                    field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
        PlayerPrefs.DeleteAll();
        Engine.Reset();
        Program.Start();
    }

    public static void Do(params string[] commands)
    {
        foreach (string command in commands)
            Assert.Null(Program.Run(command));
    }

    public static string Get(string path) { return Program.Run("get " + path); }

    public static T Find<T>() where T : Component { return (T)Object.FindObjectOfType(typeof(T)); }

    public static GameObject Named(string name) { return GameObject.Find(name); }

    /// <summary>What the host does for Application.LoadLevel: the scene is there after one frame.</summary>
    public static void Load(string scene)
    {
        Application.LoadLevel(scene);
        Do("frames 1");
    }

    /// <summary>Picks a level in the menu and waits out the engine start and the first second.</summary>
    public static void Play(int level, bool parkur = false)
    {
        Do("click EventCaller parkurs " + parkur.ToString().ToLowerInvariant(), "click MenuLevelEditor getlevel " + level, "frames 2", "frames 75");
        Assert.True(Find<Carscript>().move);
    }

    public static void Park()
    {
        Do("trigger enter FrontSensor sensoron", "trigger enter RearSensor sensorarka", "frames 2");
    }

    public static string Printed(string command)
    {
        TextWriter console = Console.Out;
        StringWriter printed = new StringWriter();
        Console.SetOut(printed);
        try
        {
            Do(command);
        }
        finally
        {
            Console.SetOut(console);
        }
        return printed.ToString();
    }
}
