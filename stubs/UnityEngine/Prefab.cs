// Stand-in for a Unity engine prefab asset as Resources.Load returns it (UnityEngine); not the real engine.
using System;

namespace UnityEngine
{
    /// <summary>
    /// What Resources.Load gives for a .prefab file: the name and the root component's type.
    /// Object.Instantiate builds it the way Engine.Build does.
    /// </summary>
    internal class Prefab : Object
    {
        internal Type rootType;

        internal Prefab(string name, Type rootType)
        {
            this.name = name;
            this.rootType = rootType;
        }
    }
}
