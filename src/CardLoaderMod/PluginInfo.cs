/*
 * Holds constant identity strings; name and version feed the plugin's BepInEx attribute.
 */
namespace CardLoaderMod
{
    public static class PluginInfo
    {
        public const string PLUGIN_GUID = "hammernew";
        public const string PLUGIN_NAME = "hammernew";
        public const string PLUGIN_VERSION = "1.0.0";
    }
}
