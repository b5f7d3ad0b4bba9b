/*
 * Wraps an accessor built for one session id, forwarding access requests, key retrieval and
 * release to it.
 */
namespace Garvobex.TotalStation.Lib.GeoCom.TotalStation.Security
{
  using System;

  public class AuthenticationAccessorCProxy : IAuthenticationAccessorCProxy, IDisposable
  {
    private readonly Authentication.AuthenticationAccessorC _authenticationAccessorC;

    public AuthenticationAccessorCProxy(int sessionId)
    {
      this._authenticationAccessorC = new Authentication.AuthenticationAccessorC(sessionId);
    }

    /// <summary>
    /// The finalizer calls Dispose, so the wrapped accessor is disposed on collection even without
    /// an explicit call.
    /// </summary>
    ~AuthenticationAccessorCProxy()
    {
      this.Dispose();
    }

    /// <summary>
    /// Passed by ref, so the wrapped call may replace the caller's array.
    /// </summary>
    public bool RequestAccess(ref int[] securityKey) => this._authenticationAccessorC.RequestAccess(ref securityKey);

    public string GetAuthenticationKey() => this._authenticationAccessorC.GetAuthenticationKey();

    public void ReleaseAuthentication()
    {
      this._authenticationAccessorC.ReleaseAuthentication();
    }

    /// <summary>
    /// Does nothing when the wrapped type is not IDisposable.
    /// </summary>
    public void Dispose()
    {
      (this._authenticationAccessorC as IDisposable)?.Dispose();
    }
  }
}
