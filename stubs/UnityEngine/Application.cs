// Stand-in for the Unity engine's Application (UnityEngine); not the real engine.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        /// <summary>
        /// The folder "persistent" beside the program; made when first asked for.
        /// </summary>
        public static string persistentDataPath
        {
            get
            {
                var path = Path.Combine(AppContext.BaseDirectory, "persistent");
                Directory.CreateDirectory(path);
                return path;
            }
        }

        public static void OpenURL(string url)
        {
            Debug.Log("Application.OpenURL: would open " + url);
        }

        public static void Quit()
        {
            Debug.Log("Application.Quit: would quit the application");
        }
    }
}
