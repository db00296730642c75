/*
 * Wraps one log source, named after the plugin and created once, behind static message and warning
 * calls.
 */
using BepInEx.Logging;

namespace Solrelix.AccuracyTracker;

internal static class Logs
{
    private static readonly ManualLogSource Source = Logger.CreateLogSource(PluginInfo.NAME);

    public static void LogMessage(object data) => Source.LogMessage(data);
    public static void LogWarning(object data) => Source.LogWarning(data);
}
