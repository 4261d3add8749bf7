namespace fenlaNex.Core.Api
{
    /// <summary>
    /// Entry point of the core: one area interface per part of the web service.
    /// </summary>
    public interface ICoreFramework
    {
        IAuthentication Authentication { get; }

        ILaboratory Laboratory { get; }

        IResult Result { get; }

        INews News { get; }

        IFaq Faq { get; }

        IPushSetting PushSetting { get; }

        ISender Sender { get; }

        IPatient Patient { get; }
    }
}
