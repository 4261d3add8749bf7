namespace fenlaNex.Core
{
    /// <summary>
    /// Stage the app runs against; Debug also turns on console logging.
    /// </summary>
    public enum DevelopmentMode
    {
        PROD,
        STA,
        DEV,
        Debug
    }

    /// <summary>
    /// Settings every client of the core provides.
    /// </summary>
    public interface ISettings
    {
        string AppName { get; }

        string WebserviceUrl { get; }

        string PushApplicationId { get; }

        DevelopmentMode DevelopmentMode { get; }
    }
}
