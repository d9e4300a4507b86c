// Stand-in for the Facebook SDK's FB class (Facebook.Unity); no Facebook service is reached.
// One stand-in user (id, name, picture URL, no friends). Init succeeds at once; login succeeds at once for the
// stand-in user unless the test switch FB.CancelNextLogin (static bool, cleared after use) makes it answer
// cancelled. API answers the graph paths "me" (or the user's id), "me/friends" and "me/picture" from that user,
// reading the requested fields from the query. AppRequest logs the dialog and answers as closed with no
// recipients. All state is cleared on Engine.Resetting.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Facebook.Unity
{
    public delegate void InitDelegate();

    public delegate void FacebookDelegate<T>(T result) where T : IResult;

    public enum HttpMethod
    {
        GET,
        POST,
        DELETE
    }

    public static class FB
    {
        public static bool CancelNextLogin;

        private const string UserId = "100000000000001";
        private const string UserName = "Stand-in Player";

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
            Debug.Log("[Facebook stand-in] FB initialized");
            if (onInitComplete != null)
            {
                onInitComplete();
            }
        }

        public static void ActivateApp()
        {
            if (!CheckInitialized("ActivateApp"))
            {
                return;
            }
            Debug.Log("[Facebook stand-in] app activated");
        }

        public static void LogAppEvent(string logEvent, float? valueToSum = null, Dictionary<string, object> parameters = null)
        {
            if (!CheckInitialized("LogAppEvent"))
            {
                return;
            }
            var line = "[Facebook stand-in] app event " + logEvent;
            if (valueToSum.HasValue)
            {
                line = line + " value " + valueToSum.Value;
            }
            if (parameters != null)
            {
                foreach (var pair in parameters)
                {
                    line = line + " " + pair.Key + "=" + pair.Value;
                }
            }
            Debug.Log(line);
        }

        public static void LogInWithReadPermissions(IEnumerable<string> permissions, FacebookDelegate<ILoginResult> callback)
        {
            ILoginResult result;
            if (!CheckInitialized("LogInWithReadPermissions"))
            {
                result = new LoginResult(null, "FB.Init() has not been called", false, null);
            }
            else if (CancelNextLogin)
            {
                CancelNextLogin = false;
                Debug.Log("[Facebook stand-in] login dialog: the user cancels");
                var dictionary = new Dictionary<string, object>();
                dictionary["cancelled"] = true;
                result = new LoginResult(dictionary, null, true, null);
            }
            else
            {
                var granted = new List<string>();
                if (permissions != null)
                {
                    foreach (var permission in permissions)
                    {
                        granted.Add(permission);
                    }
                }
                s_loggedIn = true;
                Debug.Log("[Facebook stand-in] login dialog: " + UserName + " logs in granting " + string.Join(",", granted));
                var dictionary = new Dictionary<string, object>();
                dictionary["user_id"] = UserId;
                dictionary["granted_permissions"] = string.Join(",", granted);
                result = new LoginResult(dictionary, null, false, new AccessToken(UserId));
            }
            if (callback != null)
            {
                callback(result);
            }
        }

        public static void API(string query, HttpMethod method, FacebookDelegate<IGraphResult> callback)
        {
            IGraphResult result;
            if (!CheckInitialized("API"))
            {
                result = GraphError("FB.Init() has not been called", "Exception", 0);
            }
            else if (!s_loggedIn)
            {
                result = GraphError("An active access token must be used to query information about the current user.", "OAuthException", 2500);
            }
            else
            {
                result = AnswerGraph(query, method);
            }
            if (callback != null)
            {
                callback(result);
            }
        }

        public static void AppRequest(string message, IEnumerable<string> to = null, IEnumerable<object> filters = null,
            IEnumerable<string> excludeIds = null, int? maxRecipients = null, string data = "", string title = "",
            FacebookDelegate<IAppRequestResult> callback = null)
        {
            IAppRequestResult result;
            if (!CheckInitialized("AppRequest"))
            {
                result = new AppRequestResult(null, "FB.Init() has not been called", false, null, null);
            }
            else
            {
                var line = "[Facebook stand-in] app request dialog \"" + title + "\": " + message;
                if (to != null)
                {
                    line = line + " to " + string.Join(",", to);
                }
                if (maxRecipients.HasValue)
                {
                    line = line + " (at most " + maxRecipients.Value + ")";
                }
                Debug.Log(line + "; the user closes it without choosing anyone");
                var dictionary = new Dictionary<string, object>();
                dictionary["cancelled"] = true;
                result = new AppRequestResult(dictionary, null, true, null, new List<string>());
            }
            if (callback != null)
            {
                callback(result);
            }
        }

        private static bool CheckInitialized(string call)
        {
            if (!s_initialized)
            {
                Debug.LogError("[Facebook stand-in] FB." + call + " called before FB.Init()");
                return false;
            }
            return true;
        }

        // Reads "path?fields=a,b{c},d.x(y)&other=..." and answers from the stand-in user.
        private static IGraphResult AnswerGraph(string query, HttpMethod method)
        {
            if (method != HttpMethod.GET)
            {
                return GraphError("The stand-in answers only GET requests", "GraphMethodException", 100);
            }
            var text = query != null ? query.Trim() : "";
            var path = text;
            var queryString = "";
            int mark = text.IndexOf('?');
            if (mark >= 0)
            {
                path = text.Substring(0, mark);
                queryString = text.Substring(mark + 1);
            }
            var segments = new List<string>();
            foreach (var segment in path.Split('/'))
            {
                if (segment.Length > 0)
                {
                    segments.Add(segment);
                }
            }
            // A leading version segment such as "v2.10" is not part of the path.
            if (segments.Count > 0 && segments[0].Length > 1 && segments[0][0] == 'v' && char.IsDigit(segments[0][1]))
            {
                segments.RemoveAt(0);
            }
            List<string> fields = null;
            foreach (var pair in queryString.Split('&'))
            {
                int equals = pair.IndexOf('=');
                if (equals > 0 && pair.Substring(0, equals) == "fields")
                {
                    fields = SplitFields(Uri.UnescapeDataString(pair.Substring(equals + 1)));
                }
            }
            if (segments.Count == 0 || (segments[0] != "me" && segments[0] != UserId))
            {
                return GraphError("(#803) Some of the aliases you requested do not exist: " + path, "OAuthException", 803);
            }
            if (segments.Count == 1)
            {
                if (fields == null)
                {
                    fields = new List<string>();
                    fields.Add("id");
                    fields.Add("name");
                }
                var user = new Dictionary<string, object>();
                for (int i = 0; i < fields.Count; i++)
                {
                    var field = fields[i];
                    if (field == "id")
                    {
                        user["id"] = UserId;
                    }
                    else if (field == "name")
                    {
                        user["name"] = UserName;
                    }
                    else if (field == "picture")
                    {
                        user["picture"] = Picture();
                    }
                    else if (field == "friends")
                    {
                        user["friends"] = Friends();
                    }
                }
                return new GraphResult(user, null);
            }
            if (segments.Count == 2 && segments[1] == "friends")
            {
                return new GraphResult(Friends(), null);
            }
            if (segments.Count == 2 && segments[1] == "picture")
            {
                return new GraphResult(Picture(), null);
            }
            return GraphError("Unknown path components: /" + string.Join("/", segments.GetRange(1, segments.Count - 1)),
                "OAuthException", 2500);
        }

        // "id,name,picture.type(large),friends{name}" -> id, name, picture, friends
        private static List<string> SplitFields(string text)
        {
            var fields = new List<string>();
            int depth = 0;
            int start = 0;
            for (int i = 0; i <= text.Length; i++)
            {
                char c = i < text.Length ? text[i] : ',';
                if (c == '(' || c == '{')
                {
                    depth++;
                }
                else if (c == ')' || c == '}')
                {
                    depth--;
                }
                else if (c == ',' && depth <= 0)
                {
                    var field = text.Substring(start, i - start).Trim();
                    int end = field.IndexOfAny(new char[] { '.', '(', '{' });
                    if (end >= 0)
                    {
                        field = field.Substring(0, end);
                    }
                    if (field.Length > 0)
                    {
                        fields.Add(field);
                    }
                    start = i + 1;
                }
            }
            return fields;
        }

        private static Dictionary<string, object> Picture()
        {
            var data = new Dictionary<string, object>();
            data["is_silhouette"] = false;
            data["url"] = "https://example.invalid/facebook/" + UserId + "/picture.png";
            var picture = new Dictionary<string, object>();
            picture["data"] = data;
            return picture;
        }

        private static Dictionary<string, object> Friends()
        {
            var summary = new Dictionary<string, object>();
            summary["total_count"] = 0L;
            var friends = new Dictionary<string, object>();
            friends["data"] = new List<object>();
            friends["summary"] = summary;
            return friends;
        }

        private static IGraphResult GraphError(string message, string type, int code)
        {
            var error = new Dictionary<string, object>();
            error["message"] = message;
            error["type"] = type;
            error["code"] = (long)code;
            var dictionary = new Dictionary<string, object>();
            dictionary["error"] = error;
            Debug.LogWarning("[Facebook stand-in] graph error: " + message);
            return new GraphResult(dictionary, message);
        }
    }
}
