// Stands in for the maker's shared library Atlas.Common.
using System;
using System.Reflection;

namespace Atlas.Common.Utils.Attributes
{
    public class EntryAssemblyAttributeReader : IEntryAssemblyAttributeReader
    {
        public string Read<TAttribute>(Func<TAttribute, string> selector) where TAttribute : Attribute
        {
            var attribute = Assembly.GetEntryAssembly()?.GetCustomAttribute<TAttribute>();
            return attribute == null ? string.Empty : selector(attribute);
        }
    }
}
