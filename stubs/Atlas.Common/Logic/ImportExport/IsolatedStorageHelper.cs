// Stands in for the maker's shared library Atlas.Common.
using System.IO.IsolatedStorage;

namespace Atlas.Common.Logic.ImportExport
{
    public static class IsolatedStorageHelper
    {
        /// <summary>
        /// True if the store holds a file with this name.
        /// </summary>
        public static bool Exists(IsolatedStorageFile store, string fileName)
        {
            return store.FileExists(fileName);
        }
    }
}
