using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Registry of the network handlers: command id to handler method, and the message type that id
/// decodes into (the method's parameter type).
/// </summary>
public class HandlerManager
{
    class Handler
    {
        public object target;
        public MethodInfo method;
        public Type messageType;
    }

    private readonly Dictionary<int, Handler> handlers = new Dictionary<int, Handler>();

    /// <summary>
    /// Creates each [NetworkHandlerClass] class once and registers its instance methods that carry
    /// a NetworkHandlerAttribute (or a derived one) under the attribute's id.
    /// </summary>
    public void BuildAllHandlers(Assembly assembly)
    {
        foreach (Type type in assembly.GetTypes())
        {
            if (!type.IsDefined(typeof(NetworkHandlerClassAttribute), false)) continue;

            object target = Activator.CreateInstance(type);
            foreach (MethodInfo method in type.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                NetworkHandlerAttribute attr = (NetworkHandlerAttribute)Attribute.GetCustomAttribute(method, typeof(NetworkHandlerAttribute), true);
                if (attr == null) continue;

                ParameterInfo[] parameters = method.GetParameters();
                if (parameters.Length != 1)
                {
                    Debug.LogError("network handler " + type.Name + "." + method.Name + " must take one message parameter");
                    continue;
                }
                if (handlers.ContainsKey(attr.Id))
                {
                    Debug.LogError("network handler id " + attr.Id + " registered twice: " + type.Name + "." + method.Name);
                }
                handlers[attr.Id] = new Handler { target = target, method = method, messageType = parameters[0].ParameterType };
            }
        }
    }

    /// <summary>
    /// The message type registered for the id, or null when no handler has it. Read from the
    /// receive thread; the table is only written by BuildAllHandlers, before any connection.
    /// </summary>
    public Type GetMessageType(int id)
    {
        Handler handler;
        return handlers.TryGetValue(id, out handler) ? handler.messageType : null;
    }

    /// <summary>
    /// Calls the handler of the id with the message. An exception in the handler is logged and
    /// does not stop the dispatch of later messages.
    /// </summary>
    public void Dispatch(int id, object message)
    {
        Handler handler;
        if (!handlers.TryGetValue(id, out handler)) return;
        try
        {
            handler.method.Invoke(handler.target, new object[] { message });
        }
        catch (TargetInvocationException e)
        {
            Debug.LogException(e.InnerException);
        }
    }
}
