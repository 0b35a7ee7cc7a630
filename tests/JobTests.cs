using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test loads the example's scene and types its commands, as a player would.</summary>
public class JobTests
{
    // Pixels of the props and the rooms' middles, as the main camera sees them.
    const string Teddy = "move 127 300", Poison = "move 455 300", Goat = "move 564 300", Altar = "move 127 163",
        Billy = "move 218 430", Satanist = "move 582 430", Granny = "move 582 170";

    readonly StringWriter console = new StringWriter();

    public JobTests()
    {
        Scene.Build();
        Console.SetOut(console);
    }

    string Play(params string[] commands)
    {
        foreach (var c in commands) Program.Command(c);
        return console.ToString();
    }

    static GameObject Find(string name) => GameObject.Find(name);
    static h_Room Room(string name) => Find(name).GetComponent<h_Room>();
    static Vector3 Position(string name) => Find(name).transform.position;

    static void Near(Vector3 expected, Vector3 actual) => Assert.True((expected - actual).magnitude < 0.05f, $"{expected} != {actual}");

    [Fact]
    public void DraggedPropRestsOnTheFloorAndItsDropAndPickUpChangeTheRoom()
    {
        Play(Teddy, "click", Billy);
        Assert.Equal(0.7f, Position("Teddy").y, 3);
        Play("click");
        Assert.Equal(70f, Room("Billy").Happiness);
        Assert.Same(Room("Billy"), Find("Teddy").GetComponent<h_Item>().InRoom);
        Play("click");
        Assert.Equal(50f, Room("Billy").Happiness);
        Assert.Null(Find("Teddy").GetComponent<h_Item>().InRoom);
    }

    [Fact]
    public void DropOutsideEveryRoomOrOnTheObstacleIsRefusedAndThePropStaysHeld()
    {
        Play(Teddy, "click", "move 400 300", "click", "move 140 482", "click");
        Assert.All(h_Room.rooms, r => Assert.Equal(50f, r.Happiness));
        Assert.True(Find("Teddy").GetComponent<Rigidbody>().isKinematic);
        Play(Billy, "click");
        Assert.Equal(70f, Room("Billy").Happiness);
    }

    [Fact]
    public void OwnerDiesAtZero()
    {
        var log = Play(Poison, "click", Granny, "click");
        Assert.Contains("Granny happiness 50 + -60 = -10", log);
        Assert.Contains("Granny ded\nAudioManager plays GrannyDeath", log);
        Assert.False(Find("Granny silhouette").activeSelf);
        Assert.Equal(0f, Find("Granny slider").GetComponent<UnityEngine.UI.Slider>().value);
        Assert.Equal("Granny face 0", Find("Granny face").GetComponent<UnityEngine.UI.Image>().sprite.name);
    }

    [Fact]
    public void EachOwnerDiesOnceWithItsOwnClip()
    {
        Play("wait 1");
        foreach (var owner in new[] { "Billy", "Monk", "Satanist", "Granny" })
        {
            Room(owner).Happiness = 0f;
            Room(owner).Happiness = 80f;
            Assert.Equal(0f, Room(owner).Happiness);
            Assert.EndsWith($"{owner} ded\nAudioManager plays {owner}Death\n", console.ToString());
        }
    }

    [Fact]
    public void FaceAndSilhouetteFollowTheClampedHappiness()
    {
        Play("wait 1");
        foreach (var (value, index) in new[] { (20f, 0), (75f, 2), (100f, 3), (150f, 3) })
        {
            Room("Monk").Happiness = value;
            Assert.Equal("Monk face " + index, Find("Monk face").GetComponent<UnityEngine.UI.Image>().sprite.name);
            Assert.Equal("Monk silhouette " + index, Find("Monk silhouette").GetComponent<SpriteRenderer>().sprite.name);
        }
        Assert.Equal(1f, Find("Monk slider").GetComponent<UnityEngine.UI.Slider>().value);
    }

    [Fact]
    public void GoatIsSacrificedInTheSatanistRoomOnly()
    {
        Play(Goat, "click", Satanist, "click");
        Assert.False(Find("Goat").activeSelf);
        Assert.True(Find("SacrificedGoat").activeSelf);
        Scene.Build();
        Play(Goat, "click", Billy, "click");
        Assert.True(Find("Goat").activeSelf);
        Assert.False(Find("SacrificedGoat").activeSelf);
    }

    [Fact]
    public void AltarShowsTheAltarOfItsRoomsOwnerWhenEnabled()
    {
        Play("wait 1");
        Assert.True(Find("MonkAltar").activeSelf);
        Play(Altar, "click", Satanist, "click", "toggle Altar");
        Assert.False(Find("MonkAltar").activeSelf || Find("SatanistAltar").activeSelf);
        Play("toggle Altar");
        Assert.True(Find("SatanistAltar").activeSelf);
        Play(Satanist, "click", Billy, "click", "toggle Altar", "toggle Altar");
        Assert.False(Find("MonkAltar").activeSelf || Find("SatanistAltar").activeSelf);
    }

