/*
 * Drives the game through Host's scene builders and input helpers and through direct Engine.Step
 * calls, then checks the scene name, object positions, stamina, fill and colours left after a
 * given number of frames. Each test begins with Engine.Load, which empties the object list, but
 * Engine and Input are static and shared by every test, so test parallelization is turned off.
 * Click positions are in pixels and go through the stub camera's mapping. Timings count frames of
 * 1/60 s, so Host.Wait(1) is 60 steps.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static UnityEngine.GameObject;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// One test a job, through the example's scenes and the stand-in's frame step.
public class GameTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so registration runs before every test; assigning
    /// the same keys again through the indexer makes the repeats harmless.
    /// </summary>
    public GameTests() => Host.Register();

    static birdcontroll Bird() => Find("bird").GetComponent<birdcontroll>();

    /// <summary>
    /// Stamina is set first so the touch starts from a known value. Moving the thing onto the bird
    /// makes their colliders overlap, and the one step then fires OnTriggerEnter2D on both objects'
    /// components, but only if that pair was not already touching in the previous step.
    /// </summary>
    static void Touch(GameObject thing, float stamina)
    {
        Bird().stamina = stamina;
        thing.transform.position = Find("bird").transform.position;
        Engine.Step();
    }

    /// <summary>
    /// Checks before each step and stops as soon as an active object has that name, returning at
    /// once if one already exists. Otherwise it runs at most seconds times 60 frames and returns
    /// null if nothing turns up, since the inactive templates never match Find.
    /// </summary>
    static GameObject StepUntil(string name, float seconds)
    {
        for (int frame = 0; frame < seconds * 60 && Find(name) == null; frame++) Engine.Step();
        return Find(name);
    }

    [Fact]
    public void StartMenuOpensOnTheFirstClickAndLoadsTheChosenScene()
    {
        // Pixels (312, 324), (744, 324) and (1608, 324) map through the stub camera to (-6, -2),
        // (-2, -2) and (6, -2), the centres of the easy, hard and rule boxes.
        foreach ((float x, string scene) in new[] { (312f, "playscene"), (744f, "hardScene"), (1608f, "rulescene") })
        {
            Engine.Load("startscene");
            Host.Click(x, 324);
            Assert.All(new[] { "title", "start" }, t => Assert.False(Find(t).GetComponent<Text>().enabled));
            Assert.All(new[] { "easyText", "hardText", "endlessText", "ruleText" }, t => Assert.True(Find(t).GetComponent<Text>().enabled));
            Assert.All(new[] { "easy", "hard", "endless", "rule" }, b => Assert.NotNull(Find(b)));
            // (960, 900) maps to (0, about 3.33), which no box covers, and (1176, 324) maps to (2,
            // -2), the endless box; the scene must still be startscene after both clicks.
            Host.Click(960, 900);
            Host.Click(1176, 324);
            Assert.Equal("startscene", Engine.scene);
            Host.Click(x, 324);
            Assert.Equal(scene, Engine.scene);
        }
    }

    [Fact]
    public void RulesGoBackToTheStart()
    {
        Engine.Load("rulescene");
        // (960, 700) maps to y of about 1.48, outside the back box, which spans y -3.5 to -2.5;
        // (960, 216) maps to (0, -3), its centre.
        Host.Click(960, 700);
        Assert.Equal("rulescene", Engine.scene);
        Host.Click(960, 216);
        Assert.Equal("startscene", Engine.scene);
    }

    [Fact]
    public void BirdFliesWhileStaminaLastsThenFallsIntoTheSea()
    {
        Engine.Load("playscene");
        Host.Hold("W", 1);
        Transform bird = Find("bird").transform;
        Assert.InRange(bird.position.y, 2.7f, 3f);
        Host.Hold("S", 1);
        Assert.InRange(bird.position.y, -0.5f, -0.2f);
        Host.Hold("AD", 1);
        Assert.InRange(bird.position.x, -8.1f, -7.9f);
        Assert.InRange(Bird().stamina, 94, 95);
        Assert.InRange(Find("stamina").GetComponent<Image>().fillAmount, Bird().stamina / 100, (Bird().stamina + 1) / 100);

        Bird().stamina = 1;
        // 0.6 s is 36 frames.
        Host.Wait(0.6f);
        Assert.Equal(0, Bird().stamina);
        float y = bird.position.y;
        Host.Hold("W", 0.2f);
        Assert.True(bird.position.y < y);
        Host.Wait(3);
        Assert.Equal("gameover", Engine.scene);
    }

    [Fact]
    public void HeartsComeEveryFewSecondsAndRestoreStaminaUpTo100()
    {
        Engine.Load("playscene");
        Host.Wait(2.9f);
        Assert.Null(Find("hart"));
        GameObject hart = StepUntil("hart", 0.5f);
        Assert.Equal(11, hart.transform.position.x);
        Host.Wait(1);
        Assert.InRange(hart.transform.position.x, 8.9f, 9.1f);

        Touch(hart, 50);
        Assert.InRange(Bird().stamina, 61, 62);
        Assert.False(hart.activeSelf);

        Touch(StepUntil("hart", 4), 95);
        Assert.Equal(100, Bird().stamina);
    }

    [Theory]
    [InlineData("playscene", 20, 10)]
    [InlineData("hardScene", 10, 20)]
    public void BatsComeAfterAWhileAndTakeStaminaDownTo0(string scene, float quiet, float bite)
    {
        Engine.Load(scene);
        Host.Hold("W", 1);
        // Together with the 1 s hold, quiet seconds have passed in all: 20 in playscene and 10 in
        // hardScene.
        Host.Wait(quiet - 1);
        Assert.Null(Find("bat"));
        GameObject bat = StepUntil("bat", 20);
        Assert.Equal(10, bat.transform.position.x);
        Host.Wait(0.2f);
        Assert.True(bat.transform.position.x < 10);

        Touch(bat, 50);
        // bite is the expected stamina drop from one bat, within one unit: 10 in playscene and 20
        // in hardScene.
        Assert.InRange(Bird().stamina, 49 - bite, 50 - bite);
        Assert.False(bat.activeSelf);

        Touch(StepUntil("bat", 20), 5);
        Assert.Equal(0, Bird().stamina);
    }

    [Theory]
    [InlineData("playscene", 60, 70f / 60)]
    [InlineData("hardScene", 90, 0.7777778f)]
    public void GoalArrivesAtTheEndAndClearsTheRunWhilePointerSteps(string scene, float finish, float step)
    {
        Engine.Load(scene);
        // With gravity 0 the bird stays at y 0, so the fall that ends the previous test in
        // gameover cannot happen before the goal.
        Find("bird").GetComponent<Rigidbody2D>().gravityScale = 0;
        Host.Wait(9.9f);
        Assert.Equal(-3.5f, Find("pointer").transform.position.x);
        Host.Wait(0.2f);
        Assert.Equal(-3.5f + step, Find("pointer").transform.position.x, 3);
        // Time waited so far becomes finish minus 0.1 s (59.9 s in playscene), so the goal is
        // checked at x 12 just before finish and checked again 0.2 s later, once it has moved.
        Host.Wait(finish - 10.2f);
        Assert.Equal(12, Find("gall").transform.position.x);
        Host.Wait(0.2f);
        Assert.True(Find("gall").transform.position.x < 12);
        Host.Wait(8);
        Assert.Equal("gameclear", Engine.scene);
    }

    [Fact]
    public void ClearAndGameOverScreensLeadBackToTheStart()
    {
        Engine.Load("gameclear");
        Engine.Step();
        Assert.Equal(Color.magenta, Find("clear").GetComponent<Text>().color);
        Host.Click(100, 100);
        Assert.Equal("startscene", Engine.scene);

        Engine.Load("gameover");
        Host.Wait(1);
        Assert.Equal(Color.yellow, Find("over").GetComponent<Text>().color);
        Transform bird = Find("bird").transform;
        // This bird is built at y 3 and must read 2.4 after the 60 frames of Host.Wait(1).
        Assert.Equal(2.4f, bird.position.y, 3);
        Assert.Equal(60, bird.eulerAngles.y);
        Host.Click(1800, 1000);
        Assert.Equal("startscene", Engine.scene);
    }
}
