/*
 * Sets the Windows logon screen background to the image file given as the first command-line
 * argument, but only when the process runs in the Administrator role. Main checks the argument and
 * the role, then SetLogonScreen chooses a registry location by the OS major version. On version 6
 * and above, SetLogonScreen also re-encodes the image as a JPEG into the system OEM backgrounds
 * folder, lowering the quality until the file is small enough. GetEncoderInfo supplies the JPEG
 * codec to both encoding loops, and TestCompression is a separate size report that Main never
 * calls.
 */
using System;
using System.IO;
using Microsoft.Win32;
using System.Threading;
using System.Drawing;
using System.Drawing.Imaging;
using System.Security.Principal;

namespace logonmod {
    class Program {
        static void Main(string[] args) {


            string fullpath = "";
            if (args.Length > 0) {
                fullpath = args[0];
            }

            // A missing file exits silently, but an empty path goes on, so SetLogonScreen then
            // writes an empty wallpaper value or an OEMBackground of 0.
            if (!File.Exists(fullpath) && fullpath.Length > 0) {
                return;
            }

            AppDomain myDomain = Thread.GetDomain();
            // Without this policy, Thread.CurrentPrincipal is not a WindowsPrincipal and the cast
            // on the next line fails.
            myDomain.SetPrincipalPolicy(PrincipalPolicy.WindowsPrincipal);
            WindowsPrincipal myPrincipal = (WindowsPrincipal)Thread.CurrentPrincipal;

            if (myPrincipal.IsInRole(WindowsBuiltInRole.Administrator)) {
                Console.WriteLine("Got admin");
                SetLogonScreen(fullpath);
            } else {
                Console.WriteLine("No admin");
            }



        }



        /// <summary>
        /// Major version 5 maps to "XP", and 6 or higher maps to "VISTA", so every later release
        /// takes the VISTA branch. Anything lower returns "Windows", which SetLogonScreen ignores.
        /// </summary>
        static string OS() {
            if (Environment.OSVersion.Version.Major == 5) {
                return "XP";
            } else if (Environment.OSVersion.Version.Major >= 6) {
                return "VISTA";
            } else {
                return "Windows";
            }
        }



        /// <summary>
        /// Saves test.jpg in the working directory at qualities 100, 90, …, 10 and prints each size
        /// as a ratio of the source file's size. The printed percentage is already decremented, so
        /// the first line shows 90 for the file saved at 100.
        /// </summary>
        public static void TestCompression(string filename) {

            ImageCodecInfo ici;
            Encoder e;
            EncoderParameter ep;
            EncoderParameters eps;
            long qualityValue = 100l;
            string savefilename = "test.jpg";

            ici = GetEncoderInfo("image/jpeg");
            e = Encoder.Quality;
            eps = new EncoderParameters(1);
            ep = new EncoderParameter(e, qualityValue);
            eps.Param[0] = ep;

            FileInfo f = new FileInfo(filename);
            int size1 = (int)f.Length;

            do {
                Bitmap b = new Bitmap(filename);
                b.Save(savefilename, ici, eps);
                b.Dispose();

                f = new FileInfo(savefilename);
                qualityValue -= 10;
                eps.Param[0] = new EncoderParameter(e, qualityValue);
        
                Console.WriteLine("{0}% => {1} bytes ({2})", qualityValue, f.Length, ((float)f.Length / (float)size1));
            } while (qualityValue != 0);

        }

        public static void SetLogonScreen(string filename) {


            if (OS() == "XP") {

                // The XP logon screen shows the wallpaper of the default profile, not the user's.
                using (var key = Registry.Users.OpenSubKey(@".DEFAULT\Control Panel\Desktop",
                         RegistryKeyPermissionCheck.ReadWriteSubTree,
                         System.Security.AccessControl.RegistryRights.FullControl)) {
                    // Only the registry value is written, so the logon screen shows it from the
                    // next logon.
                    key.SetValue("Wallpaper", filename);
                }
            } else if (OS() == "VISTA") {
                // This requires administrator privelages.
                using (var LogonKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Authentication\LogonUI\Background", true)) {

                    //Things don't work unless you set this value first.
                    LogonKey.SetValue("OEMBackground", (filename.Length == 0 ? 0 : 1));
                    // Clearing the background stops here, after the flag is set to 0, without
                    // touching any file.
                    if (filename.Length == 0) return;
                    
                    string backgroundPath = Path.Combine(Environment.SystemDirectory, "oobe\\Info\\Backgrounds");
                    if (!Directory.Exists(backgroundPath)) {
                        Directory.CreateDirectory(backgroundPath);
                    }
                    string oemWallpaperPath = Path.Combine(backgroundPath, "backgroundDefault.jpg");


                    ImageCodecInfo ici;
                    Encoder e;
                    EncoderParameter ep;
                    EncoderParameters eps;
                    long qualityValue = 90l; // Start with a medium size jpg, so it fits into our 256kb limit.

                    ici = GetEncoderInfo("image/jpeg");
                    e = Encoder.Quality;
                    eps = new EncoderParameters(1);
                    ep = new EncoderParameter(e, qualityValue);
                    eps.Param[0] = ep;

                    FileInfo f = null;

                    // Each pass reloads the source and overwrites backgroundDefault.jpg, then
                    // tests the file just written. For example, a 300,000-byte save at 90 triggers
                    // a retry at 80. After the save at 10, quality reaches 0 and the loop ends
                    // even if the file is still 256,000 bytes or more.
                    do {
                        Bitmap b = new Bitmap(filename);
                        b.Save(oemWallpaperPath, ici, eps);
                        b.Dispose();

                        f = new FileInfo(oemWallpaperPath);
                        qualityValue -= 10;
                        eps.Param[0] = new EncoderParameter(e, qualityValue);

                    } while (qualityValue != 0 && f.Length >= (256 * 1000));


                 
                }

            }
        }

        /// <summary>
        /// Searches the installed encoders for an exact MIME type match and returns null when there
        /// is none.
        /// </summary>
        static private ImageCodecInfo GetEncoderInfo(String mimeType) {
            int j;
            ImageCodecInfo[] encoders;
            encoders = ImageCodecInfo.GetImageEncoders();
            for (j = 0; j < encoders.Length; ++j) {
                if (encoders[j].MimeType == mimeType)
                    return encoders[j];
            }
            return null;
        }

    }
}
