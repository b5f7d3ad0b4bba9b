namespace Garvobex.TotalStation.Lib.GeoCom.TotalStation.Security
{
    /// <summary>
    /// Makes proxies over the authentication library.
    /// </summary>
    public class AuthenticationAccessorCProxyFactory : IAuthenticationAccessorCProxyFactory
    {
        public IAuthenticationAccessorCProxy Create(int sessionId)
        {
            return new AuthenticationAccessorCProxy(sessionId);
        }
    }
}
