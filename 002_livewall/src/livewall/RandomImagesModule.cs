/*
 * Passes the stored recent-images list to RandomImage as its string constructor argument, and
 * binds RandomImage and IRandomImage in singleton scope.
 */
using Ninject.Modules; 

namespace livewall
{
    internal sealed class RandomImagesModule : NinjectModule
    {
        private string _recent;

        public RandomImagesModule(string recent)
        {
            _recent = recent;

        }

        public override void Load()
        {
            Bind<string>().ToConstant(_recent).WhenInjectedInto<RandomImage>();
            Bind<RandomImage>().ToSelf().InSingletonScope();
            Bind<IRandomImage>().To<RandomImage>().InSingletonScope();

        }
    }
}
