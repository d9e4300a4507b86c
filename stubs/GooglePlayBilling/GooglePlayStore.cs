// Stand-in for the Google Play store's billing (GooglePlayBilling); no store is reached and nothing is charged.
using System;
using UnityEngine;

namespace GooglePlayBilling
{
    public static class GooglePlayStore
    {
        private static bool s_answerPaid;

        static GooglePlayStore()
        {
            Engine.Resetting += OnEngineResetting;
        }

        private static void OnEngineResetting()
        {
            s_answerPaid = false;
        }

        // Test switch: Purchase answers paid (it answers unpaid otherwise); cleared on Engine.Resetting.
        public static void AnswerPaidForTests(bool paid)
        {
            s_answerPaid = paid;
        }

        public static void Purchase(string productId, Action<string, bool> onFinished)
        {
            Debug.Log("[GooglePlayBilling stand-in] purchase dialog for " + productId + ": " + (s_answerPaid ? "paid" : "not paid"));
            onFinished(productId, s_answerPaid);
        }
    }
}
