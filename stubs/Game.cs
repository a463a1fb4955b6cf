// Plain stand-ins for the game, BepInEx, its hooks and Unity's log: only what the plugin calls and a host needs.
using System;
using System.Collections.Generic;
using System.Numerics;

namespace BepInEx
{
    public class BepInPlugin : Attribute { public BepInPlugin(string guid, string name, string version) { } }
    public class BaseUnityPlugin { }
}
namespace UnityEngine
{
    /// <summary>
    /// Messages go to standard output in this stub, unlike Unity, whose Debug.Log writes to its own
    /// console and log file.
    /// </summary>
    public static class Debug { public static void Log(object message) => Console.WriteLine(message); }
}
namespace RWCustom
{
    public static class Custom { public static bool DistLess(Vector2 a, Vector2 b, float dist) => Vector2.Distance(a, b) < dist; }
}
namespace On
{
    public static class RainWorld
    {
        public delegate void orig_OnModsInit(global::RainWorld self);
        public static Action<orig_OnModsInit, global::RainWorld> OnModsInit;
    }
    public static class Snail
    {
        public delegate void orig_Update(global::Snail self, bool eu);
        public static Action<orig_Update, global::Snail, bool> Update;
    }
}

public class RainWorld { public void OnModsInit() => On.RainWorld.OnModsInit?.Invoke(_ => { }, this); }
public enum SoundID { Cyan_Lizard_Powerful_Jump, UI_Multiplayer_Player_Dead_A }
public class BodyChunk { public Vector2 pos; public float rad; }
public class PhysicalObject
{
    public BodyChunk[] bodyChunks = { new BodyChunk() };
    public List<object> grabbedBy = new();
    public bool destroyed;
    public void Destroy() => destroyed = true;
}
public class DataPearl : PhysicalObject { }
public class AbstractCreature { public int ID; }
public class Snail : PhysicalObject
{
    public Room room;
    public bool dead;
    public AbstractCreature abstractCreature = new();
    public BodyChunk mainBodyChunk => bodyChunks[0];
    public void Update(bool eu) => On.Snail.Update?.Invoke((_, _) => { }, this, eu);
    public void Click() => UnityEngine.Debug.Log("Click");
    public void Die() => dead = true;
}
public class Room
{
    public List<PhysicalObject>[] physicalObjects = { new() };
    public bool sight = true;
    /// <summary>
    /// Ignores both positions and returns the sight flag, so tests set line of sight directly.
    /// </summary>
    public bool VisualContact(Vector2 a, Vector2 b) => sight;
    public void PlaySound(SoundID id, object at, float vol = 1, float pitch = 1) => UnityEngine.Debug.Log(id);
}
