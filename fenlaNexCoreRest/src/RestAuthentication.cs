/*
 * Wraps the remote "Authentication" controller so callers can log in, confirm a second factor,
 * ping, log out and manage passwords without building requests by hand. Each operation has an
 * awaitable form and a blocking form, and both send the same request object to the same action
 * name through the owning framework. The framework's AuthenticationToken is the shared state:
 * Login writes it from the server reply, Logout clears it, and ValidateSecondFactor, Ping and
 * ChangePassword read it into their requests. So Login must run before the token-bearing calls,
 * while ResetPassword, Register, RequestUrlForView and GetPasswordRules send no stored token.
 */
using fenlaNex.Core.Api;
using fenlaNex.Core.Api.V2.Common;
using fenlaNex.Core.Api.V2.Request;
using fenlaNex.Core.Api.V2.Request.Authentication;
using fenlaNex.Core.Api.V2.Response;
using fenlaNex.Core.Api.V2.Response.Authentication;
using System;

namespace fenlaNex.Core.Rest
{
    /// <summary>
    /// Holds no state of its own apart from the framework reference, so the login token lives on
    /// the framework and not on this object.
    /// </summary>
    public class RestAuthentication : IAuthentication
    {
        /// <summary>
        /// Every call in this class goes to this remote controller; only the action name passed to
        /// the framework changes from method to method.
        /// </summary>
        private const string RemoteControllerName = "Authentication";

        /// <summary>
        /// Async implementation of Login
        /// </summary>
        public async System.Threading.Tasks.Task<LoginResponse> LoginAsync(string username, string password, string deviceKey, string operatingSystem, string operatingSystemVersion, string deviceModel, string deviceName, string additionalInformation, LayoutEngine layoutEngine = LayoutEngine.Auto, string userAgent = null)
        {
            // Sends the credentials and device details as one LoginRequest to the "Authorize"
            // action, with the API implementation type and the number 2, which matches the V2
            // namespaces the request types come from.
            var result = await this.Framework.CallRestFunctionAsync<LoginResponse>(RemoteImplementationType.Api, 2, RemoteControllerName, "Authorize", new LoginRequest
            {
                AdditionalInformation = additionalInformation,
                DeviceKey = deviceKey,
                DeviceModel = deviceModel,
                DeviceName = deviceName,
                LayoutEngine = layoutEngine,
                OperatingSystem = operatingSystem,
                OperatingSystemVersion = operatingSystemVersion,
                Password = password,
                Username = username,
                UserAgent = userAgent
            });

            // Keeps a usable token or nothing: a null reply, a null token or a blank token all
            // store null. For example, a Token of " " is whitespace, so null is stored, while
            // "abc" is stored as is.
            this.Framework.AuthenticationToken = string.IsNullOrWhiteSpace(result?.Token) ? null : result.Token;

            // The whole reply is returned, so callers can still inspect its fields when the stored
            // token ended up null.
            return result;
        }

        /// <summary>
        /// Async implementation of ValidateSecondFactor
        /// </summary>
        public async System.Threading.Tasks.Task ValidateSecondFactorAsync(string code, bool markDeviceAsTrusted)
        {
            // Sends the one-time code together with the token stored by the last login, so
            // LoginAsync has to run first on the same framework; otherwise the request goes out
            // with a null token.
            var result = await this.Framework.CallRestFunctionAsync<LoginResponse>(RemoteImplementationType.Api, 2, RemoteControllerName, "Authorize2F", new TwoFactorAuthorizationRequest
            {
                Code = code,
                MarkDeviceAsTrusted = markDeviceAsTrusted,
                Token = this.Framework.AuthenticationToken
            });
        }

        /// <summary>
        /// Async implementation of Logout
        /// </summary>
        public async System.Threading.Tasks.Task<LogoutResponse> LogoutAsync()
        {
            // The current token goes out in the request so the server can tell which session to
            // end.
            var result = await this.Framework.CallRestFunctionAsync<LogoutResponse>(RemoteImplementationType.Api, 2, RemoteControllerName, "Logout", new LogoutRequest
            {
                Token = this.Framework.AuthenticationToken,
            });

            // Cleared only after the awaited call returns; if the call throws, this line is not
            // reached and the old token stays on the framework.
            this.Framework.AuthenticationToken = null;

            return result;
        }

