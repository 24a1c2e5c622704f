/*
 * Builds enemies, a shooting fairy and a boss from plain objects in the shared Level, then drives
 * them with touches, collisions, pointer moves and elapsed time. Damage is read through
 * Expect.Points: the three two-point hearts start at {2, 2, 2}, and damage comes off the last
 * heart first. Effects, bullets and orbs are counted through Expect.Tagged, which sees only active
 * objects, so the inactive prefabs from Prefab stay out of every count.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Enemy contact and stomp, the shooting fairy and the boss, in the example's level.
/// </summary>
public class EnemyTests
{
    readonly Level level = new Level();

    // An enemy with its body and head checks, and its death effect prefab tagged "Effect".
    static (EnemyController enemy, GameObject body, GameObject head) MakeEnemy(float x)
    {
        EnemyController enemy = Level.Make("Enemy", x, 0f).AddComponent<EnemyController>();
        enemy.damage = 1;
        enemy.deathEffectPrefab = Prefab("DeathEffect", "Effect");
        enemy.deathEffectPrefab.AddComponent<EnemyDeathEffect>();
        GameObject body = Level.Make("Body", x, 0f);
        body.transform.parent = enemy.transform;
        body.AddComponent<EnemyBodyCheck>();
        GameObject head = Level.Make("Head", x, 0.5f);
        head.transform.parent = enemy.transform;
        head.AddComponent<EnemyHeadCheck>();
        return (enemy, body, head);
    }

    static GameObject Prefab(string name, string tag)
    {
        // Made inactive so that Expect.Tagged counts only the active copies that Instantiate
        // makes, not the prefab itself.
        GameObject prefab = Level.Make(name, 0f, 0f, tag);
        prefab.SetActive(false);
        return prefab;
    }

    [Fact]
    public void EnemyBodyHurtsThePlayerAndAStompByTriggerKillsIt()
    {
        var (enemy, body, head) = MakeEnemy(4f);
        Level.Run(Level.Frame);

        Level.Touch(body, level.player);
        // One point of body damage leaves the last heart at 1.
        Assert.Equal(new[] { 2, 2, 1 }, Expect.Points());

        Level.Touch(head, level.player);
        // The enemy and its child body both compare equal to null once destroyed. The single
        // effect appears at the enemy's position, (4, 0).
        Assert.True(enemy == null);
        Assert.True(body == null);
        GameObject effect = Assert.Single(Expect.Tagged("Effect"));
        Expect.Near(new Vector2(4f, 0f), effect.transform.position);

        // The effect is expected to remove itself when its animation-end message arrives.
        effect.SendMessage("OnDeathAnimationFinished");
        Assert.True(effect == null);
    }

    [Fact]
    public void AStompByCollisionKillsTheEnemy()
    {
        var (enemy, _, head) = MakeEnemy(4f);
        Level.Run(Level.Frame);

        // The same stomp, delivered as a collision instead of a trigger contact.
        Level.Collide(head, level.player);
        Assert.True(enemy == null);
        Assert.Single(Expect.Tagged("Effect"));
    }

    [Fact]
    public void EnemyGroundCheckIsSetByTheGroundLayerAndClearedOnlyByOffTheGround()
    {
        EnemyGroundCheck check = Level.Make("GroundCheck", 0f, -0.5f).AddComponent<EnemyGroundCheck>();
        // A new check starts grounded. After OffTheGround, touching the player leaves it
        // ungrounded, touching the Ground layer sets it, and leaving the ground does not clear it.
        Assert.True(check.IsGrounded());

        check.OffTheGround();
        Level.Touch(check.gameObject, level.player);
        Assert.False(check.IsGrounded());
        Level.Touch(check.gameObject, level.ground);
        Level.Leave(check.gameObject, level.ground);
        Assert.True(check.IsGrounded());
    }

    [Fact]
    public void FairyInRangeFiresBulletsThatFlyStraightHurtAndBreakOnGround()
    {
        level.PointAt(0f, 0f);
        GameObject bulletPrefab = Prefab("Bullet", "Bullet");
        Bullet bullet = bulletPrefab.AddComponent<Bullet>();
        bullet.speed = 4f;
        bullet.deathEffectPrefab = Prefab("Spark", "Effect");
        FairyController fairy = Level.Make("Fairy", 20f, 0f).AddComponent<FairyController>();
        fairy.bullet = bulletPrefab;
        fairy.shotdis = 6f;
        fairy.referenceWaitTime = 1f;
        fairy.bulletDamage = 1;

        // At x 20 the fairy is 20 from the pointer, beyond shotdis 6, so three seconds bring no
        // bullet.
        Level.Run(3f);
        Assert.Empty(Expect.Tagged("Bullet"));

        // Five from the pointer: the first shot comes after 0.5 to 2 seconds.
        fairy.transform.position = new Vector3(4f, 3f);
        Level.Run(0.45f);
        Assert.Empty(Expect.Tagged("Bullet"));
        Level.Run(1.6f);
        GameObject shot = Expect.Tagged("Bullet")[0];
        Assert.True(shot.transform.parent == fairy.transform);

        // It keeps its course when the pointer moves.
        level.PointAt(-5f, 5f);
        Vector3 from = shot.transform.position;
        Level.Run(0.25f);
        // The course is fixed when the bullet is fired. From (4, 3) toward (0, 0) the unit
        // direction is (-0.8, -0.6), and speed 4 for 0.25 seconds moves it one unit that way,
        // whatever the pointer does now.
        Expect.Near(from + new Vector3(-0.8f, -0.6f), shot.transform.position);

        // Hitting the player costs one point, removes the bullet and leaves one effect.
        Level.Touch(shot, level.player);
        Assert.True(shot == null);
        Assert.Equal(new[] { 2, 2, 1 }, Expect.Points());
        Assert.Single(Expect.Tagged("Effect"));

        level.PointAt(0f, 0f);
        // The next bullet breaks on ground: it leaves a second effect and does no further damage.
        Level.Run(2.05f);
        GameObject next = Expect.Tagged("Bullet")[0];
        Level.Touch(next, level.ground);
        Assert.True(next == null);
        Assert.Equal(2, Expect.Tagged("Effect").Length);
        Assert.Equal(new[] { 2, 2, 1 }, Expect.Points());
    }

    [Fact]
    public void BossRingSpawnsOrbitsAndReleasesOrbsAtThePointerUntilTheCountdownEnds()
    {
        level.PointAt(0f, 0f);
        GameObject orb = Prefab("Orb", "Orb");
        Sa sa = orb.AddComponent<Sa>();
        sa.speed = 6f;
        sa.deathEffectPrefab = Prefab("Spark", "Effect");
        uukController boss = Level.Make("Boss", 6f, 0f).AddComponent<uukController>();
        boss.prefabA = orb;
        boss.radius = 2f;
        boss.numberOfPrefabs = 4;
        boss.rotationSpeed = 90f;
        boss.sec = 0.5f;
        boss.bulletDamage = 1;
        boss.ed = Level.Make("End", 0f, 0f);
        GameObject timerText = Level.Make("Timer", 0f, 4f);
        timerText.AddComponent<Text>();
        timerText.AddComponent<TargetScript>().sourceObject = boss.gameObject;
        Level.Run(Level.Frame);
        Assert.False(boss.ed.activeSelf);

        // The first band begins at 57: one orb every sec on a ring of radius 2.
        boss.std();
        Level.Run(3.05f);
        GameObject first = Assert.Single(Expect.Tagged("Orb"));
        Expect.Near(new Vector2(8f, 0f), first.transform.position);
        Level.Run(1.5f);
        Assert.Equal(4, Expect.Tagged("Orb").Length);
        Assert.Equal(boss.timer.ToString(), timerText.GetComponent<Text>().text);

        // Then the ring spins about the boss.
        Level.Run(0.8f);
        // The orb stays 2 from the boss while the ring spins at 90 degrees a second. A y above 0.5
        // means it has turned more than about 14.5 degrees, since 2 sin 14.5° ≈ 0.5.
        Assert.Equal(2f, Vector2.Distance(first.transform.position, boss.transform.position), 3);
        Assert.True(first.transform.position.y > 0.5f);

        // An orb still on the spinning ring hurts the player too.
        GameObject spinning = Expect.Tagged("Orb")[3];
        // Orb 3, still on the ring, costs one point and is removed.
        Level.Touch(spinning, level.player);
        Assert.True(spinning == null);
        Assert.Equal(new[] { 2, 2, 1 }, Expect.Points());

        // Then the orbs leave it one by one, straight at the pointer.
        Level.Run(0.3f);
        Assert.True(first.transform.parent == boss.transform);
        // The first orb is expected to still be a child of the boss with its direction aimed at
        // the pointer, while orb 1 has already left the boss's children.
        Expect.Near(((Vector2)(level.pointer.transform.position - first.transform.position)).normalized, first.GetComponent<Sa>().direction);
        Assert.False(Expect.Tagged("Orb")[1].transform.parent == boss.transform);

        Level.Touch(first, level.player);
        Assert.True(first == null);
        Assert.Equal(new[] { 2, 2, 0 }, Expect.Points());

        // Elapsed time is 3.05 + 1.5 + 0.8 + 0.3 + 55 = 60.65, past the 60-second countdown. So ed
        // turns on, the boss goes idle and its timer reads 60 again.
        Level.Run(55f);
        Assert.True(boss.ed.activeSelf);
        Assert.False(boss.isActive);
        Assert.Equal(60f, boss.timer);
    }
}
