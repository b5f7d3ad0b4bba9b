// Stands in for the maker's shared library Atlas.Common.
using System;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace Atlas.Common.Utils.Attributes
{
    public class CallingAssemblyAttributeReader
    {
        /// <summary>
        /// Applies selector to TAttribute of the assembly whose code calls this method; "" when the
        /// attribute is missing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string Read<TAttribute>(Func<TAttribute, string> selector) where TAttribute : Attribute
        {
            var attribute = Assembly.GetCallingAssembly().GetCustomAttribute<TAttribute>();
            return attribute == null ? string.Empty : selector(attribute);
        }
    }
}