        /// <summary>
        /// Async implementation of Ping
        /// </summary>
        public async System.Threading.Tasks.Task<PingResponse> PingAsync(bool skipSecondFactor = false)
        {
            // Sends the stored token, so its result depends on an earlier login. The
            // skipSecondFactor flag is passed through unchanged and defaults to false.
            return await this.Framework.CallRestFunctionAsync<PingResponse>(RemoteImplementationType.Api, 2, RemoteControllerName, "Ping", new PingRequest
            {
                Token = this.Framework.AuthenticationToken,
                SkipSecondFactor = skipSecondFactor
            });
        }

        /// <summary>
        /// Async implementation of ChangePassword
        /// </summary>
        public async System.Threading.Tasks.Task<ChangePasswordResponse> ChangePasswordAsync(string username, string oldPassword, string newPassword)
        {
            // Sends the stored token together with the user name and both passwords. Unlike the
            // login path, this call leaves the framework's token untouched.
            return await this.Framework.CallRestFunctionAsync<ChangePasswordResponse>(RemoteImplementationType.Api, 2, RemoteControllerName, "ChangePassword", new ChangePasswordRequest
            {
                Token = this.Framework.AuthenticationToken,
                Username = username,
                OldPassword = oldPassword,
                NewPassword = newPassword
            });
        }

        /// <summary>
        /// Async implementation of ResetPassword
        /// </summary>
        public async System.Threading.Tasks.Task<ResetPasswordResponse> ResetPasswordAsync(string username, string emailAddress)
        {
            // Needs no earlier login: the request carries only the user name and e-mail address
            // and has no token field.
            return await this.Framework.CallRestFunctionAsync<ResetPasswordResponse>(RemoteImplementationType.Api, 2, RemoteControllerName, "ResetPassword", new ResetPasswordRequest
            {
                Username = username,
                EmailAddress = emailAddress
            });
        }

        /// <summary>
        /// Async implementation of Register
        /// </summary>
        public async System.Threading.Tasks.Task<RegisterResponse> RegisterAsync(string firstname, string lastname, string medicaloffice, string phone, string email, bool disclaimer, string language)
        {
            // The method is named Register but posts to the "SendAccessRequest" action, so the
            // remote name has to stay as written. All seven values are copied into the request
            // unchanged, with no token.
            return await this.Framework.CallRestFunctionAsync<RegisterResponse>(RemoteImplementationType.Api, 2, RemoteControllerName, "SendAccessRequest", new RegisterRequest
            {
                Firstname = firstname,
                Lastname = lastname,
                MedicalOffice = medicaloffice,
                Phone = phone,
                Email = email,
                Disclaimer = disclaimer,
                Language = language
            });
        }

        /// <summary>
        /// Async implementation of RequestUrlForView
        /// </summary>
        public async System.Threading.Tasks.Task<RequestUrlForViewResponse> RequestUrlForViewAsync(string username, string password, string deviceKey, string operatingSystem, string operatingSystemVersion, string deviceModel, string deviceName, string additionalInformation, RequestUrlForViewType requestViewFor, RequestUrlForViewPatientInformation patientFilter, LayoutEngine layoutEngine, string additionalIdentification = null, string pushConnectionId = null, DocumentFormat documentFormat = DocumentFormat.None, string userAgent = null)
        {
            // Sends the credentials and device details nested in their own Authentication object,
            // next to the patient filter and the requested view. It does not read or write the
            // framework's token, so each call authenticates on its own.
            return await this.Framework.CallRestFunctionAsync<RequestUrlForViewResponse>(RemoteImplementationType.Api, 2, RemoteControllerName, "RequestUrlForView", new RequestUrlForViewRequest
            {
                Authentication = new RequestUrlForViewAuthentication
                {
                    Username = username,
                    Password = password,
                    DeviceKey = deviceKey,
                    OperatingSystem = operatingSystem,
                    OperatingSystemVersion = operatingSystemVersion,
                    DeviceModel = deviceModel,
                    DeviceName = deviceName,
                    AdditionalInformation = additionalInformation,
                    LayoutEngine = layoutEngine,
                    PushConnectionId = pushConnectionId,
                    DocumentFormat = documentFormat,
                    UserAgent = userAgent
                },
                AdditionalIdentification = additionalIdentification,
                Patient = patientFilter,
                RequestedView = requestViewFor,
            });
        }

