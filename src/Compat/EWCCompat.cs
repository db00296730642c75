/*
 * When the EWC plugin is loaded, Init subscribes to EWC's accuracy updates. Each update is mapped
 * to the owning player's lookup and inventory slot, and its shot, hit and crit counts are added
 * through AccuracyUpdater. HasCWC separately reports whether an item carries EWC's custom weapon
 * component. Exceptions are caught and either logged or turned into false, so EWC errors do not
 * propagate.
 */
using System;
using System.Runtime.CompilerServices;
using BepInEx.Unity.IL2CPP;
using EWC.API;
using EWC.API.Accuracy;
using EWC.CustomWeapon;
using Solrelix.AccuracyTracker.Handlers;

namespace Solrelix.AccuracyTracker.Compat;

/// <summary>
/// Hooks EWC's Accuracy API to push custom-weapon accuracy stats into AccuracyTracker.
/// </summary>
internal static class EWCCompat
{
    public const string PluginGUID = "Dinorush.ExtraWeaponCustomization";
    /// <summary>
    /// Evaluated once when the class is initialized, so plugins loaded afterwards are not detected.
    /// </summary>
    public static readonly bool HasEWC = IL2CPPChainloader.Instance.Plugins.ContainsKey(PluginGUID);

    /// <summary>Guards everything with HasEWC.</summary>
    public static void Init()
    {
        if (!HasEWC)
            return;
        try
        {
            Subscribe_Unsafe();
            Logs.LogMessage("[EWC] hooked accuracy API");
        }
        catch (Exception ex)
        {
            Logs.LogWarning($"[EWC] hook failed: {ex.Message}");
        }
    }

    /// <summary>
    /// Kept non-inlined so the EWC types referenced here are only resolved when the method runs,
    /// which is after the HasEWC check.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void Subscribe_Unsafe() => AccuracyAPI.OnAccuracyUpdate += OnAccuracyUpdate;

    /// <summary>Detects any EWC custom weapon behavior on the item.</summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool HasCWC(ItemEquippable item)
    {
        if (!HasEWC || item == null)
            return false;
        try
        {
            return item.GetComponent<CustomWeaponComponent>() != null;
        }
        catch
        {
            // Any exception is treated as the item having no custom weapon.
            return false;
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void OnAccuracyUpdate(WeaponAccuracy accuracy, WeaponDelta delta)
    {
        try
        {
            if (accuracy == null) return;

            // Resolve the owner and the equipped slot to look up the right weapon stats
            var agent = accuracy.ParentStats != null ? accuracy.ParentStats.Owner : null;
            // Without an owning player there is no lookup to credit the stats to.
            if (agent == null || agent.Owner == null) return;

            var lookup = agent.Owner.Lookup;
            var slot = accuracy.Slot;

            // Only the shot counts from the delta are recorded.
            AddStat(delta.Shots, lookup, slot);
        }
        catch (Exception ex)
        {
            Logs.LogWarning($"[EWC] accuracy callback failed: {ex.Message}");
        }
    }

    private static void AddStat(StatDelta stat, ulong lookup, Player.InventorySlot slot)
    {
        // Zero and negative counts are skipped, so the uint casts never wrap a negative value.
        if (stat.Count > 0)
            AccuracyUpdater.AddShotted(lookup, slot, (uint)stat.Count);
        if (stat.Hits > 0)
            AccuracyUpdater.AddHitted(lookup, slot, (uint)stat.Hits);
        if (stat.Crits > 0)
            AccuracyUpdater.AddWeakspotHitted(lookup, slot, (uint)stat.Crits);
    }
}
