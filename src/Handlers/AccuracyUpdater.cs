/*
 * Keeps running totals per (player lookup, slot) pair; each Add method fetches or creates the
 * pair's Totals and adds to one counter.
 */
using System.Collections.Generic;
using Player;

namespace Solrelix.AccuracyTracker.Handlers;

/// <summary>Shots, hits and weakspot hits per player and slot.</summary>
public static class AccuracyUpdater
{
    /// <summary>
    /// A class, not a struct, so the += in the Add methods changes the stored object rather than a
    /// copy.
    /// </summary>
    public class Totals { public uint Shotted, Hitted, WeakspotHitted; }

    public static readonly Dictionary<(ulong Lookup, InventorySlot Slot), Totals> Stats = new();

    /// <summary>
    /// Stores a zeroed Totals on a pair's first use.
    /// </summary>
    private static Totals Get(ulong lookup, InventorySlot slot) =>
        Stats.TryGetValue((lookup, slot), out var totals) ? totals : Stats[(lookup, slot)] = new Totals();

    public static void AddShotted(ulong lookup, InventorySlot slot, uint count) => Get(lookup, slot).Shotted += count;
    public static void AddHitted(ulong lookup, InventorySlot slot, uint count) => Get(lookup, slot).Hitted += count;
    public static void AddWeakspotHitted(ulong lookup, InventorySlot slot, uint count) => Get(lookup, slot).WeakspotHitted += count;
}
