using System;
using WorldInfo.Core.Abstractions;

namespace WorldInfo.Implementation
{
    /// <summary>
    /// Main Implementation of Worldinfo Cross Platform
    /// </summary>
    public class WorldInfo
    {
        /// <summary>
        /// Concurrent first reads may each run the factory but all share one published result; a
        /// factory exception is not cached, so later reads retry.
        /// </summary>
        private static Lazy<IWorldInfo> implementation = new Lazy<IWorldInfo>(() => GenerateInfo(), System.Threading.LazyThreadSafetyMode.PublicationOnly);
        private static IWorldInfo GenerateInfo() => new WorldInfoProvider();
        /// <summary>
        /// Gets the current instance of world info
        /// </summary>
        public static IWorldInfo Current
        {
            get
            {
                var ret = implementation.Value;
                if (ret == null)
                {
                    throw NotImplementedInReferenceAssembly();
                }
                return ret;
            }
        }

        internal static Exception NotImplementedInReferenceAssembly() =>
            new NotImplementedException("This functionality is not implemented in the portable version of this assembly.  You should reference the NuGet package from your main application project in order to reference the platform-specific implementation.");
        /// <summary>
        /// Dispose the instance
        /// </summary>
        public static void Dispose()
        {
            // Skips disposal when no instance was built, so Dispose never creates one.
            if (implementation?.IsValueCreated ?? false)
            {
                // pass the dispose request to the platform and recreate the value factory
                implementation.Value.Dispose();
                // The next Current builds a new provider rather than returning the disposed one.
                implementation = new Lazy<IWorldInfo>(() => GenerateInfo(), System.Threading.LazyThreadSafetyMode.PublicationOnly);
            }
        }
    }
}
