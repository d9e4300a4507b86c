// Stand-in for the DOTween library's hidden updater component (DG.Tweening): a MonoBehaviour on a "[DOTween]"
// object made on demand (made again after Engine.Reset destroyed it) whose Update advances every tween by
// Time.deltaTime. The tween list is cleared on Engine.Resetting.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    internal class TweenRunner : MonoBehaviour
    {
        private static List<Tween> s_tweens = new List<Tween>();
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

        internal static void Add(Tween tween)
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
            var snapshot = s_tweens.ToArray();
            var deltaTime = Time.deltaTime;
            for (int i = 0; i < snapshot.Length; i++)
            {
                if (!snapshot[i].Advance(deltaTime))
                {
                    s_tweens.Remove(snapshot[i]);
                }
            }
        }
    }
}
