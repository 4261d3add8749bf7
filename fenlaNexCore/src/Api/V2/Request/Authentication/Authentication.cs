/*
 * Defines the request bodies of the authentication calls as plain settable properties.
 * TwoFactorAuthorizationRequest, LogoutRequest, PingRequest and ChangePasswordRequest derive from
 * TokenRequest. LoginRequest, ResetPasswordRequest, RegisterRequest and RequestUrlForViewRequest
 * stand alone. RequestUrlForViewAuthentication extends the login fields with a push connection id
 * and a document format.
 */
using fenlaNex.Core.Api.V2.Common;

namespace fenlaNex.Core.Api.V2.Request.Authentication
{
    /// <summary>
    /// Credentials and device description of a login.
    /// </summary>
    public class LoginRequest
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public string DeviceKey { get; set; }
        public string DeviceName { get; set; }
        public string DeviceModel { get; set; }
        public string OperatingSystem { get; set; }
        public string OperatingSystemVersion { get; set; }
        public string AdditionalInformation { get; set; }
        /// <summary>
        /// An unset property holds None, the first LayoutEngine value, whereas the Login and
        /// LoginAsync parameter defaults to Auto.
        /// </summary>
        public LayoutEngine LayoutEngine { get; set; }
        public string UserAgent { get; set; }
    }

    public class TwoFactorAuthorizationRequest : TokenRequest
    {
        public string Code { get; set; }
        public bool MarkDeviceAsTrusted { get; set; }
    }

    public class LogoutRequest : TokenRequest { }

    public class PingRequest : TokenRequest
    {
        /// <summary>
        /// False unless set, which matches the default of Ping's skipSecondFactor parameter.
        /// </summary>
        public bool SkipSecondFactor { get; set; }
    }

    public class ChangePasswordRequest : TokenRequest
    {
        public string Username { get; set; }
        public string OldPassword { get; set; }
        public string NewPassword { get; set; }
    }

    public class ResetPasswordRequest
    {
        public string Username { get; set; }
        public string EmailAddress { get; set; }
    }

    /// <summary>
    /// Request for an account (SendAccessRequest).
    /// </summary>
    public class RegisterRequest
    {
        public string Firstname { get; set; }
        public string Lastname { get; set; }
        public string MedicalOffice { get; set; }
        public string Phone { get; set; }
        public string Email { get; set; }
        /// <summary>
        /// False unless set.
        /// </summary>
        public bool Disclaimer { get; set; }
        public string Language { get; set; }
    }

    public class RequestUrlForViewRequest
    {
        public RequestUrlForViewAuthentication Authentication { get; set; }
        public string AdditionalIdentification { get; set; }
        public RequestUrlForViewPatientInformation Patient { get; set; }
        public RequestUrlForViewType RequestedView { get; set; }
    }

    /// <summary>
    /// Inherits every LoginRequest field, so a view request carries full credentials.
    /// DocumentFormat is None unless set.
    /// </summary>
    public class RequestUrlForViewAuthentication : LoginRequest
    {
        public string PushConnectionId { get; set; }
        public DocumentFormat DocumentFormat { get; set; }
    }

    public enum RequestUrlForViewType { }

    public class RequestUrlForViewPatientInformation { }
}
