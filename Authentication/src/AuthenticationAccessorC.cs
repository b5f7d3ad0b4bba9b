/*
 * Gives callers access to one native authentication wrapper, which every instance shares through a
 * static field. The first constructor given a non-negative session id creates the wrapper, and
 * later constructors reuse it whatever their id. Access checks and key requests pass through to
 * the wrapper, answering false or an empty string when there is no wrapper. Releasing or disposing
 * any instance disposes the shared wrapper and clears the field for all instances.
 */
namespace Authentication
{
	using System;
	using System.Runtime.InteropServices;
	using VALRONO;

    unsafe public class AuthenticationAccessorC : IDisposable
    {
        static WrapperInterfaceC m_oInterface;

        public AuthenticationAccessorC(int lSessionId)
        {
            if (m_oInterface == null && 0 <= lSessionId)
                m_oInterface = new WrapperInterfaceC(lSessionId);
        }

		[return: MarshalAs(UnmanagedType.U1)]
		public bool RequestAccess(ref int[] rSecurityKey)
		{
			bool bSuccess = false;
			if (m_oInterface != null)
				bSuccess = m_oInterface.IsSensorAllowed(rSecurityKey);

			return bSuccess;
		}

		public string GetAuthenticationKey(SequenceNumberGeneratorC* poSequenceGenerator)
		{
			bool bSuccess;
			String pszRetVal = null;

			if (m_oInterface != null)
			{
				if (poSequenceGenerator == null)
					bSuccess = m_oInterface.GetAuthenticationKey(ref pszRetVal, null);
				else
					bSuccess = m_oInterface.GetAuthenticationKey(ref pszRetVal, poSequenceGenerator);

				if (bSuccess)
					return pszRetVal;
			}

			// The same empty string answers both a missing wrapper and a failed key request.
			return "";
		}

        public string GetAuthenticationKey()
        {
            return GetAuthenticationKey(null);
        }

        public void ReleaseAuthentication()
        {
            if (m_oInterface != null)
                m_oInterface.Dispose();

            m_oInterface = null;
        }

        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)]bool disposeflag)
        {
            if (disposeflag)
                ReleaseAuthentication();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

    }
}