        /// <summary>
        /// Async implementation of GetPasswordRules
        /// </summary>
        public async System.Threading.Tasks.Task<PasswordComplexityRulesResponse> GetPasswordRulesAsync()
        {
            // Passes null as the request body, because this action takes no parameters and no
            // token.
            return await this.Framework.CallRestFunctionAsync<PasswordComplexityRulesResponse>(RemoteImplementationType.Api, 2, RemoteControllerName, "GetPasswordRules", null);
        }

        /// <summary>
        /// The framework object owning this service.
        /// </summary>
        public RestCoreFramework Framework { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="RestAuthentication" /> class.
        /// This constructor should not be used directly, as the service is already part of <see cref="Framework"/> and can be accessed by the Authentication property. The <see cref="Framework"/> object handles instantiation of all services.
        /// </summary>
        /// <param name="framework">The framework.</param>
        /// <exception cref="ArgumentNullException">The framework cannot be null or empty.</exception>
        internal RestAuthentication(RestCoreFramework framework)
        {
            // Fails at construction so that no method can later reach a null Framework when it
            // reads or writes the token.
            if (framework == null)
            {
                throw new ArgumentNullException(nameof(framework));
            }

            // The setter is private, so the owning framework stays fixed for the life of this
            // object.
            this.Framework = framework;
        }

        /// <summary>
        /// A simple function for Login
        /// </summary>
        public LoginResponse Login(string username, string password, string deviceKey, string operatingSystem, string operatingSystemVersion, string deviceModel, string deviceName, string additionalInformation, LayoutEngine layoutEngine = LayoutEngine.Auto, string userAgent = null)
        {
            // Same request and action as LoginAsync, but it blocks until the framework returns the
            // reply.
            LoginResponse response = this.Framework.CallRestFunction<LoginResponse>(RemoteImplementationType.Api, 2, RemoteControllerName, "Authorize", new LoginRequest
            {
                AdditionalInformation = additionalInformation,
                DeviceKey = deviceKey,
                DeviceModel = deviceModel,
                DeviceName = deviceName,
                LayoutEngine = layoutEngine,
                OperatingSystem = operatingSystem,
                OperatingSystemVersion = operatingSystemVersion,
                Password = password,
                Username = username,
                UserAgent = userAgent
            });

            // Applies the same rule as the async path: only a non-blank token is stored, and null,
            // empty or whitespace become null.
            this.Framework.AuthenticationToken = string.IsNullOrWhiteSpace(response?.Token) ? null : response.Token;

            return response;
        }

        /// <summary>
        /// A simple function for ValidateSecondFactor
        /// </summary>
        public void ValidateSecondFactor(string code, bool markDeviceAsTrusted)
        {
            // Depends on the token set by Login, just like the async form, and sends the same code
            // and trust flag.
            var response = this.Framework.CallRestFunction<LoginResponse>(RemoteImplementationType.Api, 2, RemoteControllerName, "Authorize2F", new TwoFactorAuthorizationRequest
            {
                Code = code,
                MarkDeviceAsTrusted = markDeviceAsTrusted,
                Token = this.Framework.AuthenticationToken
            });
        }

        /// <summary>
        /// A simple function for Logout
        /// </summary>
        public void Logout()
        {
            // Ends the server session identified by the current token before the local copy is
            // cleared below.
            var response = this.Framework.CallRestFunction<LogoutResponse>(RemoteImplementationType.Api, 2, RemoteControllerName, "Logout", new LogoutRequest
            {
                Token = this.Framework.AuthenticationToken,
            });

            // The token is dropped even though the reply is not returned, so later token-bearing
            // calls go out with null until the next Login.
            this.Framework.AuthenticationToken = null;
        }

        /// <summary>
        /// A simple function for Ping
        /// </summary>
        public void Ping(bool skipSecondFactor = false)
        {
            // Sends the same token and flag as PingAsync but returns nothing to the caller.
            var response = this.Framework.CallRestFunction<PingResponse>(RemoteImplementationType.Api, 2, RemoteControllerName, "Ping", new PingRequest
            {
                Token = this.Framework.AuthenticationToken,
                SkipSecondFactor = skipSecondFactor
            });
        }

        /// <summary>
        /// A simple function for ChangePassword
        /// </summary>
        public ChangePasswordResponse ChangePassword(string username, string oldPassword, string newPassword)
        {
            // Reads the token at call time, so a Login or Logout done between calls changes what
            // this request carries.
            var response = this.Framework.CallRestFunction<ChangePasswordResponse>(RemoteImplementationType.Api, 2, RemoteControllerName, "ChangePassword", new ChangePasswordRequest
            {
                Token = this.Framework.AuthenticationToken,
                Username = username,
                OldPassword = oldPassword,
                NewPassword = newPassword
            });

            return response;
        }

        /// <summary>
        /// A simple function for ResetPassword
        /// </summary>
        public ResetPasswordResponse ResetPassword(string username, string emailAddress)
        {
            // Carries no token, so it can be called before any login.
            var response = this.Framework.CallRestFunction<ResetPasswordResponse>(RemoteImplementationType.Api, 2, RemoteControllerName, "ResetPassword", new ResetPasswordRequest
            {
                Username = username,
                EmailAddress = emailAddress
            });

            return response;
        }

        /// <summary>
        /// A simple function for Register
        /// </summary>
        public void Register(string firstname, string lastname, string medicaloffice, string phone, string email, bool disclaimer, string language)
        {
            // Posts to the same "SendAccessRequest" action as RegisterAsync with the same fields,
            // and returns nothing to the caller.
            var response = this.Framework.CallRestFunction<RegisterResponse>(RemoteImplementationType.Api, 2, RemoteControllerName, "SendAccessRequest", new RegisterRequest
            {
                Firstname = firstname,
                Lastname = lastname,
                MedicalOffice = medicaloffice,
                Phone = phone,
                Email = email,
                Disclaimer = disclaimer,
                Language = language
            });
        }

        /// <summary>
        /// A simple function for RequestUrlForView
        /// </summary>
        public RequestUrlForViewResponse RequestUrlForView(string username, string password, string deviceKey, string operatingSystem, string operatingSystemVersion, string deviceModel, string deviceName, string additionalInformation, RequestUrlForViewType requestViewFor, RequestUrlForViewPatientInformation patientFilter, LayoutEngine layoutEngine, string additionalIdentification = null, string pushConnectionId = null, DocumentFormat documentFormat = DocumentFormat.None, string userAgent = null)
        {
            // Builds the same nested request as RequestUrlForViewAsync. The optional arguments
            // default to null and DocumentFormat.None and are sent as given.
            var response = this.Framework.CallRestFunction<RequestUrlForViewResponse>(RemoteImplementationType.Api, 2, RemoteControllerName, "RequestUrlForView", new RequestUrlForViewRequest
            {
                Authentication = new RequestUrlForViewAuthentication
                {
                    Username = username,
                    Password = password,
                    DeviceKey = deviceKey,
                    OperatingSystem = operatingSystem,
                    OperatingSystemVersion = operatingSystemVersion,
                    DeviceModel = deviceModel,
                    DeviceName = deviceName,
                    AdditionalInformation = additionalInformation,
                    LayoutEngine = layoutEngine,
                    PushConnectionId = pushConnectionId,
                    DocumentFormat = documentFormat,
                    UserAgent = userAgent
                },
                AdditionalIdentification = additionalIdentification,
                Patient = patientFilter,
                RequestedView = requestViewFor,
            });

            return response;
        }

        /// <summary>
        /// A simple function for GetPasswordRules
        /// </summary>
        public PasswordComplexityRulesResponse GetPasswordRules()
        {
            // Sends no request body and no token, the same as the async form.
            return this.Framework.CallRestFunction<PasswordComplexityRulesResponse>(RemoteImplementationType.Api, 2, RemoteControllerName, "GetPasswordRules", null);
        }
    }
}
