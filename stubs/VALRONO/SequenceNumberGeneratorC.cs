// Stand-in for the native class SequenceNumberGeneratorC of the instrument maker's authentication
// library: an opaque object a caller may hand to the key computation (callers here pass null).
namespace VALRONO
{
	public struct SequenceNumberGeneratorC
	{
	}
}
