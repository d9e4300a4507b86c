// Stand-in for the Google Play store's billing (GooglePlayBilling); no store is reached and nothing is charged.
// Purchase logs the purchase dialog and answers (productId, paid) at once. It answers unpaid unless a test has
// called GooglePlayStore.AnswerPaidForTests(true); that choice is cleared on Engine.Resetting.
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

        public static void AnswerPaidForTests(bool paid)
        {
            s_answerPaid = paid;
        }

        public static void Purchase(string productId, Action<string, bool> onFinished)
        {
            var paid = s_answerPaid;
            Debug.Log("[GooglePlayBilling stand-in] purchase dialog for " + productId + ": "
                + (paid ? "paid (test answer)" : "not paid (no store here)"));
            if (onFinished != null)
            {
                onFinished(productId, paid);
            }
        }
    }
}
