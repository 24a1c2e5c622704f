/*
 * Checks pickups, hazards and respawning in the shared Level, whose three hearts hold two points
 * each. Points come from Expect.Points and fills from Expect.Fills, where a fill is the heart's
 * points over two, so 1 point shows as 0.5. Each pickup is expected to work in two steps: a touch
 * plays its sound and sets isCollected once, then the animation-end message counts or heals and
 * removes the item.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Gems, cherries, the hearts and the hazards, in the example's level with three hearts of two points.
/// </summary>
public class PickupAndHealthTests
{
    readonly Level level = new Level();

    [Fact]
    public void GemPlaysItsSoundOnceAndCountsAtItsAnimationEnd()
    {
        Level.Run(Level.Frame);
        Level.Touch(level.gem, level.player);
        Level.Touch(level.gem, level.player);
        Assert.Equal(new[] { "Pickup_Gem" }, level.sound.GetComponent<AudioSource>().played.Select(c => c.name));
        Assert.True(level.gem.GetComponent<Animator>().GetBool("isCollected"));
        // Before the animation ends, the gem count is still empty.
        Assert.Equal("", level.gemCount.GetComponent<UnityEngine.UI.Text>().text);

        level.gem.SendMessage("onCollectAnimationFinished");
        Assert.Equal("1", level.gemCount.GetComponent<UnityEngine.UI.Text>().text);
        Assert.True(level.gem == null);
    }

    [Fact]
    public void CherryPlaysItsSoundAndHealsAtItsAnimationEnd()
    {
        GameObject cherry = Level.Make("Cherry", 2f, 0f);
        Cherry cherryScript = cherry.AddComponent<Cherry>();
        cherryScript.healAmount = 2;
        cherryScript.anim = cherry.AddComponent<Animator>();
        Level.Run(Level.Frame);
        // Three points of damage from {2, 2, 2}, taken from the last heart backward, give {2, 1,
        // 0}.
        PlayerHealthController.instance.TakeDamage(3);
        Assert.Equal(new[] { 2, 1, 0 }, Expect.Points());

        Level.Touch(cherry, level.player);
        Level.Touch(cherry, level.player);
        Assert.Equal(new[] { "Pickup_Health" }, level.sound.GetComponent<AudioSource>().played.Select(c => c.name));
        Assert.True(cherryScript.anim.GetBool("isCollected"));
        Assert.Equal(new[] { 2, 1, 0 }, Expect.Points());

        cherry.SendMessage("onCollectAnimationFinished");
        // Healing 2 fills the hearts forward, so {2, 1, 0} becomes {2, 2, 1}.
        Assert.Equal(new[] { 2, 2, 1 }, Expect.Points());
        Assert.Equal(new[] { 1f, 1f, 0.5f }, Expect.Fills());
        Assert.True(cherry == null);
    }

    [Fact]
    public void LavaHurtsThePlayerOncePerEntry()
    {
        DamageController lava = Level.Make("Lava", 3f, -1f).AddComponent<DamageController>();
        lava.damage = 1;
        Level.Run(Level.Frame);

        // Ground does not set off the lava. The player loses one point on entry and none during
        // the following second spent inside.
        Level.Touch(lava.gameObject, level.ground);
        Level.Touch(lava.gameObject, level.player);
        Level.Run(1f);
        Assert.Equal(new[] { 2, 2, 1 }, Expect.Points());
        Assert.Equal(new[] { 1f, 1f, 0.5f }, Expect.Fills());

        Level.Leave(lava.gameObject, level.player);
        // After leaving, entering again costs a second point.
        Level.Touch(lava.gameObject, level.player);
        Assert.Equal(new[] { 2, 2, 0 }, Expect.Points());
    }

    [Fact]
    public void RunningOutOfHealthRefillsTheHeartsAndRespawnsThePlayer()
    {
        Level.Run(Level.Frame);
        level.player.transform.position = new Vector3(6f, 2f);
        // Five of the six points leave {1, 0, 0}, with no respawn yet.
        PlayerHealthController.instance.TakeDamage(5);
        Assert.Equal(new[] { 1, 0, 0 }, Expect.Points());
        Expect.Near(new Vector2(6f, 2f), level.player.transform.position);

        // Four more points exceed the one left, so the hearts refill to {2, 2, 2} and the player
        // returns to (0, 0).
        PlayerHealthController.instance.TakeDamage(4);
        Assert.Equal(new[] { 2, 2, 2 }, Expect.Points());
        Assert.Equal(new[] { 1f, 1f, 1f }, Expect.Fills());
        Expect.Near(new Vector2(0f, 0f), level.player.transform.position);
    }

    [Fact]
    public void FallingIntoTheBottomAreaRespawnsThePlayerAndCostsAPoint()
    {
        GameObject bottom = Level.Make("Bottom", 0f, -10f);
        bottom.AddComponent<BottomAreaCheck>();
        Level.Run(Level.Frame);
        level.player.transform.position = new Vector3(6f, -9f);

        // Hitting the bottom area moves the player back from (6, -9) to (0, 0) and costs one
        // point.
        Level.Collide(bottom, level.player);
        Expect.Near(new Vector2(0f, 0f), level.player.transform.position);
        Assert.Equal(new[] { 2, 2, 1 }, Expect.Points());
    }
}
