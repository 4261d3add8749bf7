/*
 * Response bodies of the V2 account calls: login, logout, ping, registration, password change and
 * reset, push settings and FAQs. Password change and reset return only a status enum. Its first
 * member, Ok or Successful, is the value 0, so an unset status reads as that member.
 * GetPushSettingsResponse takes its switches from PushProperties.
 */
using fenlaNex.Core.Api.V2.Common;

namespace fenlaNex.Core.Api.V2.Response
{
    /// <summary>
    /// Answer of a login: the session token and what the user still has to do.
    /// </summary>
    public class LoginResponse
    {
        public string Token { get; set; }
        public bool PasswordExpired { get; set; }
        public bool RequiresSecondFactor { get; set; }
        public bool TwoFactorRegistrationIncomplete { get; set; }
    }

    public class LogoutResponse { }

    public class PingResponse { }

    public class RegisterResponse { }

    public enum ChangePasswordResponseStatus
    {
        Ok,
        PasswordInvalid,
        CharActErr,
        DigitCountErr,
        LengthErr,
        AccountInvalid
    }

    public class ChangePasswordResponse
    {
        public ChangePasswordResponseStatus Status { get; set; }
    }

    public enum ResetPasswordResponseStatus
    {
        Successful,
        UserEmailConfigurationNotFound,
        EmailCouldNotBeSent,
        EmailAddressInvalid,
        AccountInvalid
    }

    public class ResetPasswordResponse
    {
        public ResetPasswordResponseStatus Status { get; set; }
    }

    public class GetPushSettingsResponse : PushProperties { }

    public class SetPushSettingsResponse { }

    public class GetFaqsResponse
    {
        public string Question { get; set; }
        public string Answer { get; set; }
    }
}
