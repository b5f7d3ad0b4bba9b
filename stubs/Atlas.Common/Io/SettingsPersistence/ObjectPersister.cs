// Stands in for the maker's shared library Atlas.Common.
using System.IO;
using Atlas.Common.Io.Serialization;

namespace Atlas.Common.Io.SettingsPersistence
{
    /// <summary>
    /// Saves and loads a T as the file FileName in FolderPath.
    /// </summary>
    public abstract class ObjectPersister<T>
        where T : IPersistedObject<T>, new()
    {
        private readonly XmlFileSerializer<T> _serializer;

        protected ObjectPersister(XmlFileSerializer<T> serializer)
        {
            _serializer = serializer;
        }

        public string FileName { get; set; }

        public string FolderPath { get; set; }

        /// <summary>
        /// The saved value, or the defaults when the file is missing or unreadable; never null.
        /// </summary>
        public T LoadFromFile()
        {
            return _serializer.TryDeserialize(FilePath).Fold(
                ifSome: value => value != null ? value : new T().CreateDefaultSettings(),
                ifNone: () => new T().CreateDefaultSettings());
        }

        public void SaveToFile(T value)
        {
            _serializer.Serialize(value, FilePath);
        }

        private string FilePath => Path.Combine(FolderPath, FileName);
    }
}
