/*
 * Empty V2 response bodies of two authentication calls, with no members.
 */
namespace fenlaNex.Core.Api.V2.Response.Authentication
{
    public class RequestUrlForViewResponse { }

    public class PasswordComplexityRulesResponse { }
}
