/*
 * Abstract base for API data classes, giving each one the core framework it queries.
 */
namespace fenlaNex.Mobile.Api
{
    public abstract class ApiData
    {
        public Core.Api.ICoreFramework Core { get; private set; }

        public ApiData(Core.Api.ICoreFramework core)
        {
            this.Core = core;
        }
    }
}
