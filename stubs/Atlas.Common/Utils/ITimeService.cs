// Stands in for the maker's shared library Atlas.Common.
using System;

namespace Atlas.Common.Utils
{
    public interface ITimeService
    {
        /// <summary>
        /// The current local time.
        /// </summary>
        DateTime Now { get; }
    }
}
