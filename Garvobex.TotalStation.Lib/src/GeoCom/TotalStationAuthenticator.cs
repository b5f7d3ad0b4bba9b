using System;
using Garvobex.TotalStation.Lib.GeoCom.TotalStation.Security;

namespace Garvobex.TotalStation.Lib.GeoCom
{
    /// <summary>
    /// Unlocks the instrument's protected commands: the instrument hands out a session id, the
    /// authentication library computes the key for it, and the instrument checks that key.
    /// </summary>
    public class TotalStationAuthenticator
    {
        private readonly IGeoComHandler _geoComHandler;
        private readonly ILogger _logger;
        private readonly IAuthenticationAccessorCProxyFactory _authenticationAccessorCProxyFactory;

        public TotalStationAuthenticator(IGeoComHandler geoComHandler, ILogger logger, IAuthenticationAccessorCProxyFactory authenticationAccessorCProxyFactory)
        {
            _geoComHandler = geoComHandler;
            _logger = logger;
            _authenticationAccessorCProxyFactory = authenticationAccessorCProxyFactory;
        }

        /// <summary>
        /// Never throws: any failure on the way, including a missing authentication library or an
        /// instrument that refuses the key, is logged and gives false, so the caller can carry on
        /// without authentication. The library session is released in every case.
        /// </summary>
        public bool Authenticate()
        {
            IAuthenticationAccessorCProxy proxy = null;
            try
            {
                int sessionId = _geoComHandler.UNSPEC_GetAuthenticationParam();
                proxy = _authenticationAccessorCProxyFactory.Create(sessionId);
                string key = proxy.GetAuthenticationKey();
                return _geoComHandler.UNSPEC_Authenticate(key, sessionId);
            }
            catch (Exception ex)
            {
                _logger.LogLine("Totalstation authentication error: " + ex.Message);
                return false;
            }
            finally
            {
                ReleaseAuthentication(proxy);
            }
        }

        private void ReleaseAuthentication(IAuthenticationAccessorCProxy proxy)
        {
            if (proxy == null)
            {
                return;
            }
            try
            {
                proxy.ReleaseAuthentication();
            }
            catch (Exception ex)
            {
                _logger.LogLine("Totalstation authentication release error: " + ex.Message);
            }
        }
    }
}
