// Stands in for the maker's shared library Atlas.Common.
using Atlas.Common.ManagerUtils;

namespace Atlas.Common.Threading
{
    /// <summary>
    /// Holds the application's invoke handler; set once at start-up.
    /// </summary>
    public static class InvokeHandlerSingleton
    {
        public static IInvokeHandler Instance { get; set; }
    }
}
