// Stand-in for the Unity engine's message calls (Awake, Start, Update...) (UnityEngine); not the real engine.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    /// <summary>
    /// Finds message methods by name and parameter count, of any access, declared in the class or
    /// a base class (the nearest wins), and calls them. Lookups are cached per type.
    /// </summary>
    internal static class Messages
    {
        internal static readonly object[] NoArgs = new object[0];

        private static readonly Dictionary<Type, Dictionary<string, MethodInfo>> cache = new Dictionary<Type, Dictionary<string, MethodInfo>>();

        internal static MethodInfo Find(Type type, string name, int parameterCount)
        {
            Dictionary<string, MethodInfo> methods;
            if (!cache.TryGetValue(type, out methods))
            {
                methods = new Dictionary<string, MethodInfo>();
                cache[type] = methods;
            }
            var key = name + "/" + parameterCount;
            MethodInfo found;
            if (methods.TryGetValue(key, out found))
            {
                return found;
            }
            var flags = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
            for (var t = type; t != null && found == null; t = t.BaseType)
            {
                var candidates = t.GetMethods(flags);
                for (var i = 0; i < candidates.Length; i++)
                {
                    if (candidates[i].Name == name && !candidates[i].IsGenericMethodDefinition && candidates[i].GetParameters().Length == parameterCount)
                    {
                        found = candidates[i];
                        break;
                    }
                }
            }
            methods[key] = found;
            return found;
        }

        /// <summary>
        /// Calls the message if target has it and the arguments fit; says whether it was called.
        /// Like the engine, an exception thrown by the message is logged (Debug.LogError) and
        /// does not reach the caller.
        /// </summary>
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

        internal static void Call(object target, string name)
        {
            object result;
            Invoke(target, name, NoArgs, out result);
        }

        internal static void Call(object target, string name, object arg)
        {
            object result;
            Invoke(target, name, new object[] { arg }, out result);
        }
    }
}
