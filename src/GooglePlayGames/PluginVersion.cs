using System;

namespace GooglePlayGames
{
    /// <summary>
    /// These are const, so other assemblies embed the values at build time and must be rebuilt to
    /// see any change here.
    /// </summary>
    public class PluginVersion
    {
        public const string VersionKeyCPP = "00911";
        public const string VersionKeyU5 = "00915";
        public const int VersionInt = 2336;
        public const string VersionString = "0.9.20";
        public const string VersionKey = "00920"; // The newest version overall.

        /// <summary>
        /// The min gms core version code.
        /// This is only used on Android.
        /// It can be any int up to the latest version code in this release.
        /// Set to 0 for no minimum requirement.
        /// Any value higher than 0 requires Google Play (GameServicesAvailable) to
        /// be called before Authenticate to work if gms core is not up to date.
        /// Find the version codes here: http://developer.android.com/google/play-services/setup.html#Version
        /// The current version is 9661000 so any value from 0-9661000
        /// </summary>
        public const int MinGmsCoreVersionCode = 0;
    }
}
