/*
 * Runs the logonmod program's private Main in-process through reflection, with console output
 * captured. Each test uses a registry prepared by TestSupport.MakeWindowsRegistry and a temporary
 * working folder. Every test starts with OEMBackground at 7, so any other value shows that Main
 * wrote it. The cases are an administrator setting a large picture that must be written under
 * 256,000 bytes, an empty or absent argument switching the custom picture off, a missing file
 * changing nothing, and a non-administrator being refused. The assembly attribute turns off
 * parallel tests because these tests change process-wide state: the registry, Console.Out and the
 * current directory.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Security.Principal;
using System.Threading;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    public class LogonmodTests : IDisposable
    {
        const string BackgroundKey = @"SOFTWARE\Microsoft\Windows\CurrentVersion\Authentication\LogonUI\Background";
        /// <summary>
        /// A GUID-named folder for each instance, so separate tests never share files.
        /// </summary>
        readonly string dir = Path.Combine(Path.GetTempPath(), "logonmod-" + Guid.NewGuid().ToString("N"));
        readonly string oldDir = Environment.CurrentDirectory;

        public LogonmodTests()
        {
            TestSupport.MakeWindowsRegistry();
            Directory.CreateDirectory(dir);
            // Mono's system folder is "", so the picture lands under the working folder.
            Environment.CurrentDirectory = dir;
            // 7 is neither 0 nor 1, the two values the program is expected to write.
            SetOem(7);
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = oldDir;
            Directory.Delete(dir, true);
        }

        static void SetOem(int value)
        {
            using (var key = Registry.LocalMachine.OpenSubKey(BackgroundKey, true))
                key.SetValue("OEMBackground", value);
        }

        static object Oem()
        {
            using (var key = Registry.LocalMachine.OpenSubKey(BackgroundKey))
                return key.GetValue("OEMBackground");
        }

        string Written()
        {
            // Worked out on each call, because the result follows the current directory set in the
            // constructor.
            return Path.Combine(Path.Combine(Environment.SystemDirectory, "oobe\\Info\\Backgrounds"), "backgroundDefault.jpg");
        }

        static string Run(params string[] args)
        {
            var output = new StringWriter();
            var old = Console.Out;
            Console.SetOut(output);
            try
            {
                // Main is non-public, so it is found by reflection. args is wrapped in an object
                // array so it goes in as the single string[] parameter rather than being spread
                // into several arguments.
                typeof(logonmod.Program).GetMethod("Main", BindingFlags.Static | BindingFlags.NonPublic)
                    .Invoke(null, new object[] { args });
            }
            finally
            {
                // Restored in finally, so that a Main that throws does not leave later output
                // captured.
                Console.SetOut(old);
            }
            return output.ToString();
        }

        // Noise does not compress: at quality 90 this is well over the 256,000-byte limit.
        string NoisePicture()
        {
            var path = Path.Combine(dir, "noise.png");
            // A fixed seed gives the same noise on every run, so the size check is repeatable.
            var rnd = new Random(1);
            using (var bmp = new Bitmap(900, 700))
            {
                for (int y = 0; y < bmp.Height; y++)
                    for (int x = 0; x < bmp.Width; x++)
                        bmp.SetPixel(x, y, Color.FromArgb(rnd.Next(256), rnd.Next(256), rnd.Next(256)));
                bmp.Save(path, ImageFormat.Png);
                var eps = new EncoderParameters(1);
                eps.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 90L);
                var stream = new MemoryStream();
                bmp.Save(stream, Array.Find(ImageCodecInfo.GetImageEncoders(), c => c.MimeType == "image/jpeg"), eps);
                // Checks the premise: a picture that already encoded under the limit could not
                // show the program shrinking it.
                Assert.True(stream.Length >= 256000);
            }
            return path;
        }

        [Fact]
        public void AdminSetsPictureUnderTheLimit()
        {
            var output = Run(NoisePicture());

            Assert.Contains("Got admin", output);
            Assert.Equal(1, Oem());
            // The written file must end up below the limit that the same picture exceeds at
            // quality 90.
            Assert.True(new FileInfo(Written()).Length < 256000);
        }

        [Fact]
        public void NoPathSwitchesTheCustomPictureOff()
        {
            // No argument and an empty argument each set 0. The value is reset to 7 between them
            // so the second run is judged on its own.
            Assert.Contains("Got admin", Run());
            Assert.Equal(0, Oem());
            SetOem(7);
            Run("");
            Assert.Equal(0, Oem());
            Assert.False(File.Exists(Written()));
        }

        [Fact]
        public void MissingFileChangesNothing()
        {
            // A missing file prints nothing, not even the admin check, and leaves 7 in place.
            Assert.Equal("", Run(Path.Combine(dir, "missing.jpg")));
            Assert.Equal(7, Oem());
        }

        [Fact]
        public void UserWhoIsNotAdministratorIsRefused()
        {
            var old = Thread.CurrentPrincipal;
            // On Mono a WindowsIdentity's token is the user id: 65534 is nobody, not in root.
            Thread.CurrentPrincipal = new WindowsPrincipal(new WindowsIdentity(new IntPtr(65534)));
            try
            {
                Assert.Contains("No admin", Run(NoisePicture()));
            }
            finally
            {
                // The principal is restored in finally, so the refused identity never leaks into
                // later tests.
                Thread.CurrentPrincipal = old;
            }
            Assert.Equal(7, Oem());
            Assert.False(File.Exists(Written()));
        }
    }
}
