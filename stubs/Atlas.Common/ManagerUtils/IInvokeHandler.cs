// Stands in for the maker's shared library Atlas.Common.
using System;

namespace Atlas.Common.ManagerUtils
{
    /// <summary>
    /// Marshals work onto the UI thread.
    /// </summary>
    public interface IInvokeHandler
    {
        /// <summary>
        /// Runs the delegate on the UI thread and returns when it has run.
        /// </summary>
        void Invoke(Action methodDelegate);
    }
}
