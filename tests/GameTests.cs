using System;
using System.IO;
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
}
