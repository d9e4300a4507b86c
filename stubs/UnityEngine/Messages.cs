// Stand-in for the Unity engine's message calls (Awake, Start, Update...) (UnityEngine); not the real engine.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    // Finds a message method by name and parameter count, of any access, in the class or the
    // nearest base class that has it (cached per type), and calls it.
    internal static class Messages
    {
        private static readonly Dictionary<string, MethodInfo> cache = new Dictionary<string, MethodInfo>();

        private static MethodInfo Find(Type type, string name, int parameterCount)
        {
            var key = type.AssemblyQualifiedName + "/" + name + "/" + parameterCount;
            MethodInfo found;
            if (cache.TryGetValue(key, out found))
            {
                return found;
            }
            var flags = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            for (var t = type; t != null && found == null; t = t.BaseType)
            {
                foreach (var method in t.GetMethods(flags))
                {
                    if (method.Name == name && !method.IsGenericMethodDefinition && method.GetParameters().Length == parameterCount)
                    {
                        found = method;
                        break;
                    }
                }
            }
            cache[key] = found;
            return found;
        }

        // Says whether it was called: target has it and the arguments fit. As in the engine, an
        // exception thrown by the message is logged and does not reach the caller.
        internal static bool Invoke(object target, string name, object[] args, out object result)
        {
            result = null;
            var method = Find(target.GetType(), name, args.Length);
            if (method == null)
            {
                return false;
            }
            var parameters = method.GetParameters();
            for (var i = 0; i < args.Length; i++)
            {
                var type = parameters[i].ParameterType;
                if (args[i] == null ? type.IsValueType : !type.IsInstanceOfType(args[i]))
                {
                    return false;
                }
            }
            try
            {
                result = method.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
            catch (Exception e)
            {
                Debug.LogError(e);
            }
            return true;
        }

        internal static void Call(object target, string name, params object[] args)
        {
            object result;
            Invoke(target, name, args, out result);
        }
    }
}
