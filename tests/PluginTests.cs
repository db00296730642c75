/*
 * Tests load the plugin and raise EWC's accuracy event, check HasCWC on an item's GameObject, and
 * strip markup tags from text.
 */
using BepInEx.Unity.IL2CPP;
using EWC.API;
using EWC.API.Accuracy;
using EWC.CustomWeapon;
using Solrelix.AccuracyTracker.Compat;
using Solrelix.AccuracyTracker.Extensions;
using UnityEngine;
using Xunit;

namespace Solrelix.AccuracyTracker;

public class PluginTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so the GUID entry is set before every test body.
    /// </summary>
    public PluginTests() => IL2CPPChainloader.Instance.Plugins[EWCCompat.PluginGUID] = null;

    private static void Raise(WeaponAccuracy accuracy, int shots, int hits, int crits) =>
        AccuracyAPI.OnAccuracyUpdate(accuracy, new() { Shots = new() { Count = shots, Hits = hits, Crits = crits } });

    [Fact]
    public void LoadHooksEwcAndSumsEachPlayerSlot()
    {
        new Plugin().Load();
        var accuracy = new WeaponAccuracy { ParentStats = new() { Owner = new() { Owner = new() { Lookup = 7 } } }, Slot = Player.InventorySlot.GearStandard };
        Raise(accuracy, 10, 6, 2);
        Raise(accuracy, 5, 1, 0);
        // Per the final assert, this 0-shot, -3-hit call and the three after it (null player, null
        // accuracy, null delta) add nothing.
        Raise(accuracy, 0, -3, 0);
        Raise(new() { ParentStats = new() { Owner = new() } }, 4, 4, 4);
        Raise(null, 4, 4, 4);
        AccuracyAPI.OnAccuracyUpdate(accuracy, null);
        var (key, t) = Assert.Single(Handlers.AccuracyUpdater.Stats);
        // 10+5 shots give 15, 6+1 hits give 7, and crits 2+0 give 2 in WeakspotHitted, all under
        // the key (7, GearStandard).
        Assert.Equal((7ul, accuracy.Slot, 15u, 7u, 2u), (key.Lookup, key.Slot, t.Shotted, t.Hitted, t.WeakspotHitted));
    }

    [Fact]
    public void HasCwcFindsCustomWeaponOnItem()
    {
        var item = new GameObject().AddComponent<ItemEquippable>();
        Assert.False(EWCCompat.HasCWC(item));
        item.gameObject.AddComponent<CustomWeaponComponent>();
        Assert.True(EWCCompat.HasCWC(item));
        Assert.False(EWCCompat.HasCWC(null));
    }

    /// <summary>
    /// Tags and their attributes are removed, while the text and the space between them stay.
    /// </summary>
    [Fact]
    public void RemoveHtmlTagsStripsEachTag() =>
        Assert.Equal("Hi there", "<b>Hi</b> <color=red>there</color>".RemoveHtmlTags());
}