    [Fact]
    public void EscapePausesAndResumes()
    {
        Play("key Escape", "press Menu ToggleHelp");
        Assert.True(Find("UI").activeSelf && Find("Help").activeSelf && !Find("MainMenu").activeSelf);
        Play("key Escape", "press Menu ToggleCredits");
        var time = Time.time;
        Play("wait 5");
        Assert.Equal(time, Time.time);
        Assert.True(Find("MainMenu").activeSelf && Find("Credits").activeSelf && !Find("UI").activeSelf);
        Play("key Escape");
        Assert.Equal(1f, Time.timeScale);
        Assert.False(Find("Help").activeSelf);
        Play("press Menu QuitGame");
        Assert.True(Application.isQuitting);
    }

    [Fact]
    public void CloseUpCameraMovesToItsClampedTargetAndBack()
    {
        Play("wait 1");
        var start = Position("Main Camera");
        Play("key W", "wait 49");
        Assert.Equal(5f, (start - Position("Main Camera")).magnitude, 2);
        Play("key A", "wait 200");
        Near(Position("CloseUp Billy"), Position("Main Camera"));
        Play("key D", "key D", "key D", "key D", "wait 200");
        Near(Position("CloseUp Granny"), Position("Main Camera"));
        Play("key S", "wait 300");
        Near(start, Position("Main Camera"));
    }

    [Fact]
    public void WindFadesNearARoom()
    {
        var wind = Find("Wind").GetComponent<AudioSource>();
        Play("wait 1");
        Assert.Equal(1f, wind.volume);
        Play("key W", "wait 100");
        Assert.InRange(wind.volume, 0.1f, 0.9f);
        Play("wait 200");
        Assert.Equal(0f, wind.volume);
    }

    [Fact]
    public void AudioManagerFollowsTheCameraAndTheRadioPlays()
    {
        Play("key W", "wait 20", "press Radio Play", "press AudioManager PlayAudio Wind");
        Assert.Equal(2, console.ToString().Split("Radio plays Song").Length - 1);
        Assert.Contains("AudioManager plays Wind", console.ToString());
        Near(Position("Main Camera"), Position("AudioManager"));
    }

    [Fact]
    public void PlayerWalksAndTurnsWhileTheRightButtonIsHeld()
    {
        Play("axis Vertical 1", "wait 49", "axis Vertical 0", "axis Mouse X 45");
        Near(new Vector3(100f, 1f, 10f), Position("Player"));
        Play("hold 1", "wait 49", "release 1", "axis Horizontal 1", "wait 49");
        Near(new Vector3(100f, 1f, 0f), Position("Player"));
        Near(new Vector3(1f, 0f, 0f), Find("Player").transform.forward);
    }

    [Fact]
    public void OrbitCameraRisesWithinItsBandAndFacesThePlayer()
    {
        var orbit = Find("OrbitCamera").transform;
        Play("hold 1", "axis Mouse Y -1", "wait 29");
        Assert.InRange(orbit.position.y - 1f, 10f, 23f);
        Assert.Equal(-22f, orbit.localPosition.z, 3);
        Near((Position("Player") - orbit.position).normalized, orbit.forward);
        Play("axis Mouse Y -100");
        var height = orbit.position.y;
        Assert.True(height - 1f > 23f);
        Play("wait 5");
        Assert.InRange(height - orbit.position.y, 0.02f, 0.06f);
    }

    [Fact]
    public void BillboardTurnsAboutTheVerticalOnly()
    {
        Play("axis Horizontal 1", "wait 49");
        Near(new Vector3(0f, 0f, -1f), Find("Billboard").transform.forward);
    }

    [Fact]
    public void SpawnerShowsOneObjectOnEachEnable()
    {
        Play("toggle Spawner", "toggle Spawner");
        var things = Enumerable.Range(1, 13).Select(i => Find("Thing" + i)).ToList();
        Assert.Single(things, t => t.activeSelf);
        Assert.All(things, t => Near(Position("Spawner"), t.transform.position));
    }

    static int Shown() => Enumerable.Range(1, 3).Count(i => Find("Target" + i).activeSelf);

    [Fact]
    public void SpawnerWithoutRepeatsShowsItsPickAndAnotherAfterThePlayerLeaves()
    {
        Play("toggle Spawner2");
        var spawner = Find("Spawner2").GetComponent<Spawneri2>();
        Assert.Equal(1, Shown());
        Assert.True(spawner.selectedTarget.activeSelf);
        Play("axis Vertical 1", "wait 119", "axis Vertical 0", "wait 110");
        Assert.Equal(2, Shown());
        Play("toggle Spawner2", "toggle Spawner2", "toggle Spawner2", "toggle Spawner2");
        Assert.Equal(new[] { 0, 1, 2 }, spawner.intti.OrderBy(i => i));
        Assert.Equal(1, Shown());
    }

    [Fact]
    public void SpawnerWithoutRepeatsCancelsOnEnterAndStopsOnceAllAreShown()
    {
        Play("toggle Spawner2", "axis Vertical 1", "wait 119", "axis Vertical -1", "wait 39", "axis Vertical 0", "wait 69");
        Assert.Equal(1, Shown());
        Play("wait 30");
        Assert.Equal(2, Shown());
        Play("axis Vertical 1", "wait 39", "axis Vertical 0", "wait 110");
        Assert.Equal(3, Shown());
        var picks = Find("Spawner2").GetComponent<Spawneri2>().intti.Count;
        Play("axis Vertical -1", "wait 39", "axis Vertical 0", "wait 110");
        Assert.Equal(picks, Find("Spawner2").GetComponent<Spawneri2>().intti.Count);
    }
}
