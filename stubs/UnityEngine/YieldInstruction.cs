// Stand-in for the Unity engine's YieldInstruction (UnityEngine); not the real engine.

namespace UnityEngine
{
    /// <summary>
    /// Base of what a coroutine may yield to make the engine wait.
    /// </summary>
    public class YieldInstruction
    {
    }
}
