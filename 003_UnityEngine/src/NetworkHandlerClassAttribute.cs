using System;

/// <summary>
/// Marks a class whose handler methods HandlerManager registers; one instance is created per class.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public class NetworkHandlerClassAttribute : Attribute
{
}
