using System;

/// <summary>
/// Names the config file (without extension) a config class is built from; see ConfigManager.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public class ConfigAttribute : Attribute
{
    public string FileName { get; set; }
}
