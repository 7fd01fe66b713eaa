// Test helpers: each test starts the example host on fresh PlayerPrefs (a file of its own, and an
// album folder of its own), loads a scene, drives it with the host's commands, then reads labels,
// objects and PlayerPrefs. The engine stand-in is one global world, so tests run one at a time.
using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Game
{
    public static readonly string Folder = Path.Combine(Path.GetTempPath(), "game-tests-" + Environment.ProcessId);

    static Game()
    {
        Directory.CreateDirectory(Folder);
        Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.Combine(Folder, "PlayerPrefs.json"));
        Environment.SetEnvironmentVariable("ALBUM_DIR", Path.Combine(Folder, "album"));
    }

    /// <summary>
    /// Clears PlayerPrefs, saves the given ones ("MONEY=100 LANGUAGE=English": numbers as ints),
    /// starts the host and loads the scene.
    /// </summary>
    public static Host Start(string scene, string prefs = "", SystemLanguage language = SystemLanguage.English, int? seed = null)
    {
        PlayerPrefs.DeleteAll();
        foreach (string pair in prefs.Split(' ', StringSplitOptions.RemoveEmptyEntries))
        {
            string[] kv = pair.Split('=', 2);
            if (int.TryParse(kv[1], out int number)) PlayerPrefs.SetInt(kv[0], number);
            else PlayerPrefs.SetString(kv[0], kv[1]);
        }
        PlayerPrefs.Save();
        Host host = new Host(language, seed);
        host.Run("load " + scene);
        return host;
    }

    public static GameObject Find(string name)
    {
        GameObject go = GameObject.Find(name);
        Assert.True(go != null, "no active object " + name);
        return go;
    }

    public static T Get<T>(string objectName) { return Find(objectName).GetComponent<T>(); }

    public static string Text(string objectName) { return Get<UILabel>(objectName).text; }

    public static int Int(string key) { return PlayerPrefs.GetInt(key); }
}
