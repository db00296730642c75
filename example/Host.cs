/*
 * Runs the plugin outside the game. It puts EWC's GUID in the chainloader table and loads the
 * plugin, then feeds stdin lines to EWC's accuracy event and finally prints each player-slot
 * total.
 */
#:project ../src/Plugin.csproj
// Does the loader's part; each input line "<lookup> <slot> <shots> <hits> <crits>" raises EWC's update.
using BepInEx.Unity.IL2CPP;
using EWC.API;
using Solrelix.AccuracyTracker;
using Solrelix.AccuracyTracker.Compat;
using Solrelix.AccuracyTracker.Handlers;

IL2CPPChainloader.Instance.Plugins[EWCCompat.PluginGUID] = null;
new Plugin().Load();
// Stops at end of input or at any line that does not split into exactly five fields. For example,
// "7 GearStandard 10 6 2" raises 10 shots, 6 hits and 2 crits for player 7.
while (Console.ReadLine()?.Split() is { Length: 5 } f)
    AccuracyAPI.OnAccuracyUpdate(
        new() { ParentStats = new() { Owner = new() { Owner = new() { Lookup = ulong.Parse(f[0]) } } }, Slot = Enum.Parse<Player.InventorySlot>(f[1]) },
        new() { Shots = new() { Count = int.Parse(f[2]), Hits = int.Parse(f[3]), Crits = int.Parse(f[4]) } });
foreach (var (key, t) in AccuracyUpdater.Stats)
    Console.WriteLine($"{key.Lookup} {key.Slot}: {t.Shotted} shots, {t.Hitted} hits, {t.WeakspotHitted} weakspot hits");
