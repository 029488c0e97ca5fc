/*
 * Registers NotificationIcon in Ninject as one shared instance.
 */
using Ninject.Modules;


namespace livewall
{
    public class NotificationIconModule : NinjectModule
    {
        public override void Load()
        {

            Bind<NotificationIcon>().ToSelf().InSingletonScope();
        }
    }
}
