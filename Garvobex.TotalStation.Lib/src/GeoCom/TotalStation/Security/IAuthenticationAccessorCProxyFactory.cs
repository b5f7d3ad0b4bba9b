/*
 * Builds an authentication proxy from a session id through Create.
 */
namespace Garvobex.TotalStation.Lib.GeoCom.TotalStation.Security
{
    public interface IAuthenticationAccessorCProxyFactory
    {
        IAuthenticationAccessorCProxy Create(int sessionId);
    }
}
