// Stand-in for the lab portal's web service (LabServer): the portal's Authentication calls.
using System;
using System.Collections.Generic;
using System.Linq;
using fenlaNex.Core.Api.Base;
using Newtonsoft.Json.Linq;

namespace LabServer
{
    /// <summary>
    /// api/v2/Authentication: login with second factor, logout, ping, password change and reset, access requests.
    /// </summary>
    static class AuthHandler
    {
        const string A = "api/v2/Authentication/";

        public static void Map(Dictionary<string, Func<Call, JToken>> r)
        {
            r[A + "Authorize"] = Authorize;
            r[A + "Authorize2F"] = Authorize2F;
            r[A + "Logout"] = c => { c.Data.Sessions.Remove(c.Get<string>("Token")); return new JObject(); };
            r[A + "Ping"] = c => { if (c.Session != null) c.Session.Pings++; return new JObject(); };
            r[A + "ChangePassword"] = ChangePassword;
            r[A + "ResetPassword"] = ResetPassword;
            r[A + "SendAccessRequest"] = SendAccessRequest;
            r[A + "GetPasswordRules"] = c => c.Data.Root["PasswordRules"].DeepClone();
        }

        static JToken Authorize(Call c)
        {
            var user = c.Data.UserByName(c.Get<string>("Username"));
            if (user == null || (string)user["Password"] != c.Get<string>("Password"))
            {
                throw new ApiException(403, ApiErrorCode.Authentication_InvalidPassword, "invalid user name or password");
            }
            if ((bool)user["PasswordExpired"])
            {
                throw new ApiException(403, ApiErrorCode.Authentication_PasswordExpired, "the password has expired");
            }
            bool secondFactor = (string)user["SecondFactorCode"] != null;
            string token = Guid.NewGuid().ToString("N");
            c.Data.Sessions[token] = new Session { User = user, Pending = secondFactor };
            return Login(token, secondFactor, secondFactor && (bool)user["TwoFactorRegistrationIncomplete"]);
        }

        static JObject Login(string token, bool secondFactor, bool incomplete) => new JObject
        {
            ["Token"] = token, ["PasswordExpired"] = false, ["RequiresSecondFactor"] = secondFactor, ["TwoFactorRegistrationIncomplete"] = incomplete
        };

        static JToken Authorize2F(Call c)
        {
            if ((bool)c.User["TwoFactorRegistrationIncomplete"] || c.Get<string>("Code") != (string)c.User["SecondFactorCode"])
            {
                throw new ApiException(403, ApiErrorCode.Authentication_InvalidPassword, "invalid second factor");
            }
            c.Session.Pending = false;
            return Login(c.Get<string>("Token"), false, false);
        }

        static JToken ChangePassword(Call c)
        {
            var user = c.Data.UserByName(c.Get<string>("Username"));
            string status, password = c.Get<string>("NewPassword") ?? "";
            var rules = c.Data.Root["PasswordRules"];
            if (user == null || c.User != null && c.User != user)
                status = "AccountInvalid";
            else if ((string)user["Password"] != c.Get<string>("OldPassword"))
                status = "PasswordInvalid";
            else if (password.Length < (int)rules["MinLength"])
                status = "LengthErr";
            else if (password.Count(char.IsDigit) < (int)rules["MinDigits"])
                status = "DigitCountErr";
            else if (!password.Any(char.IsLetter) || password.Count(ch => !char.IsLetterOrDigit(ch)) < (int)rules["MinSpecialChars"])
                status = "CharActErr";
            else
            {
                status = "Ok";
                user["Password"] = password;
                user["PasswordExpired"] = false;
            }
            return new JObject { ["Status"] = status };
        }

        static JToken ResetPassword(Call c)
        {
            var user = c.Data.UserByName(c.Get<string>("Username"));
            string mail = c.Get<string>("EmailAddress")?.Trim(), status;
            if (user == null)
                status = "AccountInvalid";
            else if ((string)user["Email"] == null)
                status = "UserEmailConfigurationNotFound";
            else if (mail == null || !mail.Contains("@") || !string.Equals(mail, (string)user["Email"], StringComparison.OrdinalIgnoreCase))
                status = "EmailAddressInvalid";
            else if (mail.EndsWith(".invalid", StringComparison.OrdinalIgnoreCase))
                status = "EmailCouldNotBeSent";
            else
            {
                status = "Successful";
                c.Data["PasswordResets"].Add(new JObject { ["Username"] = user["Username"], ["EmailAddress"] = mail, ["Requested"] = DateTime.Now });
            }
            return new JObject { ["Status"] = status };
        }

        static JToken SendAccessRequest(Call c)
        {
            if (string.IsNullOrWhiteSpace(c.Get<string>("Lastname")) || !(c.Get<string>("Email") ?? "").Contains("@") || !c.Get<bool>("Disclaimer"))
            {
                throw new ApiException(400, ApiErrorCode.Unexpected, "name, mail address and the accepted disclaimer are required");
            }
            var request = (JObject)c.Body.DeepClone();
            request["Id"] = c.Data.NextId(c.Data["AccessRequests"]);
            request["Received"] = DateTime.Now;
            c.Data["AccessRequests"].Add(request);
            return new JObject();
        }
    }
}
