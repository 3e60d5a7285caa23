using System;
using Telbezo.Palplus.Resources;

namespace Telbezo.Palplus.Base.Exceptions
{
    /// <summary>
    /// Exception raised when a method hash that was service in a previous build
    /// was not served during execution of a unit test.
    /// The reason is List&lt;T&gt;.GetEnumerator() used somewhere. This recently introduced
    /// .net method has a different evaluation order that Array enumerators
    /// (which is faster for small arrays/lists).
    /// </summary>
    public class PalSchedulerMissedCacheHitException : PalException
    {
        /// <summary>
        /// This method identification key (hash) has no cache entry in PAL's APC/APCu/shared memory cache.
        /// The cache entry for this method hash was served in a previous build. The reason is List&lt;T&gt;.GetEnumerator()
        /// used somewhere in the code.
        /// This recently introduced .net method has a different evaluation order that Array enumerators
        /// (which is faster for small arrays/lists).
        /// To solve this, use a foreach loop instead of List&lt;T&gt;.GetEnumerator(). 
        /// </summary>
        /// <returns>This method identification key (hash) has no cache entry in PAL's APC/APCu/shared memory cache</returns>
        private static string GetMessageFromResource(string missingMethodHash)
        {
            // The lookup is scoped by this exception's own namespace, so the message key must
            // exist under that namespace in the resource set; moving the class to another
            // namespace changes where the text is looked up.
            Resources.Strings resources = PalPlusEnvironment.CS_PalResources.Namespace(typeof(PalSchedulerMissedCacheHitException).Namespace.ToString());
            // The missing hash is formatted into the localized text.
            return resources["error.exception.missingMethodCache.missingMethodHash"].Format(missingMethodHash);
        }

        /// <summary>
        /// The message is built before the base constructor runs, which is why the lookup is a
        /// static helper rather than instance code.
        /// </summary>
        public PalSchedulerMissedCacheHitException(string missingMethodHash) : base(GetMessageFromResource(missingMethodHash)) { }
    }
}
