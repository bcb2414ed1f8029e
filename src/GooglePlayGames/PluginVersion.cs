namespace GooglePlayGames
{
    /// <summary>
    /// Versioning information for the plugin.
    /// </summary>
    public class PluginVersion
    {
        /// <summary>
        /// The version key for the C++ library used
        /// to detect when an incompatible prebuilt
        /// binary is checked in with the plugin.
        /// </summary>
        public const string VersionKeyCPP = "00911";

        /// <summary>
        /// The version key for the Unity3D.
        /// Used to detect any cross-depenencies in plugin DLL.
        /// </summary>
        public const string VersionKeyU5 = "00915";

        /// <summary>
        /// The plugin version.
        /// </summary>
        public const int VersionInt = 2341;

        /// <summary>
        /// The string representation of the plugin version.
        /// </summary>
        public const string VersionString = "0.9.25";

        /// <summary>
        /// The key in the AndroidManifest where the plugin version is specified.
        /// </summary>
        public const string VersionKey = "00925";

        /// <summary>
        /// The minimum required version of Play Services (GMSCore) that must be installed before authenticating.
        /// </summary>
        public const int MinGmsCoreVersionCode = 7571000;
    }
}
