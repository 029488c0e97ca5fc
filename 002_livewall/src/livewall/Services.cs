using System.Collections.Generic;
using Ninject;
using Ninject.Modules;
using livewall.DesktopManager;
using livewall.GlobalValues;

namespace livewall
{
    // Description of StandardKernel:
    // NOTE that this is effectively a singleton 
    // since every injection takes place using the same kernel.
    static class Services
    {
        /// <summary>
        /// Every Get below goes through this one kernel, so it is null until Initialize has run.
        /// </summary>
        static IKernel kernel;

        // Description of the Initialize:
        // Creates Ninject kernel. 
        // Needed when the application first starts up in the Main function before any windows are created.
        // After the kernel is created, the calls to_kernel.Get<T>() will
        // result inthe  objects / dependencies of T being created and initialized.
        public static void Initialize()
        {
            kernel = new StandardKernel(
                new RegistryValuesModule(Globals.RegistryPath), 
                new DatabaseModule(Globals.DatabasePath), 
                new NotificationIconModule(), 
                new OptionForm(),
                new DesktopModule(),
                new SiteConnectionModule(Globals.UpdatesURL),
                new TaskbarNotifierModule(),
                new DatabaseUpgradeModule(),
                new livewall.Sets.SetsModule(),
                new livewall.Sets.SetGroupsModule(),
                new PhotoFrameModule());

            // RandomImagesModule is loaded only after the kernel exists, because its argument is
            // read from IValues, which the kernel itself provides.
            IValues values = kernel.Get<IValues>();
            kernel.Load(new RandomImagesModule(values["RecentImages"]));

        }

        /// <summary>
        /// These overloads only forward to the kernel; Initialize must have run before any of them
        /// is called.
        /// </summary>
        public static T Get<T>(params Ninject.Parameters.IParameter[] parameters)
        {
            return kernel.Get<T>(parameters);
        }


        public static T Get<T>()
        {
            return kernel.Get<T>();
        }

        /// <summary>
        /// The name picks a named binding instead of the default one.
        /// </summary>
        public static T Get<T>(string name)
        {
            return kernel.Get<T>(name);
        }

        public static IEnumerable<T> GetAll<T>(params Ninject.Parameters.IParameter[] parameters)
        {
            return kernel.GetAll<T>(parameters);
        }

    }
}
