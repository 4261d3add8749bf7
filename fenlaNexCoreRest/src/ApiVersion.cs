namespace fenlaNex.Core.Rest
{
    /// <summary>
    /// Version numbers of the Service (1) and Api (2) routes.
    /// </summary>
    public static class ApiVersion
    {
        public const int Version1 = 1;
        public const int Version2 = 2;
    }
}
