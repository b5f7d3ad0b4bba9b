/*
 * Owns one native authentication object: the constructor allocates storage and constructs the
 * object with the session id, and disposal destructs and frees it. A negative id, or an allocation
 * that returns null, leaves the pointer null. The key overload without a generator passes null for
 * the generator.
 */
namespace Authentication
{
	using System;
	using System.Runtime.InteropServices;
	using VALRONO;

	unsafe internal partial class WrapperInterfaceC : IDisposable
	{
		private CSensorAuthenticationCompilationC* m_poAuthLibImpl;

		public WrapperInterfaceC(int lSessionID)
		{
			if (this.m_poAuthLibImpl == null && 0 <= lSessionID)
			{
				CSensorAuthenticationCompilationC* ptrAuthentication = (CSensorAuthenticationCompilationC*)NativeModule.@new(16u);
				// If native construction throws, the raw allocation is freed before rethrowing, so
				// the storage does not leak.
				try
				{
					this.m_poAuthLibImpl = (ptrAuthentication != null) ? NativeModule.ConstructAuthenticationCompilation(ptrAuthentication, lSessionID) : null;
				}
				catch
				{
					NativeModule.delete(ptrAuthentication);
					throw;
				}
			}
		}

		public static void AccessViolationHandler(Object oSender, UnhandledExceptionEventArgs oArgs)
		{
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool GetAuthenticationKey(ref string pszKey)
		{
			return this.GetAuthenticationKey(ref pszKey, null);
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposeflag)
		{
			// The native object is destructed and its storage freed once; the calls answer no after.
			if (this.m_poAuthLibImpl != null)
			{
				NativeModule.DestructAuthenticationCompilation(this.m_poAuthLibImpl);
				NativeModule.delete(this.m_poAuthLibImpl);
				this.m_poAuthLibImpl = null;
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
