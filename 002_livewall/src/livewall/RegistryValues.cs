using System;
using System.Collections.Generic;
using System.Drawing;
using Microsoft.Win32;
using Ninject.Modules;

namespace livewall
{
    /// <summary>
    /// Settings kept under HKCU\registryPath. They are read into memory by Initialize and written
    /// back by StoreValues.
    /// </summary>
    public class RegistryValues : IValues
    {
        private string registryPath;
        private Dictionary<string, string> values = new Dictionary<string, string>();

        /// <summary>
        /// The names set since the last store: only they are written, so a value that other code
        /// keeps under the same key (such as firstRun) is left as it is.
        /// </summary>
        private HashSet<string> changed = new HashSet<string>();

        private static Dictionary<string, string> defaults = new Dictionary<string, string>()
        {
            { "BackColor", Color.Black.ToArgb().ToString() },
            { "CurrentVersion", "0.0.0.0" },
            { "Interval", "15" },
            { "CurrentSet", "-1" },
        };

        public RegistryValues(string registryPath)
        {
            this.registryPath = registryPath;
            Initialize();
        }

        public string this[string name]
        {
            get
            {
                string value;
                if (values.TryGetValue(name, out value) || defaults.TryGetValue(name, out value))
                    return value;
                return "";
            }
            set
            {
                values[name] = value ?? "";
                changed.Add(name);
            }
        }

        public bool ValueExists(string name)
        {
            return values.ContainsKey(name);
        }

        public void StoreValues()
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey(registryPath))
            {
                foreach (var name in changed)
                    key.SetValue(name, values[name]);
            }
            changed.Clear();
        }

        public void Initialize()
        {
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(registryPath))
            {
                if (key == null)
                    return;
                foreach (string name in key.GetValueNames())
                    values[name] = Convert.ToString(key.GetValue(name));
            }
        }
    }

    sealed class RegistryValuesModule : NinjectModule
    {
        private string registryPath;

        public RegistryValuesModule(string registryPath)
        {
            this.registryPath = registryPath;
        }

        public override void Load()
        {
            Bind<IValues>().ToConstant(new RegistryValues(registryPath));
        }
    }
}
