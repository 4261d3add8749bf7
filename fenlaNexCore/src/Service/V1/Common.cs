// Base of the Service v1 request types.

namespace fenlaNex.Core.Service.V1.Common
{
    /// <summary>
    /// Every Service v1 request carries the session token in its body.
    /// </summary>
    public abstract class TokenRequest
    {
        public string Token { get; set; }
    }
}
