/*
 * Downloads one file synchronously with a WebClient into Globals.PicFolder. The download method
 * records success in Complete instead of throwing.
 */
using System;
using System.IO;
using System.Net;
using livewall.GlobalValues;

namespace livewall.Utils
{
    /// <summary>
    /// Downloads one picture into the pictures folder, under the name it has on the site.
    /// </summary>
    class DownloadFile : IDisposable
    {
        private Uri url;
        private WebClient client = new WebClient();

        public string FilePath { get; private set; }
        public bool Complete { get; private set; }

        public DownloadFile(Uri url)
        {
            this.url = url;
            // The last segment of the unescaped path names the file; e.g. a URL ending in
            // a%20b.jpg gives "a b.jpg" in the pictures folder.
            FilePath = Path.Combine(Globals.PicFolder, Path.GetFileName(Uri.UnescapeDataString(url.LocalPath)));
        }

        public void download()
        {
            try
            {
                client.DownloadFile(url, FilePath);
                Complete = true;
            }
            catch (Exception)
            {
                // Any failure leaves Complete false.
                Complete = false;
            }
        }

        public void Dispose()
        {
            client.Dispose();
        }
    }
}
