/*
 * Drives the player through Input axes and button presses, the pointer through Level.PointAt and
 * contacts through Level.Touch. It then reads the positions of the player, ghost and pointer, and
 * the meter's ct. Launch and movement checks hold the button or let time pass and compare
 * distances with a threshold, through the helpers Launches and Moves. The meter's count and sprite
 * alpha are checked while the player stays off or on the ground.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Player control, the half-ghost, the jump meter and the player's animation, in the example's level.
/// </summary>
public class PlayerTests
{
    readonly Level level = new Level();

    [Fact]
    public void PlayerWalksLaunchesTheGhostFromTheGroundAndJumpsOntoIt()
    {
        Input.SetAxis("Horizontal", 1f);
        Level.Run(1f);
        Input.SetAxis("Horizontal", 0f);
        // A full axis for one second is expected to carry the player 5 units.
        Assert.Equal(5f, level.player.transform.position.x, 3);

        Level.Touch(level.player, level.ground);
        level.PointAt(5f, 3f);
        Input.Press(0);
        Level.Run(0.5f);
        // One launch from the ground takes ct from 6 to 5, and after half a second the ghost is at
        // the pointer, (5, 3).
        Assert.Equal(5f, level.meter.GetComponent<TiaoUi>().ct);
        Expect.Near(new Vector2(5f, 3f), level.ghost.transform.position);

        Input.Release(0);
        Level.Run(Level.Frame);
        // Releasing the button moves the player onto the ghost within a frame.
        Expect.Near(new Vector2(5f, 3f), level.player.transform.position);
    }

    [Fact]
    public void GhostLeavesOnlyFromTheGroundOrAWallWithAChargeAndWhileInControl()
    {
        TiaoUi meter = level.meter.GetComponent<TiaoUi>();
        PlayerController control = level.player.GetComponent<PlayerController>();
        GameObject wall = Level.Make("Wall", 1f, 0f, "Ground");
        Level.Run(Level.Frame);

        // In the air, with no wall contact, the ghost stays on the player.
        Assert.False(Launches());
        // Contact between hpointer and an object tagged Ground lets the ghost launch.
        Level.Touch(level.hpointer, wall);
        Assert.True(Launches());
        Assert.Equal(5f, meter.ct);

        Level.Leave(level.hpointer, wall);
        Level.Touch(level.player, level.ground);
        // After Ofo there is no launch, and the Horizontal axis does not move the player.
        control.Ofo();
        Input.SetAxis("Horizontal", 1f);
        Vector3 frozenAt = level.player.transform.position;
        Assert.False(Launches());
        Expect.Near(frozenAt, level.player.transform.position);
        Input.SetAxis("Horizontal", 0f);

        control.Ono();
        // With control back but ct at 0, there is no launch and ct does not go below 0.
        meter.ct = 0f;
        Assert.False(Launches());
        Assert.Equal(0f, meter.ct);
    }

    // Holds the button with the pointer 2 above the player; true when the ghost left the player.
    bool Launches()
    {
        // The ghost counts as launched if it is more than one unit from the start after 0.3
        // seconds. The release and an extra frame end the attempt before the result is returned.
        Vector3 start = level.player.transform.position;
        level.PointAt(start.x, start.y + 2f);
        Input.Press(0);
        Level.Run(0.3f);
        bool left = (level.ghost.transform.position - start).magnitude > 1f;
        Input.Release(0);
        Level.Run(Level.Frame);
        return left;
    }

    [Fact]
    public void GhostStaysOnThePlayerThenFliesToThePointerFacingItAndComesBack()
    {
        BallMouse ballMouse = level.ghost.GetComponent<BallMouse>();
        level.PointAt(0f, 5f);
        level.player.transform.position = new Vector3(1f, 0f);
        Level.Run(0.1f);
        Expect.Near(new Vector2(1f, 0f), level.ghost.transform.position);
        Expect.Near(new Vector2(0f, 5f), level.pointer.transform.position);

        // After swch, 0.1 seconds carry the ghost 1.2 from the player. By 0.6 seconds it sits at
        // the pointer, its x axis along (-1, 5), the line from the player at (1, 0) to the
        // pointer.
        ballMouse.swch();
        Level.Run(0.1f);
        Assert.Equal(1.2f, Vector2.Distance(level.ghost.transform.position, new Vector2(1f, 0f)), 3);
        Level.Run(0.5f);
        Expect.Near(new Vector2(0f, 5f), level.ghost.transform.position);
        Vector2 facing = level.ghost.transform.rotation * new Vector3(1f, 0f);
        Assert.True(Vector2.Distance(new Vector2(-1f, 5f).normalized, facing) < 0.05f);

        // After swchoff the ghost is back on the player within one frame.
        ballMouse.swchoff();
        Level.Run(Level.Frame);
        Expect.Near(new Vector2(1f, 0f), level.ghost.transform.position);
    }

    [Fact]
    public void GhostOnGroundMovesOnOnlyWithAClearLineAndThePointerOutsideGround()
    {
        // The wall is a default 1 by 1 box at (-1, 0.5). The 2 by 1 ceiling spans x -1 to 1 and y
        // 4.5 to 5.5, so the pointer at (0, 5) lies inside ground.
        GameObject wall = Level.Make("Wall", -1f, 0.5f, "Ground");
        wall.AddComponent<BoxCollider2D>();
        GameObject ceiling = Level.Make("Ceiling", 0f, 5f, "Ground");
        ceiling.AddComponent<BoxCollider2D>().size = new Vector2(2f, 1f);
        level.PointAt(0f, 5f);
        Level.Run(Level.Frame);
        Level.Touch(level.pointer, ceiling);
        level.ghost.GetComponent<BallMouse>().swch();
        Level.Run(0.05f);
        Level.Touch(level.ghost, wall);

        Level.Run(0.1f);
        // With the pointer inside ground, the ghost stays put.
        Assert.False(Moves());

        level.PointAt(3f, 5f);
        Level.Leave(level.pointer, ceiling);
        Level.Run(0.1f);
        // With the pointer at (3, 5), outside ground, its contact ended and a clear line, the
        // ghost moves.
        Assert.True(Moves());

        GameObject block = Level.Make("Block", 2f, 3f, "Ground");
        // The 3 by 0.5 block spans x 0.5 to 3.5 and y 2.75 to 3.25, across the line toward (3, 5),
        // so the ghost stops again.
        block.AddComponent<BoxCollider2D>().size = new Vector2(3f, 0.5f);
        Level.Run(0.1f);
        Assert.False(Moves());
    }

    bool Moves()
    {
        Vector3 before = level.ghost.transform.position;
        Level.Run(0.1f);
        // More than half a unit in 0.1 seconds counts as moving.
        return (level.ghost.transform.position - before).magnitude > 0.5f;
    }

    [Fact]
    public void MeterRechargesOnlyOnTheGroundAndFadesWhenFull()
    {
        TiaoUi meter = level.meter.GetComponent<TiaoUi>();
        SpriteRenderer sprite = level.meter.GetComponent<SpriteRenderer>();
        Level.Run(0.1f);
        // The meter starts hidden, with its sprite alpha at 0.
        Assert.Equal(0f, sprite.color.a);

        for (int i = 0; i < 7; i++)
        {
            meter.Mi();
        }
        Assert.Equal(0f, meter.ct);
        // Off the ground, two seconds add nothing to ct, and the sprite shows while the meter is
        // not full.
        Level.Run(2f);
        Assert.Equal(0f, meter.ct);
        Assert.Equal(1f, sprite.color.a);

        Level.Touch(level.player, level.ground);
        Level.Run(1.1f);
        // On the ground, 1.1 seconds give one unit, mirrored in the animator's count; 5.4 seconds
        // more reach 6.
        Assert.Equal(1f, meter.ct);
        Assert.Equal(1f, level.meter.GetComponent<Animator>().GetFloat("count"));
        Level.Run(5.4f);
        Assert.Equal(6f, meter.ct);
        Assert.Equal(1f, sprite.color.a);
        // The alpha is still 1 just after filling, 0.5 after 0.9 more seconds and 0 one second
        // later.
        Level.Run(0.9f);
        Assert.Equal(0.5f, sprite.color.a);
        Level.Run(1f);
        Assert.Equal(0f, sprite.color.a);
    }

    [Fact]
    public void AnimatorSwitchFollowsPlayerControl()
    {
        GameObject sprite = Level.Make("PlayerSprite", 0f, 0f);
        Animator animator = sprite.AddComponent<Animator>();
        sprite.AddComponent<AnimationController>().player = level.player;
        Level.Run(Level.Frame);
        // Switch follows control: true while the player is in control, false after Ofo.
        Assert.True(animator.GetBool("Switch"));

        level.player.GetComponent<PlayerController>().Ofo();
        Level.Run(Level.Frame);
        Assert.False(animator.GetBool("Switch"));
    }
}
