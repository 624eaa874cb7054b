using System;

/// <summary>
/// Marks a class as a UI panel script.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public class GUIAttribute : Attribute
{
}
