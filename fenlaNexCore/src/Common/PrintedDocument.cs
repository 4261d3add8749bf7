namespace fenlaNex.Core.Common
{
    /// <summary>
    /// Shared values of printed order documents.
    /// </summary>
    public static class PrintedDocument
    {
        /// <summary>
        /// Signing state of a printed document, used to filter document lists.
        /// </summary>
        public enum SigningStatus
        {
            Unsigned,
            Signed
        }
    }
}
