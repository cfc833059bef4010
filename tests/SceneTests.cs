/*
 * Builds scenes, drives them through callbacks and the shop and swap calls, and checks the State
 * text, the gizmo lines printed to the console and the hazards switched on as Time.Advance moves
 * the clock. The saved index lives in PlayerPrefs, which every SetInt also writes to
 * PlayerPrefs.txt, so each test sets it before it matters.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class: the stand-in's statics are shared.
public class SceneTests
{
    static Scene Started(int saved)
    {
        PlayerPrefs.SetInt("UFOchosen", saved);
        var scene = new Scene();
        scene.Send("Start");
        return scene;
    }

    [Fact]
    public void MarkersDrawTheirCubes()
    {
        var output = new StringWriter();
        Console.SetOut(output);
        new Scene().Send("OnDrawGizmos");
        Assert.Equal("cube RGBA(0, 1, 0, 1) at (10, 0, 0) size (5, 5, 5)\ncube RGBA(1, 0, 0, 1) at (0, 0, 10) size (5, 5, 5)\n" +
            "cube RGBA(0, 0, 1, 1) at (-10, 0, 0) size (15, 15, 15)\n", output.ToString());
    }

    [Fact]
    public void CarouselStartsAtSavedAndStopsAtBothEnds()
    {
        PlayerPrefs.SetInt("UFOchosen", 1);
        var scene = new Scene();
        // Before Start, the carousel gets a copy of the first three saucers, so its ends are
        // indices 0 and 2.
        scene.shop.UFOtopView = scene.saucers[..3];
        scene.Send("Start");
        Assert.StartsWith("shown 1 |", scene.State());
        scene.shop.Right();
        scene.shop.Right();
        Assert.StartsWith("shown 2 |", scene.State());
        // Three steps left from 2 overshoot, yet 0 stays shown.
        for (int i = 0; i < 3; i++) scene.shop.Left();
        Assert.StartsWith("shown 0 |", scene.State());
    }

    [Fact]
    public void ConfirmSavesAndDressesThePlayer()
    {
        var scene = Started(3);
        scene.shop.Right();
        scene.shop.ConfirmUFO();
        Assert.Equal("shown 4 | player 4/4 | saved 4 | hazards 0/6", scene.State());
    }

    [Fact]
    public void NoAdsChoosesTheFirstSaucer()
    {
        var scene = Started(5);
        scene.shop.NoAds();
        Assert.EndsWith("player 0/0 | saved 0 | hazards 0/6", scene.State());
    }

    [Fact]
    public void NextStepsOnAndFromTheLastStaysWithinTheSaucers()
    {
        var scene = Started(6);
        scene.swap.addSwapObject();
        Assert.EndsWith("player 7/7 | saved 7 | hazards 0/6", scene.State());
        PlayerPrefs.SetInt("UFOchosen", 13);
        scene.swap.addSwapObject();
        // From 13 the result must be an index from 0 to 13, with \1 making mesh, material and
        // saved agree.
        Assert.Matches(@"player (\d|1[0-3])/\1 \| saved \1 ", scene.State());
    }

    [Fact]
    public void FirstPhysicsStepAppliesTheSavedSaucerOnce()
    {
        var scene = Started(2);
        scene.Send("FixedUpdate");
        PlayerPrefs.SetInt("UFOchosen", 9);
        scene.Send("FixedUpdate");
        Assert.EndsWith("player 2/2 | saved 9 | hazards 0/6", scene.State());
        scene = new Scene();
        PlayerPrefs.SetInt("UFOchosen", 14);
        // This scene is not started, and only the player gets FixedUpdate; saved 14 lies past the
        // last saucer, 13.
        scene.player.SendMessage("FixedUpdate");
        Assert.EndsWith("player -1/-1 | saved 14 | hazards 0/6", scene.State());
    }

    [Fact]
    public void SpawnerStartsAfterStartWaitThenSpawnWaitApart()
    {
        var scene = Started(0);
        // The times add up to 0.5, 1, 1.25 and 1.5 seconds after the scene starts: the first
        // hazard comes at startWait, the next spawnWait later. Hazards are switched off after each
        // check, so each count takes in only new ones.
        foreach (var (seconds, on) in new[] { (0.5f, 0), (0.5f, 1), (0.25f, 0), (0.25f, 1) })
        {
            Time.Advance(seconds);
            Assert.EndsWith($"hazards {on}/6", scene.State());
            foreach (var hazard in scene.hazards) hazard.SetActive(false);
        }
    }
}
