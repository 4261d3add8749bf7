namespace fenlaNex.Core.Rest
{
    /// <summary>
    /// Version number of the production Service routes.
    /// </summary>
    public static class ServiceVersion
    {
        public const int v1Production = 1;
    }
}
