// Stand-in for the module-level functions of the instrument maker's native authentication library
// (operator new/delete, the CSensorAuthenticationCompilationC constructor, destructor and its two
// queries).
// The library's authentication algorithm can't be had, so this stand-in holds the session but
// computes no session key and allows no sensor.
namespace VALRONO
{
	using System;
	using System.Runtime.InteropServices;

	public static unsafe class NativeModule
	{
		public static void* @new(uint size)
		{
			return (void*)Marshal.AllocHGlobal((int)size);
		}

		public static void delete(void* p)
		{
			if (p != null)
				Marshal.FreeHGlobal((IntPtr)p);
		}

		public static CSensorAuthenticationCompilationC* ConstructAuthenticationCompilation(CSensorAuthenticationCompilationC* self, int lSessionId)
		{
			*self = new CSensorAuthenticationCompilationC();
			self->m_lSessionId = lSessionId;
			return self;
		}

		public static void DestructAuthenticationCompilation(CSensorAuthenticationCompilationC* self)
		{
			self->m_lSessionId = -1;
		}

		/// <summary>
		/// No sensor table is known, so no sensor is allowed.
		/// </summary>
		public static bool IsSensorAllowed(CSensorAuthenticationCompilationC* self, int* plSecurityKey, int lKeyLength)
		{
			return false;
		}

		/// <summary>
		/// Returns null: no session key can be computed without the library's algorithm.
		/// </summary>
		public static sbyte* GetAuthenticationKey(CSensorAuthenticationCompilationC* self, SequenceNumberGeneratorC* poSequenceGenerator)
		{
			return null;
		}
	}
}
