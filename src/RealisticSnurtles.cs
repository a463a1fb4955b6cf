/*
 * Makes a living snail destroy the first ungrabbed data pearl near its head, then play two sounds,
 * log a message and die. OnEnable hooks mods init, and that hook adds a Snail.Update hook after
 * the game's own init has run. The Snail hook runs the normal update, then scans every object
 * layer in the snail's room.
 */
using BepInEx;
using RWCustom;

namespace RealisticSnurtles;

[BepInPlugin("DorraRia.RealisticSnurtles", "Realistic Snurtles", "1.0.0")]

public class RealisticSnurtles : BaseUnityPlugin
{
    public void OnEnable()
    {
        On.RainWorld.OnModsInit += RainWorldOnOnModsInit;
    }

    void RainWorldOnOnModsInit(On.RainWorld.orig_OnModsInit orig, RainWorld self)
    {
        orig(self);
        On.Snail.Update += Snail_UpdateHook;
    }
    public void Snail_UpdateHook(On.Snail.orig_Update orig, Snail self, bool eu)
    {
        orig(self, eu);

        if (!self.dead)
        {
            for (int i = 0; i < self.room.physicalObjects.Length; i++)
            {
                for (int ii = 0; ii < self.room.physicalObjects[i].Count; ii++)
                {
                    // A pearl counts if it is within its radius plus 40 of the head, and either
                    // within radius plus 20 or in line of sight; a radius of 5 gives 45 and 25.
                    if (self.room.physicalObjects[i][ii] is DataPearl && (self.room.physicalObjects[i][ii].grabbedBy.Count <= 0) && Custom.DistLess(self.bodyChunks[0].pos, self.room.physicalObjects[i][ii].bodyChunks[0].pos, self.room.physicalObjects[i][ii].bodyChunks[0].rad + 40f) && (Custom.DistLess(self.bodyChunks[0].pos, self.room.physicalObjects[i][ii].bodyChunks[0].pos, self.room.physicalObjects[i][ii].bodyChunks[0].rad + 20f) || self.room.VisualContact(self.bodyChunks[0].pos, self.room.physicalObjects[i][ii].bodyChunks[0].pos)))
                    {
                        self.room.physicalObjects[i][ii].Destroy();
                        self.Click();
                            self.room.PlaySound(SoundID.Cyan_Lizard_Powerful_Jump, self.mainBodyChunk);
                            self.room.PlaySound(SoundID.UI_Multiplayer_Player_Dead_A, self.mainBodyChunk.pos, 0.5f, 1f);
                            UnityEngine.Debug.Log("Rest in peace Snurtle " + self.abstractCreature.ID + ", died to littering.");
                            self.Die();
                            // Leaving at once means a dying snail removes only one pearl.
                            return;
                    }
                }
            }
        }
    }
}
