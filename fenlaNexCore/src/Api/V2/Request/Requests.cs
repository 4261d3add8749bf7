using fenlaNex.Core.Api.V2.Common;

namespace fenlaNex.Core.Api.V2.Request
{
    /// <summary>
    /// Base of the V2 requests (also of the nested namespaces) that carry the session token in their body.
    /// </summary>
    public abstract class TokenRequest
    {
        public string Token { get; set; }
    }

    public class GetFaqsRequest : TokenRequest { }

    public class GetPushSettingsRequest : TokenRequest { }

    /// <summary>
    /// The six push switches plus the token; the client sets the switches through PushProperties.
    /// </summary>
    public class SetPushSettingsRequest : PushProperties
    {
        public string Token { get; set; }
    }

    /// <summary>
    /// A message to the laboratory, about a result (ResultId) or from a sender (SenderId).
    /// </summary>
    public class SendInquiryRequest : TokenRequest
    {
        public int ResultId { get; set; }
        public int SenderId { get; set; }
        public string Message { get; set; }
        public string EMail { get; set; }
        public string Phone { get; set; }
        public string Name { get; set; }
    }
}
