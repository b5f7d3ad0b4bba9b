namespace Authentication
{
	using System;
	using System.Runtime.InteropServices;
	using VALRONO;

	/// <summary>
	/// The calls into the native library. Without a native object (negative session ID) both answer
	/// no without calling it.
	/// </summary>
	unsafe internal partial class WrapperInterfaceC
	{
		[return: MarshalAs(UnmanagedType.U1)]
		public bool IsSensorAllowed(int[] rSecurityKey)
		{
			if (this.m_poAuthLibImpl == null)
				return false;

			fixed (int* plSecurityKey = rSecurityKey)
			{
				return NativeModule.IsSensorAllowed(this.m_poAuthLibImpl, plSecurityKey, (rSecurityKey != null) ? rSecurityKey.Length : 0);
			}
		}

		/// <summary>
		/// Sets pszKey and returns true only when the library computes a key; otherwise pszKey is left
		/// unchanged.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool GetAuthenticationKey(ref string pszKey, SequenceNumberGeneratorC* poSequenceGenerator)
		{
			if (this.m_poAuthLibImpl == null)
				return false;

			sbyte* pszNativeKey = NativeModule.GetAuthenticationKey(this.m_poAuthLibImpl, poSequenceGenerator);
			if (pszNativeKey == null)
				return false;

			pszKey = new String(pszNativeKey);
			return true;
		}
	}
}
