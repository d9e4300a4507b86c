// Stand-in for the Facebook SDK's FB class (Facebook.Unity): one stand-in user, answers at once; no Facebook service is reached.
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
    public delegate void InitDelegate();

    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public enum HttpMethod
    {
        GET
    }

    public static class FB
    {
        // Test switch: the next login answers cancelled (cleared after use and on Engine.Resetting).
        public static bool CancelNextLogin;

        private const string UserId = "100000000000001";

        private static bool s_initialized;
        private static bool s_loggedIn;

        static FB()
        {
            Engine.Resetting += OnEngineResetting;
        }

        private static void OnEngineResetting()
        {
            CancelNextLogin = false;
            s_initialized = false;
            s_loggedIn = false;
        }

        public static bool IsInitialized
        {
            get { return s_initialized; }
        }

        public static bool IsLoggedIn
        {
            get { return s_loggedIn; }
        }

        public static void Init(InitDelegate onInitComplete = null)
        {
            s_initialized = true;
            if (onInitComplete != null)
            {
                onInitComplete();
            }
        }

        public static void ActivateApp()
        {
            Debug.Log("[Facebook stand-in] app activated");
        }

        /// <summary>
        /// valueToSum is ignored, and parameters only reach the log; the real SDK sends the event
        /// with both to Facebook.
        /// </summary>
        public static void LogAppEvent(string logEvent, float? valueToSum = null, Dictionary<string, object> parameters = null)
        {
            var line = "[Facebook stand-in] app event " + logEvent;
            if (parameters != null)
            {
                foreach (var pair in parameters)
                {
                    line = line + " " + pair.Key + "=" + pair.Value;
                }
            }
            Debug.Log(line);
        }

        /// <summary>
        /// permissions is ignored and no login dialog appears; the real SDK asks the user to grant
        /// these read permissions.
        /// </summary>
        public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            var cancelled = CancelNextLogin;
            CancelNextLogin = false;
            var answer = new Dictionary<string, object>();
            if (cancelled)
            {
                answer["cancelled"] = true;
            }
            else
            {
                s_loggedIn = true;
                answer["user_id"] = UserId;
            }
            Debug.Log("[Facebook stand-in] login dialog: " + (cancelled ? "cancelled" : "logged in"));
            callback(new ResultBase(answer, null, cancelled));
        }

        // Answers "me" (id, name, picture) and "me/friends" (nobody) for the stand-in user.
        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback)
        {
            // The method and anything after '?', such as a fields list, are ignored, so "me"
            // always gives the same three keys, where the real Graph API answers with the fields
            // asked for.
            var path = query.Split('?')[0];
            var answer = new Dictionary<string, object>();
            string error = null;
            if (path == "me")
            {
                var data = new Dictionary<string, object>();
                data["url"] = "https://example.invalid/facebook/" + UserId + "/picture.png";
                var picture = new Dictionary<string, object>();
                picture["data"] = data;
                answer["id"] = UserId;
                answer["name"] = "Stand-in Player";
                answer["picture"] = picture;
            }
            else if (path == "me/friends")
            {
                answer["data"] = new List<object>();
            }
            else
            {
                error = "Unknown path: " + path;
                answer["error"] = error;
            }
            callback(new ResultBase(answer, error, false));
        }

        /// <summary>
        /// to, filters, excludeIds, maxRecipients and data are ignored and no dialog is shown;
        /// unlike the real SDK, every request answers cancelled.
        /// </summary>
        public static void AppRequest(string message, IEnumerable<string> to = null, IEnumerable<object> filters = null,
            IEnumerable<string> excludeIds = null, int? maxRecipients = null, string data = "", string title = "",
            FacebookDelegate<IAppRequestResult> callback = null)
        {
            Debug.Log("[Facebook stand-in] app request dialog \"" + title + "\": " + message + "; the user closes it");
            if (callback != null)
            {
                var answer = new Dictionary<string, object>();
                answer["cancelled"] = true;
                callback(new ResultBase(answer, null, true));
            }
        }
    }
}
