/*
 * Prints true/false checks for three singleton kinds: a plain one absent until first read, a
 * component made on demand that rejects a second copy and is rebuilt after destruction, and a
 * placed one that registers when added and reads null once destroyed.
 */
using System;
using Fidelity.Singleton;
using UnityEngine;

public class Settings : Singleton<Settings> { }
public class Audio : SingletonBehavior<Audio> { }
public class Level : SingleInstanceBehavior<Level> { }

public static class Program
{
    public static void Main()
    {
        Console.WriteLine($"Settings null before use: {Settings.GetInstance() == null}, then one: {Settings.Instance == Settings.Instance}");

        Audio audio = Audio.Instance;
        Audio duplicate = new GameObject("Duplicate").AddComponent<Audio>();
        // UnityEngine.Object's == counts a destroyed object as null, so duplicate == null shows
        // the copy was destroyed.
        Console.WriteLine($"Audio made: {audio != null}; duplicate removed: {duplicate == null}, first kept: {Audio.Instance == audio}");
        UnityEngine.Object.DestroyImmediate(audio);
        Console.WriteLine($"Audio after destroy is a new one: {Audio.Instance != audio}");

        Level level = new GameObject("Level").AddComponent<Level>();
        Console.WriteLine($"Level is the placed one: {Level.Instance == level}");
        UnityEngine.Object.DestroyImmediate(level);
        Console.WriteLine($"Level after destroy is null: {Level.Instance == null}");
    }
}
