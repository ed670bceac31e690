/*
 * Xunit tests of the fish scripts, each run in a fresh scene from SceneTest. Each fish is built on
 * an object with a Rigidbody2D and a SpriteRenderer, and one frame runs Start, Update and physics.
 * The tests then check the fish's start edge, its velocity and the frame at which it leaves the
 * scene. The puffer test also fills its Animator's clips, whose end events let it step through its
 * swim states.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class FishTests : SceneTest
{
    /// <summary>
    /// Eight fish: each starts on the edge that its flip and direction agree with, swims at the
    /// speed, and is gone just after crossing the 19.6 units to the far edge.
    /// </summary>
    private static void AssertCrosses(Type script, float speed, float yMin, bool mayStartLeft)
    {
        var fish = Enumerable.Range(0, 8).Select(i => new GameObject("fish", typeof(Rigidbody2D), typeof(SpriteRenderer), script)).ToList();
        Engine.Frame();
        foreach (var go in fish)
        {
            float direction = go.GetComponent<SpriteRenderer>().flipX ? 1f : -1f;
            Assert.True(mayStartLeft || direction < 0);
            Assert.Equal(direction * speed, go.GetComponent<Rigidbody2D>().velocity.x);
            // After one frame the fish has moved speed/60 from its edge: for a shark at 2.5 facing
            // left, direction -1 gives 9.8 - 0.042 = 9.758.
            Assert.Equal(-direction * 9.8f + direction * speed / 60, go.transform.position.x, 3);
            Assert.InRange(go.transform.position.y, yMin, 3.9f);
        }
        // This is the number of frames needed to cross 19.6 units, truncated: 2.5 gives 470, 8
        // gives 147 and 10 gives 117. Five frames short of it all eight fish remain, and five
        // frames past it all are gone.
        int crossing = (int)(19.6f / speed * 60);
        Engine.Frame(crossing - 5);
        Assert.Equal(8, Engine.scene.Count);
        Engine.Frame(10);
        Assert.Empty(Engine.scene);
    }

    [Fact]
    public void SharkSwimsAcrossFromEitherEdge() => AssertCrosses(typeof(FishSharkSwim), 2.5f, -1.16f, true);

    [Fact]
    public void SharkAttackDashesLeftFromTheRightEdge() => AssertCrosses(typeof(FishSharkAttack), 8f, -1.16f, false);

    [Fact]
    public void SwordfishIsCarriedAcrossByItsStartVelocity() => AssertCrosses(typeof(FishSwordfishSwim), 10f, -1.55f, true);

    [Fact]
    public void PufferSlowsInflatesSwimsAtQuarterSpeedAndDeflatesToFullSpeed()
    {
        var puffer = new GameObject("puffer", typeof(Rigidbody2D), typeof(SpriteRenderer), typeof(Animator), typeof(FishPufferSwim));
        var animator = puffer.GetComponent<Animator>();
        animator.clips["anmPufferInflate"] = (0.5f, "PufferInflated");
        animator.clips["anmPufferDeflate"] = (0.5f, "PufferDeflated");
        var body = puffer.GetComponent<Rigidbody2D>();
        Engine.Frame();
        float direction = puffer.GetComponent<SpriteRenderer>().flipX ? 1f : -1f;
        Assert.Equal(-direction * 9.8f + direction * 4f / 60, puffer.transform.position.x, 3);
        Assert.InRange(puffer.transform.localScale.x, 0.12f, 0.15f);

        void SwimUntil(string state)
        {
            // This steps one frame at a time until the Animator reaches the state, and fails after
            // 600 frames (ten seconds).
            for (int frame = 0; animator.state != state; frame++)
            {
                Assert.True(frame < 600, "no " + state);
                Engine.Frame();
            }
        }

        SwimUntil("anmPufferInflate");
        // When the inflate state starts, the fish has slowed from 4 to below 0.9 but is still
        // heading the same way.
        Assert.InRange(direction * body.velocity.x, 0f, 0.9f);
        SwimUntil("anmPufferInflatedSwim");
        Engine.Frame();
        // One frame after the inflated swim state starts, the speed is a quarter of the starting
        // 4.
        Assert.Equal(direction * 1f, body.velocity.x);
        SwimUntil("anmPufferDeflate");
        SwimUntil("anmPufferDeflatedSwim");
        Engine.Frame();
        // Once the deflated swim state is reached, the speed is back to the starting 4 and the
        // fish is still in the scene.
        Assert.Equal(direction * 4f, body.velocity.x);
        Assert.Contains(puffer, Engine.scene);
    }
}
