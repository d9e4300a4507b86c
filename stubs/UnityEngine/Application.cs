// Stand-in for the Unity engine's Application (UnityEngine); not the real engine.
using System;
using System.IO;

namespace UnityEngine
{
    public static class Application
    {
        // Raised by Quit; the host decides what quitting means.
        public static event Action quitting;

        // The folder "persistent" beside the program.
        public static string persistentDataPath
        {
            get { return Directory.CreateDirectory(Path.Combine(AppContext.BaseDirectory, "persistent")).FullName; }
        }

        public static void OpenURL(string url)
        {
            Debug.Log("Application.OpenURL: would open " + url);
        }

        public static void Quit()
        {
            Debug.Log("Application.Quit: would quit the application");
            if (quitting != null)
            {
                quitting();
            }
        }
    }
}
