using System;

/// <summary>
/// Marks a handler method for one command id. The method takes the decoded message as its only
/// parameter; IdType names the enum the id came from (set by the derived attribute).
/// </summary>
[AttributeUsage(AttributeTargets.Method, Inherited = true)]
public class NetworkHandlerAttribute : Attribute
{
    public NetworkHandlerAttribute(int id)
    {
        Id = id;
    }

    public int Id { get; private set; }

    public Type IdType { get; set; }
}
