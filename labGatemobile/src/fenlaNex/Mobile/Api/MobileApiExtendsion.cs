using fenlaNex.Core.Api;

namespace fenlaNex.Mobile.Api
{
    /// <summary>
    /// Entry point to the data classes the screens use, all on the same core services.
    /// </summary>
    public class MobileApiExtendsion : ApiData
    {
        public ResultData Result { get; private set; }

        public PatientData Patient { get; private set; }

        public MobileApiExtendsion(ICoreFramework core) : base(core)
        {
            Result = new ResultData(core);
            Patient = new PatientData(core);
        }
    }
}
