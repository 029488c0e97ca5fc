using System.Diagnostics;
using System.IO;

namespace Tests
{
    static class TestSupport
    {
        // The repository root, from tests/bin/<configuration>/net48.
        public static readonly string Root = Path.GetFullPath(Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", ".."));

        static bool registryMade;

        // Runs the stand-in that makes the registry keys Windows always has.
        public static void MakeWindowsRegistry()
        {
            if (registryMade) return;
            var p = Process.Start(new ProcessStartInfo("bash", Path.Combine(Root, "stubs", "registry.sh")) { UseShellExecute = false });
            p.WaitForExit();
            registryMade = true;
        }
    }
}
