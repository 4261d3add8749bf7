using System;

namespace fenlaNex.Core.Api.TransferProvider
{
    /// <summary>
    /// Transfer settings of the REST web service: its address and the network activity events.
    /// </summary>
    public class RestWebserviceTransferProvider
    {
        public RestWebserviceTransferProvider(string url)
        {
            Server = new Uri(url ?? throw new ArgumentNullException(nameof(url)));
        }

        public Uri Server { get; }

        /// <summary> Happens before a network activity begins. </summary>
        public event EventHandler StartNetworkActivity;

        /// <summary> Happens after a network activity ended (name as in RestCoreFramework). </summary>
        public event EventHandler EndNetworkActivitiy;
    }
}
