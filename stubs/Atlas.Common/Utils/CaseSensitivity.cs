// Stands in for the maker's shared library Atlas.Common.
namespace Atlas.Common.Utils
{
    public enum CaseSensitivity
    {
        CaseSensitive,
        CaseInsensitive
    }
}
