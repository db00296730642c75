// Plain stand-ins for BepInEx, Unity, the game and EWC: only what the plugin, example and tests use.
using System;
using System.Collections.Generic;
using System.Linq;

namespace BepInEx
{
    public class BepInPlugin(string guid, string name, string version) : Attribute;
}

namespace BepInEx.Logging
{
    public class ManualLogSource(string name)
    {
        /// <summary>
        /// Writes straight to the console, whereas real BepInEx sources raise a log event that
        /// registered listeners handle.
        /// </summary>
        public void LogMessage(object data) => Console.WriteLine($"[Message:{name}] {data}");
        public void LogWarning(object data) => Console.WriteLine($"[Warning:{name}] {data}");
    }

    /// <summary>
    /// Unlike BepInEx, this does not add the new source to Logger.Sources.
    /// </summary>
    public static class Logger { public static ManualLogSource CreateLogSource(string name) => new(name); }
}

namespace BepInEx.Unity.IL2CPP
{
    public abstract class BasePlugin { public abstract void Load(); }

    public class IL2CPPChainloader
    {
        public static readonly IL2CPPChainloader Instance = new();
        public readonly Dictionary<string, object> Plugins = new();
    }
}

namespace UnityEngine
{
    public class GameObject
    {
        internal readonly List<Component> Components = new();
        public T AddComponent<T>() where T : Component, new()
        {
            Components.Add(new T { gameObject = this });
            return (T)Components[^1];
        }
    }

    public class Component
    {
        public GameObject gameObject { get; internal set; }
        public T GetComponent<T>() => gameObject.Components.OfType<T>().FirstOrDefault();
    }
}

public class ItemEquippable : UnityEngine.Component { }
public class SNet_Player { public ulong Lookup; }

namespace Player
{
    public enum InventorySlot { GearStandard }
    public class PlayerAgent { public SNet_Player Owner; }
}

namespace EWC.CustomWeapon
{
    public class CustomWeaponComponent : UnityEngine.Component { }
}

namespace EWC.API
{
    public static class AccuracyAPI { public static Action<Accuracy.WeaponAccuracy, Accuracy.WeaponDelta> OnAccuracyUpdate; }

    namespace Accuracy
    {
        public class PlayerAccuracy { public Player.PlayerAgent Owner; }
        public class WeaponAccuracy { public PlayerAccuracy ParentStats; public Player.InventorySlot Slot; }
        public class WeaponDelta { public StatDelta Shots; }
        public struct StatDelta { public int Count, Hits, Crits; }
    }
}
