/*
 * BepInEx entry point; Load does nothing but call EWCCompat.Init, so all setup happens there.
 */
using BepInEx;
using BepInEx.Unity.IL2CPP;
using Solrelix.AccuracyTracker.Compat;

namespace Solrelix.AccuracyTracker;

[BepInPlugin(PluginInfo.GUID, PluginInfo.NAME, PluginInfo.VERSION)]
public class Plugin : BasePlugin
{
    public override void Load() => EWCCompat.Init();
}
