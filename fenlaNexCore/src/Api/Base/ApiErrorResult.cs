using Newtonsoft.Json;

namespace fenlaNex.Core.Api.Base
{
    /// <summary>
    /// Error codes the web service sends in the body of a failed call.
    /// </summary>
    public enum ApiErrorCode
    {
        Unexpected = 0,
        Authentication_InvalidPassword = 1,
        Authentication_PasswordExpired = 2,
        /// <summary> Older name of <see cref="Authentication_PasswordExpired"/>. </summary>
        ExceptionPasswordExpired = Authentication_PasswordExpired
    }

    /// <summary>
    /// Body of a non-2xx answer of the web service: {"ErrorCode": ..., "Message": ...}.
    /// </summary>
    public class ApiErrorResult
    {
        [JsonConstructor]
        public ApiErrorResult(ApiErrorCode errorCode, string message)
        {
            ErrorCode = errorCode;
            Message = message;
        }

        public ApiErrorCode ErrorCode { get; }

        public string Message { get; }
    }
}
