using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace System.Runtime.CompilerServices
{
    [AttributeUsage(AttributeTargets.Method, Inherited = false)]
    sealed class ModuleInitializerAttribute : Attribute { }
}

namespace CameraController.Tests
{
    /// <summary>
    /// Gives the tests a fresh working folder (set.ini, user/, log/ …) and fresh program-folder
    /// data (db/, PresetImg/), and points the native stand-in at folders inside it. It runs as the
    /// test assembly loads: the program takes paths from the working folder into statics.
    /// </summary>
    static class TestSetup
    {
        public static readonly string WorkFolder = Path.Combine(Path.GetTempPath(), "camera-controller-tests");
        static bool done;

        [System.Runtime.CompilerServices.ModuleInitializer]
        public static void Start()
        {
            if (done) return;
            done = true;
            if (Directory.Exists(WorkFolder)) Directory.Delete(WorkFolder, true);
            Directory.CreateDirectory(WorkFolder);
            Directory.SetCurrentDirectory(WorkFolder);
            foreach (string folder in new[] { "db", "PresetImg" })
            {
                string path = Path.Combine(Application.StartupPath, folder);
                if (Directory.Exists(path)) Directory.Delete(path, true);
            }
            Environment.SetEnvironmentVariable("CAMCTRL_MAIL_DIR", Path.Combine(WorkFolder, "mail"));
            Environment.SetEnvironmentVariable("CAMCTRL_UPLOAD_DIR", Path.Combine(WorkFolder, "upload"));
            Environment.SetEnvironmentVariable("CAMCTRL_SOFTWARE_FILE", Path.Combine(WorkFolder, "software.txt"));
        }
    }
}
