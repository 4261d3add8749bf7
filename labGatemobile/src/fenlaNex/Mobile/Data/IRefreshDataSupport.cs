namespace fenlaNex.Mobile.Data
{
    /// <summary>
    /// Implemented by pages that can reload the data they show.
    /// </summary>
    public interface IRefreshDataSupport
    {
        /// <summary>
        /// Aktualisiert die Daten einer dargestellten Seite.
        /// </summary>
        void RefreshData();
    }
}
