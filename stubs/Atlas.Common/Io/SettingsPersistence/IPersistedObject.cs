// Stands in for the maker's shared library Atlas.Common.
namespace Atlas.Common.Io.SettingsPersistence
{
    /// <summary>
    /// An object that a persister saves; it supplies the defaults used when nothing is saved yet.
    /// </summary>
    public interface IPersistedObject<T>
    {
        T CreateDefaultSettings();
    }
}
