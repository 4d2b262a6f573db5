using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The tests share the stand-in's static scene, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    [Fact]
    public void FlightMovesAndTurnsTheBunny()
    {
        var level = new Level1();
        level.Play(20, KeyCode.RightArrow);
        Assert.True(level.bunny.transform.position.x > -2);
        Assert.True(level.bunnySprite.transform.localScale.x > 0);
        level.Play(30, KeyCode.LeftArrow);
        Assert.True(level.bunnySprite.transform.localScale.x < 0);

        level = new Level1();
        level.Play(20, KeyCode.UpArrow);
        float gained = level.bunny.transform.position.y - 1;
        level = new Level1();
        level.Play(20, KeyCode.DownArrow);
        float lost = 1 - level.bunny.transform.position.y;
        Assert.InRange(gained / lost, 0.4f, 0.45f);
    }

    [Fact]
    public void BunnyIdlesInOrderAndSpacePlaysTheBoom()
    {
        var level = new Level1();
        Assert.Equal(new[] { "idle0", "idle1", "idle2", "idle3", "idle0" }, Shown(level, level.bunnySprite, 15));
        Assert.Equal(new[] { "boom0", "boom1", "boom2", "idle0" }, Shown(level, level.bunnySprite, 12, KeyCode.Space));
    }

    [Fact]
    public void SonarPulsesOnceAnIntervalAndNotWhileDead()
    {
        var level = new Level1();
        Assert.Equal(1, Pulses(() => level.Play(99, KeyCode.Space)));
        Assert.Equal(1, Pulses(() => level.Play(5, KeyCode.Space)));
        PlayUntilDead(level, KeyCode.RightArrow);
        Assert.Equal(0, Pulses(() => level.Play(120, KeyCode.Space)));
    }

    [Fact]
    public void SnakeStrikesOnItsLeashAndFreezesOnAHit()
    {
        var level = new Level1();
        level.Play(50);
        AssertAt(level.snake, 10, 1);
        var snakeBody = level.snake.GetComponent<Rigidbody2D>();
        float farthest = 0;
        while (!Dead(level))
        {
            level.Play(1, KeyCode.RightArrow);
            farthest = Math.Max(farthest, Vector2.Distance(level.snake.transform.position, new Vector2(10, 1)));
        }
        Assert.InRange(farthest, 1, 2.5f);
        Assert.Equal(RigidbodyType2D.Kinematic, snakeBody.bodyType);
        Assert.Equal(0, snakeBody.velocity.x);
    }

    [Fact]
    public void HazardsKillTheBunnyAndAllRespawnAfterThreeAndAHalfSeconds()
    {
        var level = new Level1();
        PlayUntilDead(level, KeyCode.RightArrow);
        var body = level.bunny.GetComponent<Rigidbody2D>();
        var collider = level.bunny.GetComponent<BoxCollider2D>();
        Assert.False(collider.enabled);
        Assert.Equal(1, body.gravityScale);
        level.Play(174, KeyCode.RightArrow);
        Assert.True(Dead(level));
        Assert.Equal(0, body.velocity.x);

        level.Play(1);
        Assert.False(Dead(level));
        AssertAt(level.bunny, -2, 1);
        AssertAt(level.snake, 10, 1);
        Assert.Equal(RigidbodyType2D.Dynamic, level.snake.GetComponent<Rigidbody2D>().bodyType);
        Assert.True(collider.enabled);
        Assert.Equal(0.01f, body.gravityScale);

        PlayUntilDead(level, KeyCode.LeftArrow, KeyCode.UpArrow);
        Assert.True(level.bunny.transform.position.x < -8);
    }

    [Fact]
    public void OwlCountsDownToAKillBoxThatTheRespawnClears()
    {
        var level = new Level1();
        var owl = level.owl.GetComponent<Enemy_OwlScript>();
        Assert.Equal(new[] { "owl0", "owl1", "owl0" }, Shown(level, level.owl, 9));
        level.Play(50, KeyCode.T);
        Assert.Equal(59, owl.owlTimer, 3);
        level.Play(10);
        Assert.Equal(59.2f, owl.owlTimer, 3);
        level.Play(50);
        Assert.Equal(60, owl.owlTimer);

        level.Play(2990, KeyCode.T);
        while (KillBoxes().Length == 0)
            level.Play(1, KeyCode.T);
        Assert.Equal(level.bunny.transform.position.y, KillBoxes()[0].transform.position.y);
        Assert.False(Dead(level));
        level.Play(1);
        Assert.True(Dead(level));
        level.Play(175);
        Assert.Empty(KillBoxes());
        Assert.Equal(60, owl.owlTimer);
    }

    [Fact]
    public void HotkeysAskForTheirScenes()
    {
        var level = new Level1();
        var log = Logged(() =>
        {
            level.Play(1, KeyCode.F1);
            level.Play(1, KeyCode.F2);
            level.Play(1, KeyCode.F3);
        });
        Assert.Equal(new[] { "load scene TitleScreen", "load scene IntroScreen", "load scene Level1" }, log.Split('\n', StringSplitOptions.RemoveEmptyEntries));
    }

    [Fact]
    public void FlyingUpThroughTheStarLogsItOnce()
    {
        var level = new Level1();
        var log = Logged(() => level.Play(120, KeyCode.UpArrow));
        Assert.Equal(new[] { "Gud Star Spot" }, log.Split('\n', StringSplitOptions.RemoveEmptyEntries));
        Assert.True(level.bunny.transform.position.y > 7);
        Assert.False(Dead(level));
    }

    static bool Dead(Level1 level) => level.bunny.GetComponent<PlayerFlyScript>().SendDeathVar();

    static void PlayUntilDead(Level1 level, params KeyCode[] keys)
    {
        for (int frame = 0; !Dead(level); frame++)
        {
            Assert.True(frame < 500, "the bunny never died");
            level.Play(1, keys);
        }
    }

    static void AssertAt(GameObject placed, float x, float y)
    {
        Assert.Equal(x, placed.transform.position.x, 3);
        Assert.Equal(y, placed.transform.position.y, 3);
    }

    static GameObject[] KillBoxes() => GameObject.FindGameObjectsWithTag("Hazard").Where(o => o.GetComponent<KillBoxScript>() != null).ToArray();

    static string Logged(Action play)
    {
        var log = new StringWriter();
        var console = Console.Out;
        Console.SetOut(log);
        try
        {
            play();
        }
        finally
        {
            Console.SetOut(console);
        }
        return log.ToString();
    }

    static int Pulses(Action play) => Logged(play).Split('\n').Count(line => line == "Sonar plays");

    /// <summary>
    /// The sprites the object's renderer changes to, in order, over the frames.
    /// </summary>
    static List<string> Shown(Level1 level, GameObject shower, int frames, params KeyCode[] keys)
    {
        var renderer = shower.GetComponent<SpriteRenderer>();
        var shown = new List<string>();
        var last = renderer.sprite;
        for (int i = 0; i < frames; i++)
        {
            level.Play(1, keys);
            if (renderer.sprite != last)
                shown.Add((last = renderer.sprite).name);
        }
        return shown;
    }
}
