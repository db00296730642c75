/*
 * Identity constants for the plugin: its GUID, display name and version string.
 */
namespace Solrelix.AccuracyTracker;

public static class PluginInfo
{
    public const string GUID = "Solrelix.AccuracyTracker";
    public const string NAME = "AccuracyTracker";
    public const string VERSION = "1.3.1";
}
