namespace fenlaNex.Core.Rest
{
    /// <summary>
    /// Version number of the Service routes.
    /// </summary>
    public static class RemoteApiLevelType
    {
        public const int v1 = 1;
    }
}
