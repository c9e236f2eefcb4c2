using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The stand-in engine's state is static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each through a freshly built scene of the start: 15 pixels a unit, pixel (400, 300) at (30, 0).
public class PondTests
{
    /// <summary>
    /// Build clears the static scene first, so each test starts from the same objects.
    /// </summary>
    public PondTests() => Pond.Build();

    /// <summary>
    /// One frame without printing the screen, as the start's loop does for each input line.
    /// </summary>
    static void Frame(float x, float y)
    {
        Input.mousePosition = new Vector3(x, y, 0);
        Engine.Frame();
    }

    /// <summary>
    /// The prefab is taken out of the scene, so only clones in the pond are counted, sorted left to
    /// right.
    /// </summary>
    static float[] PondXs() => Engine.scene.Where(o => o.GetComponent<hook_collide>() != null)
        .Select(o => o.transform.position.x).OrderBy(x => x).ToArray();

    static bool Hooked => GameObject.Find("Hook").GetComponent<line_control>().hooked;

    static string Text(string name) => GameObject.Find(name).GetComponent<Text>().text;

    [Fact]
    public void HookFollowsTheMouseOnALineFromTheRodTip()
    {
        // Pixel (325, 340) gives x = 30 - 75 / 15 = 25 and y = 40 / 15 = 2.6667, the hook's
        // expected position.
        Frame(325, 340);
        Assert.Equal("(25, 2.6667, 0)", GameObject.Find("Hook").transform.position.ToString());
        var line = GameObject.Find("Hook").GetComponent<LineRenderer>().positions;
        Assert.Equal("(9.75, 6.75, 0)", line[0].ToString());
        Assert.Equal("(25.2, 2.9667, 0)", line[1].ToString());
    }

    [Fact]
    public void FishAppearOneAFrameAndACaughtFishsSlotFillsAgain()
    {
        Frame(0, 0);
        Assert.Equal(new float[] { 25 }, PondXs());
        Frame(0, 0);
        Frame(0, 0);
        Assert.Equal(new float[] { 25, 35, 45 }, PondXs());
        // Pixel (475, 149) gives (35, -10.0667), onto the fish at x 35.
        Frame(475, 149);
        Assert.Equal(new float[] { 25, 45 }, PondXs());
        Frame(475, 149);
        Assert.Equal(new float[] { 25, 35, 45 }, PondXs());
    }

    [Fact]
    public void TheHookCatchesOneFishAtATime()
    {
        Frame(0, 0);
        Frame(0, 0);
        // Pixel (625, 149) gives x = 45, the third fish.
        Frame(625, 149);
        Assert.True(Hooked);
        Assert.Equal(new float[] { 25, 35 }, PondXs());
        Frame(625, 149);
        var fish = GameObject.Find("Fish");
        var skin = fish.GetComponent<Renderer>().material.mainTexture.name;
        // InRange includes both ends, so any skin name from 0 to 10 passes.
        Assert.InRange(int.Parse(skin), 0, 10);
        Assert.Equal("(45, -10.7667, 0)", fish.transform.position.ToString());
        // Touching a second fish while one is hooked must leave it in the pond.
        Frame(475, 149);
        Assert.True(Hooked);
        Assert.Equal(new float[] { 25, 35, 45 }, PondXs());
        Assert.Equal(skin, fish.GetComponent<Renderer>().material.mainTexture.name);
        Assert.Equal(0, fish.GetComponent<bucketcollide>().score);
    }

    [Fact]
    public void AFishInTheBucketScoresAndTenWin()
    {
        // Pixel (175, 340) gives (15, 2.6667); the y gap to the bucket's centre, doubled to 1.333,
        // is under 1 + 1, so the boxes overlap.
        Frame(175, 340); // the empty hook in the bucket
        Frame(325, 149);
        Frame(175, 340);
        Assert.False(Hooked);
        Assert.Equal("(-100, -100, -100)", GameObject.Find("Fish").transform.position.ToString());
        Frame(175, 340);
        Assert.Equal("Score: 1", Text("Count"));
        Assert.Equal("", Text("Win"));
        // Nine more trips from fish to bucket bring the count to ten.
        for (int i = 0; i < 9; i++)
        {
            Frame(325, 149);
            Frame(175, 340);
        }
        Frame(0, 0);
        Assert.Equal("Score: 10", Text("Count"));
        Assert.StartsWith("You Win!", Text("Win"));
    }

    [Fact]
    public void TheArrowSpinsAndShowsOnlyWhileAFishIsHooked()
    {
        Frame(0, 0);
        var arrow = GameObject.Find("Arrow").transform;
        Assert.Equal("(-100, -100, -100)", arrow.position.ToString());
        Frame(325, 149);
        Frame(325, 149);
        Assert.Equal("(15.03, 5, 0)", arrow.position.ToString());
        Assert.Equal(36, arrow.rotation.eulerAngles.y, 3);
    }

    [Fact]
    public void TheWaterScrollsAndTheSignSlides()
    {
        // Fifty frames at a fixed 0.02 s are one second of play.
        for (int i = 0; i < 50; i++) Frame(0, 0);
        Assert.Equal(0.025, GameObject.Find("Water").GetComponent<Renderer>().material.offset.x, 4);
        Assert.Equal("(30, -10, -20)", GameObject.Find("Sign").transform.position.ToString());
    }
}
