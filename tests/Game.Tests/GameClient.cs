using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.Json;
using UnityEngine;
using Xunit;

// The engine is static: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The test fixture: the client as the player starts it (Launcher → Bootstrap → GameManager → states → UI),
/// against the game server's stand-in running in this process on the ports StreamingAssets/GameConfig.txt names.
/// Each Start gives a fresh program: the engine is reset, and so are the game's static fields (singletons,
/// static events, caches), as a new process would have them.
/// </summary>
public sealed class GameClient : IDisposable
{
    // One folder of each per process, emptied for each client: paths that the game keeps in static fields stay valid.
    static readonly string persistentPath = Path.Combine(Path.GetTempPath(), "GameTests", Environment.ProcessId + "-data");
    static readonly string nimStore = Path.Combine(Path.GetTempPath(), "GameTests", Environment.ProcessId + "-nim");

    public GameServer.Server Server { get; }

    GameClient(string scenario, bool pending)
    {
        EngineHost.Reset();
        Empty(persistentPath);
        Empty(nimStore);
        EngineHost.PersistentDataPath = persistentPath;
        Environment.SetEnvironmentVariable("NIM_STORE_DIR", nimStore);
        Environment.SetEnvironmentVariable("SHARESDK_USER", null);
        Statics.Reset();

        string assets = Path.Combine(EngineHost.RepoRoot, "003_UnityEngine", "StreamingAssets");
        using JsonDocument config = JsonDocument.Parse(File.ReadAllText(Path.Combine(assets, "GameConfig.txt")));
        int port = config.RootElement.GetProperty("loginServerList")[0].GetProperty("port").GetInt32();
        if (scenario != null && !File.Exists(scenario)) scenario = Path.Combine(EngineHost.RepoRoot, scenario);
        Server = GameServer.Program.Start(new GameServer.Settings
        {
            Port = port, Scenario = scenario, Pending = pending, Assets = assets, NoStdin = true,
        });

        new GameObject("Launcher").AddComponent<Launcher>();
    }

    /// <summary>
    /// Starts the server stand-in (with the scenario file, a path from the repo root or absolute, and the remote
    /// config's pending flag) and puts the Launcher in place.
    /// </summary>
    public static GameClient Start(string scenario = null, bool pending = false)
    {
        return new GameClient(scenario, pending);
    }

    /// <summary>
    /// Signs in as the user does and runs until the hall is open: in pending mode the user name in LoginUI,
    /// else the platform button of PlatformLoginUI with the ShareSDK stand-in answering as that name.
    /// </summary>
    public void LoginToHall(string userName)
    {
        Environment.SetEnvironmentVariable("SHARESDK_USER", userName);
        Assert.True(RunUntil(() => EngineHost.Find("LoginUI/OKButton") != null || EngineHost.Find("PlatformLoginUI/OKButton") != null),
            "no login window");
        EngineHost.StepFrames(1); // a window adds its listeners in Start, on the frame after it opens
        if (EngineHost.Find("LoginUI/OKButton") != null)
        {
            Type("LoginUI/UserNameInputField", userName);
            Click("LoginUI/OKButton");
        }
        else
        {
            Click("PlatformLoginUI/OKButton");
        }
        Assert.True(RunUntil(() => EngineHost.Find("MainPageGroupUI") != null || EngineHost.Find("MainPanelUI") != null, 15),
            "the hall did not open");
        EngineHost.StepFrames(1); // the hall's listeners, likewise
    }

    /// <summary>
    /// Runs frames in real time until the condition holds or the time is up.
    /// </summary>
    public bool RunUntil(Func<bool> condition, float seconds = 10)
    {
        return EngineHost.RunUntil(condition, seconds);
    }

    public void Click(string path)
    {
        Assert.True(EngineHost.Click(path), "not found: " + path);
    }

    public void Type(string path, string text)
    {
        Assert.True(EngineHost.Type(path, text), "not found: " + path);
    }

    public void Dispose()
    {
        FieldInfo instanceField = typeof(GameManager).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic);
        if (instanceField.GetValue(null) is GameManager manager) manager.NetworkManager.Disconnect();
        NIM.ClientAPI.Cleanup();
        GameServer.Program.Stop();
        EngineHost.Reset();
        Statics.Reset();
        Environment.SetEnvironmentVariable("SHARESDK_USER", null);
        Delete(persistentPath);
        Delete(nimStore);
    }

    static void Empty(string folder)
    {
        Delete(folder);
        Directory.CreateDirectory(folder);
    }

    static void Delete(string folder)
    {
        try
        {
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
        }
        catch (IOException) { } // a file still held: left for the next client
    }

    /// <summary>
    /// The static fields of the game's and the third-party replacements' classes, put back to the values they had
    /// when first seen (collections that were empty then are emptied).
    /// </summary>
    static class Statics
    {
        static List<(FieldInfo Field, object Value, bool Empty)> initial;

        public static void Reset()
        {
            if (initial == null)
            {
                initial = new List<(FieldInfo, object, bool)>();
                foreach (Type t in Types())
                {
                    try
                    {
                        foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        {
                            if (f.IsLiteral) continue;
                            object v = f.GetValue(null);
                            initial.Add((f, v, v is ICollection c && c.Count == 0));
                        }
                    }
                    catch (TypeInitializationException) { }
                }
            }
            foreach (var (field, value, empty) in initial)
            {
                if (!field.IsInitOnly) field.SetValue(null, value);
                if (!empty) continue;
                if (value is IList list && !list.IsFixedSize) list.Clear();
                else if (value is IDictionary map) map.Clear();
            }
        }

        static IEnumerable<Type> Types()
        {
            var types = new HashSet<Type>();
            foreach (Assembly assembly in new[] { typeof(GameManager).Assembly, typeof(MiPush).Assembly })
            {
                foreach (Type t in assembly.GetTypes())
                {
                    for (Type baseType = t; baseType != null && (baseType.Assembly == assembly); baseType = baseType.BaseType)
                        if (!baseType.ContainsGenericParameters) types.Add(baseType);
                }
            }
            return types;
        }
    }
}
