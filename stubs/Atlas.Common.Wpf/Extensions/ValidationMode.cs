// Stands in for the maker's shared library Atlas.Common (its WPF helpers).
namespace Atlas.Common.Wpf.Extensions
{
    public enum ValidationMode
    {
        /// <summary>
        /// Takes the validation state the bindings hold after the user's input.
        /// </summary>
        UserDriven
    }
}
