/*
 * Extends the core settings with a security policy link and a company name.
 */
namespace fenlaNex.Mobile
{
    public interface IMobileSettings : fenlaNex.Core.ISettings
    {
        string SecurityPolicyLink { get; }

        string CompanyName { get; }
    }
}
