/*
 * Gives IPushNotification a REST-side implementation whose device registration and unregistration
 * both throw NotSupportedException regardless of arguments; the constructor only requires and
 * stores a non-null RestCoreFramework.
 */
using fenlaNex.Core.Api;
using System;

namespace fenlaNex.Core.Rest
{
    public class RestPushNotification : IPushNotification
    {
        public RestCoreFramework Framework { get; private set; }

        internal RestPushNotification(
            RestCoreFramework framework
        ) {
            // The null check runs before assignment, so an instance never exists with a null
            // Framework.
            if (framework == null) throw new ArgumentNullException(nameof(framework));
            this.Framework = framework;
        }


        public bool RegisterDevice(
            string token,
            string uniqueIdentifier,
            string twoDigitLanguageCode
        )
        {
            throw new NotSupportedException();
        }

        public bool UnregisterDevice(
            string deviceToken,
            string uniqueIdentifier
        )
        {
            throw new NotSupportedException();
        }
    }
}
