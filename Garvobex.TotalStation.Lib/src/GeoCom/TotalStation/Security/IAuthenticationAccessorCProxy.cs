/*
 * Access contract: request access with a by-reference key array, get a key string, release.
 */
using System;

namespace Garvobex.TotalStation.Lib.GeoCom.TotalStation.Security
{
    public interface IAuthenticationAccessorCProxy
    {
        Boolean RequestAccess(ref Int32[] securityKey);
        String GetAuthenticationKey();
        void ReleaseAuthentication();
    }
}
