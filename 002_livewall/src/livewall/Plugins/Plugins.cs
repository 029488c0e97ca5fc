namespace livewall.Plugins
{
    /// <summary>
    /// A source of pictures. LoadPlugins loads none, so these stay empty of implementations.
    /// </summary>
    public interface IPlugin : System.IDisposable
    {
        void Clear();
    }

    public interface IImageRetriever
    {
        string[] Images();
    }

    public static class PluginManager
    {
        public static void SaveState(IPlugin plugin)
        {
        }
    }
}
