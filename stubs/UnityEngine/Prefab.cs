// Stand-in for a Unity engine prefab asset as Resources.Load returns it (UnityEngine); not the real engine.
using System;

namespace UnityEngine
{
    internal class Prefab : Object
    {
        internal Type rootType;
    }
}
