using fenlaNex.Core.Api;
using System;

namespace fenlaNex.Core.Rest
{
    /// <summary>
    /// Data box message area of the framework. No route of it is named anywhere, so it makes no
    /// calls.
    /// </summary>
    public class RestDataBoxMessage : IDataBoxMessage
    {
        public RestCoreFramework Framework { get; private set; }

        internal RestDataBoxMessage(RestCoreFramework framework)
        {
            if (framework == null)
            {
                throw new ArgumentNullException(nameof(framework));
            }
            Framework = framework;
        }
    }
}
