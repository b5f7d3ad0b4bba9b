// Stand-in for the native class CSensorAuthenticationCompilationC of the instrument maker's
// authentication library: an opaque 16-byte object that holds one session.
namespace VALRONO
{
	using System.Runtime.InteropServices;

	[StructLayout(LayoutKind.Sequential, Size = 16)]
	public struct CSensorAuthenticationCompilationC
	{
		internal int m_lSessionId;
	}
}
