// Stands in for the maker's shared library Atlas.Common.
using System;

namespace Atlas.Common.Utils
{
    public class TimeService : ITimeService
    {
        public DateTime Now => DateTime.Now;
    }
}
