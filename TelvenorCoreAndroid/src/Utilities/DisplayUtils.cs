/*
 * Scales values by the screen density of the Resources passed to the constructor.
 */
namespace Telvenor.Core.Android.Utilities
{
    using global::Android.Content.Res;

    public class DisplayUtils
    {
        Resources viewResources { get; }

        public DisplayUtils(Resources viewResources)
        {
            this.viewResources = viewResources;
        }

        public float PxToDip(float value)
        {
            // Example: with density 2.0, an input of 10 returns 20.
            return value * viewResources.DisplayMetrics.Density;
        }
    }
}
