using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using livewall;
using livewall.DesktopManager;
using livewall.GlobalValues;

namespace Tests
{
    // Takes the place of user32's SystemParametersInfo in Wallpaper.API and keeps the calls.
    class Recorder : ISetSystemParametersInfo
    {
        public List<string> Calls = new List<string>();
        public int SystemParametersInfo_(int uAction, int uParam, string lpvParam, int fuWinIni)
        {
            Calls.Add(uAction + " " + lpvParam);
            return 1;
        }
    }

    static class TestSupport
    {
        // The repository root, from tests/bin/<configuration>/net48.
        public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", ".."));
        public static readonly string Temp = Path.Combine(Path.GetTempPath(), "livewall-tests-" + Process.GetCurrentProcess().Id);

        static bool registryMade;
        static bool started;

        static TestSupport()
        {
            // Before anything reads them: the program's folders go to a temporary folder.
            Directory.CreateDirectory(Temp);
            Globals.AppName = "livewall-test";
            Globals.AppFolder = Path.Combine(Temp, "app");
            Globals.PicFolder = Path.Combine(Temp, "pictures");
            Directory.CreateDirectory(Globals.AppFolder);
            Directory.CreateDirectory(Globals.PicFolder);
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures));
        }

        // Runs the stand-in that makes the registry keys Windows always has.
        public static void MakeWindowsRegistry()
        {
            if (registryMade) return;
            var p = Process.Start(new ProcessStartInfo("bash", Path.Combine(Root, "stubs", "registry.sh")) { UseShellExecute = false });
            p.WaitForExit();
            registryMade = true;
        }

        // A new database file and registry key, wired by Services as the program does.
        public static Database Fresh()
        {
            MakeWindowsRegistry();
            // A save the last test left running (closing the options window starts one) ends first.
            if (started)
                WaitForSave(Services.Get<Database>());
            started = true;
            string name = Guid.NewGuid().ToString("N");
            Globals.DatabasePath = Path.Combine(Temp, name + ".db");
            Globals.RegistryPath = "Software\\livewall-test\\" + name;
            Services.Initialize();
            var database = Services.Get<Database>();
            // Clears the id counters that an earlier database left.
            database.ImmediateUpdate();
            Services.Get<livewall.Sets.SetGroups>().FastInit();
            livewall.Sets.Set.Current = livewall.Sets.Set.Main;
            return database;
        }

        // Database's adapters are static, so a save still running would write through the ones
        // that a new Database puts in place. Update's worker may not have begun the save yet.
        public static void WaitForSave(Database database)
        {
            var worker = (System.ComponentModel.BackgroundWorker)typeof(Database).GetField("updateWorker", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(database);
            while (worker.IsBusy)
                System.Windows.Forms.Application.DoEvents();
        }

        public static string Picture(string name, int width, int height, Color color)
        {
            string path = Path.Combine(Temp, name);
            using (var bmp = new Bitmap(width, height))
            {
                using (var g = Graphics.FromImage(bmp))
                    g.Clear(color);
                bmp.Save(path, ImageFormat.Png);
            }
            return path;
        }

        // A web server on 127.0.0.1 answering every request with what answer gives then.
        public static HttpListener Serve(Func<byte[]> answer, out string url)
        {
            var listener = new HttpListener();
            int port = 18000 + new Random().Next(2000);
            url = "http://127.0.0.1:" + port + "/";
            listener.Prefixes.Add(url);
            listener.Start();
            new Thread(() =>
            {
                try
                {
                    while (true)
                    {
                        var context = listener.GetContext();
                        var bytes = answer();
                        context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                        context.Response.Close();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            return listener;
        }

        [DllImport("libc")] static extern int dup(int fd);
        [DllImport("libc")] static extern int dup2(int fd, int fd2);
        [DllImport("libc")] static extern int fflush(IntPtr stream);
        [DllImport("libc")] static extern int open(string path, int flags, int mode);
        [DllImport("libc")] static extern int close(int fd);
        [DllImport("libc")] static extern int readlink(string path, byte[] buf, int size);

        // The files this process holds open.
        public static List<string> OpenFiles()
        {
            var files = new List<string>();
            var buf = new byte[4096];
            foreach (var fd in Directory.GetFiles("/proc/self/fd"))
            {
                int n = readlink(fd, buf, buf.Length);
                if (n > 0)
                    files.Add(System.Text.Encoding.UTF8.GetString(buf, 0, n));
            }
            return files;
        }

        // What native code (the Windows stand-ins) prints while the action runs.
        public static string NativeOutput(Action action)
        {
            string file = Path.Combine(Temp, Guid.NewGuid().ToString("N") + ".out");
            int fd = open(file, 0x241, 420);
            fflush(IntPtr.Zero);
            int saved = dup(1);
            dup2(fd, 1);
            try
            {
                action();
            }
            finally
            {
                fflush(IntPtr.Zero);
                dup2(saved, 1);
                close(saved);
                close(fd);
            }
            return File.ReadAllText(file);
        }
    }
}
