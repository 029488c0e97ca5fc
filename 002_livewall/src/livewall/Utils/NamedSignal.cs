using System;
using System.IO;
using System.Threading;

namespace livewall.Utils
{
    /// <summary>
    /// A name that one process holds and others can see, like a named mutex: a locked file in the
    /// temporary folder. Mono keeps named mutexes inside their process; file locks reach every
    /// process on both runtimes.
    /// </summary>
    class NamedSignal : IDisposable
    {
        private FileStream file;

        public NamedSignal(bool initiallyOwned, string name)
        {
            bool createdNew;
            Take(name, out createdNew);
        }

        public NamedSignal(bool initiallyOwned, string name, out bool createdNew)
        {
            Take(name, out createdNew);
        }

        private static string PathOf(string name)
        {
            return Path.Combine(Path.GetTempPath(), name + ".signal");
        }

        private void Take(string name, out bool createdNew)
        {
            file = new FileStream(PathOf(name), FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.ReadWrite | FileShare.Delete);
            try
            {
                file.Lock(0, 1);
                createdNew = true;
            }
            catch (IOException)
            {
                createdNew = false;
            }
        }

        /// <summary>
        /// The signal another process holds; throws WaitHandleCannotBeOpenedException when none
        /// does.
        /// </summary>
        public static NamedSignal OpenExisting(string name)
        {
            if (File.Exists(PathOf(name)))
            {
                using (var probe = new FileStream(PathOf(name), FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite | FileShare.Delete))
                {
                    try
                    {
                        probe.Lock(0, 1);
                        probe.Unlock(0, 1);
                    }
                    catch (IOException)
                    {
                        return new NamedSignal();
                    }
                }
            }
            throw new WaitHandleCannotBeOpenedException(name);
        }

        private NamedSignal()
        {
        }

        public void Close()
        {
            if (file != null)
                file.Dispose();
        }

        public void Dispose()
        {
            Close();
        }
    }
}
