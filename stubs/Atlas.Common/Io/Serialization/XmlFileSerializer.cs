// Stands in for the maker's shared library Atlas.Common.
using System;
using System.IO;
using System.Xml.Serialization;
using Atlas.Common.Logging;

namespace Atlas.Common.Io.Serialization
{
    /// <summary>
    /// Saves and loads a T as XML (XmlSerializer) through the file gateway.
    /// </summary>
    public class XmlFileSerializer<T>
    {
        private readonly IFileGateway _fileGateway;
        private readonly ILogger _logger;
        private readonly XmlSerializer _serializer = new XmlSerializer(typeof(T));

        public XmlFileSerializer(IFileGateway fileGateway, ILogger logger)
        {
            _fileGateway = fileGateway;
            _logger = logger;
        }

        /// <summary>
        /// Writes the value to the file, replacing what was there.
        /// </summary>
        public void Serialize(T value, string path)
        {
            using (var stream = _fileGateway.CreateFile(path))
            {
                _serializer.Serialize(stream, value);
            }
        }

        /// <summary>
        /// Nothing when the file is missing, or (logged) when it cannot be read as a T.
        /// </summary>
        public Maybe<T> TryDeserialize(string path)
        {
            try
            {
                using (var stream = _fileGateway.OpenFile(path, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    return Maybe<T>.Just((T)_serializer.Deserialize(stream));
                }
            }
            catch (FileNotFoundException)
            {
                return Maybe<T>.Nothing;
            }
            catch (DirectoryNotFoundException)
            {
                return Maybe<T>.Nothing;
            }
            catch (Exception ex)
            {
                _logger.Error("Could not read " + path, ex);
                return Maybe<T>.Nothing;
            }
        }
    }
}
