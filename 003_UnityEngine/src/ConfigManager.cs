using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;

/// <summary>
/// The JSON config files: a class marked [Config(FileName = "x")] is built from the text of
/// StreamingAssets/x.json through its (string) constructor, once, and kept.
/// </summary>
public static class ConfigManager
{
    private static readonly Dictionary<Type, object> configs = new Dictionary<Type, object>();

    /// <summary>
    /// Loads every [Config] class of this assembly.
    /// </summary>
    public static void LoadAll()
    {
        foreach (Type type in typeof(ConfigManager).Assembly.GetTypes())
        {
            if (type.IsDefined(typeof(ConfigAttribute), false)) Load(type);
        }
    }

    public static T Get<T>()
    {
        object config;
        if (!configs.TryGetValue(typeof(T), out config)) config = Load(typeof(T));
        return (T)config;
    }

    private static object Load(Type type)
    {
        ConfigAttribute attr = (ConfigAttribute)Attribute.GetCustomAttribute(type, typeof(ConfigAttribute));
        string path = Path.Combine(Application.streamingAssetsPath, attr.FileName + ".json");
        object config = Activator.CreateInstance(type, File.ReadAllText(path));
        configs[type] = config;
        return config;
    }
}
