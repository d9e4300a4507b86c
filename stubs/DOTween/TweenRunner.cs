// Stand-in for the DOTween library's hidden updater (DG.Tweening): a "[DOTween]" object, made on demand, that
// advances every tween each frame; the tweens are dropped on Engine.Resetting.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    internal class TweenRunner : MonoBehaviour
    {
        private static List<Tweener> s_tweens = new List<Tweener>();
        private static GameObject s_runnerObject;

        static TweenRunner()
        {
            Engine.Resetting += OnEngineResetting;
        }

        private static void OnEngineResetting()
        {
            s_tweens.Clear();
            s_runnerObject = null;
        }

        internal static void Add(Tweener tween)
        {
            s_tweens.Add(tween);
            if (!s_runnerObject)
            {
                s_runnerObject = new GameObject("[DOTween]");
                s_runnerObject.AddComponent<TweenRunner>();
            }
        }

        private void Update()
        {
            foreach (var tween in s_tweens.ToArray())
            {
                if (!tween.Advance(Time.deltaTime))
                {
                    s_tweens.Remove(tween);
                }
            }
        }
    }
}
