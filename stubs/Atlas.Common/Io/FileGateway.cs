// Stands in for the maker's shared library Atlas.Common.
using System;
using System.Collections.Generic;
using System.IO;
using Atlas.Common.Logging;

namespace Atlas.Common.Io
{
    public class FileGateway : IFileGateway
    {
        private readonly ILogger _logger;

        public FileGateway(ILogger logger)
        {
            _logger = logger;
        }

        public bool DirectoryExists(string path)
        {
            return Directory.Exists(path);
        }

        public void CreateDirectory(string path)
        {
            Directory.CreateDirectory(path);
        }

        /// <summary>
        /// With removeReadOnlyAttributes, read-only files inside the folder are made writable first,
        /// since Directory.Delete refuses them.
        /// </summary>
        public void DeleteFolder(string path, bool recursive, bool removeReadOnlyAttributes)
        {
            if (removeReadOnlyAttributes)
            {
                var option = recursive ? SearchOption.AllDirectories : SearchOption.TopDirectoryOnly;
                foreach (var file in Directory.GetFiles(path, "*", option))
                {
                    var attributes = File.GetAttributes(file);
                    if ((attributes & FileAttributes.ReadOnly) != 0)
                    {
                        File.SetAttributes(file, attributes & ~FileAttributes.ReadOnly);
                    }
                }
            }

            Directory.Delete(path, recursive);
        }

        public IEnumerable<string> GetDirectories(string path)
        {
            return Directory.GetDirectories(path);
        }

        public IEnumerable<string> GetFilesInFolder(string folder)
        {
            return Directory.GetFiles(folder);
        }

        public IEnumerable<string> GetFilesInFolder(string folder, string searchPattern)
        {
            return Directory.GetFiles(folder, searchPattern);
        }

        public DateTime GetLastWriteTime(string path)
        {
            return File.GetLastWriteTime(path);
        }

        public Stream OpenFile(string path, FileMode mode, FileAccess access, FileShare share)
        {
            return File.Open(path, mode, access, share);
        }

        public Stream CreateFile(string path)
        {
            return File.Create(path);
        }

        public bool TryDelete(string path)
        {
            try
            {
                File.Delete(path);
                return true;
            }
            catch (Exception ex)
            {
                _logger.Error("Could not delete " + path, ex);
                return false;
            }
        }

        public bool TryAppendText(string path, string text)
        {
            try
            {
                File.AppendAllText(path, text);
                return true;
            }
            catch (Exception ex)
            {
                _logger.Error("Could not append text to " + path, ex);
                return false;
            }
        }

        public Maybe<IEnumerable<string>> TryGetFilesInFolder(string folder, string searchPattern)
        {
            try
            {
                return Maybe<IEnumerable<string>>.Just(Directory.GetFiles(folder, searchPattern));
            }
            catch (Exception ex)
            {
                _logger.Error("Could not list the files in " + folder, ex);
                return Maybe<IEnumerable<string>>.Nothing;
            }
        }

        public Maybe<DateTime> TryGetLastWriteTime(string path)
        {
            try
            {
                return Maybe<DateTime>.Just(File.GetLastWriteTime(path));
            }
            catch (Exception ex)
            {
                _logger.Error("Could not read the last write time of " + path, ex);
                return Maybe<DateTime>.Nothing;
            }
        }
    }
}
