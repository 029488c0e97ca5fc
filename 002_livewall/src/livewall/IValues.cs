namespace livewall
{
    /// <summary>
    /// The program's stored settings, by name. A name never stored reads as "" unless it has a
    /// default.
    /// </summary>
    public interface IValues
    {
        string this[string name] { get; set; }
        bool ValueExists(string name);
        void StoreValues();
        void Initialize();
    }
}
