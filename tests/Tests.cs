/*
 * Tests the plugin's snail hook: the static constructor enables the plugin and fires mod init once
 * for the class, then each test builds a fresh room through SnailBeside, updates the snail once
 * and checks which pearls were destroyed and whether the snail died.
 */
#:package xunit.v3@3.2.2
#:project ../src
using System.Numerics;
using Xunit;

public class LitteringTests
{
    static LitteringTests()
    {
        new RealisticSnurtles.RealisticSnurtles().OnEnable();
        new RainWorld().OnModsInit();
    }

    /// <summary>
    /// The snail goes into layer 0 first and the pearls follow in argument order, which lets a test
    /// tell the first loose pearl from later ones.
    /// </summary>
    static Snail SnailBeside(params DataPearl[] pearls)
    {
        var snail = new Snail { room = new Room() };
        snail.room.physicalObjects[0].Add(snail);
        snail.room.physicalObjects[0].AddRange(pearls);
        return snail;
    }

    [Fact]
    public void SnailDiesOnceToTheFirstLoosePearl()
    {
        var held = new DataPearl();
        held.grabbedBy.Add(new object());
        DataPearl first = new(), second = new();
        var snail = SnailBeside(held, first, second);
        var log = new StringWriter();
        var console = Console.Out;
        // Debug.Log in the stub writes to the console, so output is captured only around the
        // update.
        Console.SetOut(log);
        snail.Update(false);
        Console.SetOut(console);
        Assert.True(snail.dead);
        Assert.False(held.destroyed);
        Assert.True(first.destroyed);
        Assert.False(second.destroyed);
        // Passes only if exactly one line matches; the name carries 0 because abstractCreature.ID
        // is left at its default.
        Assert.Single(log.ToString().Split(Environment.NewLine), "Rest in peace Snurtle 0, died to littering.");
    }

    /// <summary>
    /// The snail's chunk stays at the origin with radius 0 and the pearl has radius 5, so the cases
    /// sit on either side of 25 without sight and 45 with it: 24 and 44 kill, 26 and 46 do not.
    /// </summary>
    [Theory]
    [InlineData(24f, false, true)]
    [InlineData(26f, false, false)]
    [InlineData(44f, true, true)]
    [InlineData(46f, true, false)]
    public void ReachIsRadiusPlus20OrPlus40WithSight(float distance, bool sight, bool dies)
    {
        var pearl = new DataPearl();
        pearl.bodyChunks[0] = new BodyChunk { pos = new Vector2(distance, 0), rad = 5 };
        var snail = SnailBeside(pearl);
        snail.room.sight = sight;
        snail.Update(false);
        Assert.Equal(dies, snail.dead);
    }
}
