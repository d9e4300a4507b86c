// Stand-in for the Unity engine's Application (UnityEngine); not the real engine.
using System;
using System.IO;
using System.Reflection;

namespace UnityEngine
{
    public static class Application
    {
        // Raised by Quit once PlayerPrefs are written, as the engine does; the host decides what quitting means.
        public static event Action quitting;

        // The folder "persistent" beside the program.
        public static string persistentDataPath
        {
            get { return Directory.CreateDirectory(Path.Combine(AppContext.BaseDirectory, "persistent")).FullName; }
        }

        // The version of the running program's assembly.
        public static string version
        {
            get { return Assembly.GetEntryAssembly().GetName().Version.ToString(); }
        }

        public static void OpenURL(string url)
        {
            Debug.Log("Application.OpenURL: would open " + url);
        }

        public static void Quit()
        {
            Debug.Log("Application.Quit: would quit the application");
            PlayerPrefs.Save();
            if (quitting != null)
            {
                quitting();
            }
        }
    }
}
