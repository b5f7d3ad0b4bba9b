// Stands in for the maker's shared library Atlas.Common.
using System;

namespace Atlas.Common.Utils.Attributes
{
    public interface IEntryAssemblyAttributeReader
    {
        /// <summary>
        /// Applies selector to the entry assembly's TAttribute; "" when the attribute is missing.
        /// </summary>
        string Read<TAttribute>(Func<TAttribute, string> selector) where TAttribute : Attribute;
    }
}
