// Stands in for the maker's shared library Atlas.Common.
using System;
using System.Collections.Generic;
using System.IO;

namespace Atlas.Common.Io
{
    /// <summary>
    /// A thin wrapper over System.IO. The Try* members log and swallow errors.
    /// </summary>
    public interface IFileGateway
    {
        bool DirectoryExists(string path);

        void CreateDirectory(string path);

        void DeleteFolder(string path, bool recursive, bool removeReadOnlyAttributes);

        IEnumerable<string> GetDirectories(string path);

        IEnumerable<string> GetFilesInFolder(string folder);

        IEnumerable<string> GetFilesInFolder(string folder, string searchPattern);

        DateTime GetLastWriteTime(string path);

        Stream OpenFile(string path, FileMode mode, FileAccess access, FileShare share);

        Stream CreateFile(string path);

        bool TryDelete(string path);

        bool TryAppendText(string path, string text);

        Maybe<IEnumerable<string>> TryGetFilesInFolder(string folder, string searchPattern);

        Maybe<DateTime> TryGetLastWriteTime(string path);
    }
}
