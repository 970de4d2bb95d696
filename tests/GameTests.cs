using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// Each level is played as a player plays it, through the example's moves on the engine stand-in.
public class GameTests
{
    static void Play(int scene, string moves)
    {
        Player.log.Clear();
        Player.Load(scene);
        Run("wait 0.1\n" + moves);
    }

    static void Run(string moves) => Program.Run(new StringReader(moves));

    static string Times(int from, int to, System.Func<int, string> move) => string.Concat(Enumerable.Range(from, to - from + 1).Select(move));

    static GameObject Find(string name) => GameObject.Find(name);

    // a level has ended only when its next arrow has come in with its LeftArrowEffect
    static void Next()
    {
        Assert.NotNull(Find("next").GetComponent<LeftArrowEffect>());
        Run("click next\n");
    }

    const string Lower = "press c4\nwait 0.6\nrelease c4\npress c3\nwait 0.6\nrelease c3\n";

    // Scene3: the crane takes the four pieces off the truck onto the pile
    static readonly string Crane = "wait 3.2\n" + Times(0, 3, k => $"press c1\nwait 1.{17 + 20 * k}\nrelease c1\n" + Lower + "press c2\nwait 2.5\nrelease c2\n" + Lower + "wait 1\n") + "wait 5\n";

    [Fact]
    public void MenuIntroBringsInTheButtonsThatRateAndPlay()
    {
        Play(0, "wait 4\n");
        Assert.Equal(-1.435285f, Find("play").transform.position.x);
        Assert.NotNull(Find("play").GetComponent<jellyeffect>());
        Assert.NotNull(Find("rateus").GetComponent<ButtonEffect>());
        Run("click rateus\nclick play\n");
        Assert.Contains("TsAdsManager.RateUs", Player.log);
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void Scene2CutsEightLogsAndLoadsTheTruck()
    {
        Play(1, "wait 1.2\n" + Times(1, 8, i => $"drag grainder col{i}\nwait 3.3\n") + "wait 3.5\n"
            + Times(1, 4, i => $"drag w{5 - i} truckfront\nwait 3.5\n") + "wait 3\n");
        Assert.Equal("truck", Find("w4").transform.parent.name);
        Assert.Contains("TsAdsManager.ShowAdmobInterstitial", Player.log);
        Next();
        Assert.Equal(2, Application.loadedLevel);
    }

    [Fact]
    public void Scene3CraneTakesThePiecesThatComeAlongToScene4()
    {
        Play(2, Crane);
        Next();
        Assert.Equal(3, Application.loadedLevel);
        Assert.Equal(new Vector3(-2.177791f, -2.970743f, 0), Find("w1").transform.position);
    }

    [Fact]
    public void Scene4CarriesThePiecesIntoTheDryer()
    {
        Play(2, Crane);
        Next();
        Run("wait 0.1\nclick dryer\nwait 2.7\n"
            + Times(1, 4, i => "press c4\nwait 1\nrelease c4\npress c1\nwait 1.5\nrelease c1\npress c2\nwait 2.5\nrelease c2\n") + "wait 3\n");
        Assert.Equal(15.74f, Find("w1").transform.position.x);
        Assert.Equal(1, Find("lite1").GetComponent<tk2dSprite>().color.a);
        Next();
        Assert.Equal(4, Application.loadedLevel);
        Assert.Null(Find("w1"));
    }

    [Fact]
    public void Scene20SawsFourLogsIntoPlanks()
    {
        Play(4, "click machine\nwait 1\n");
        Assert.Equal(-180, Find("fan1").transform.localRotation.eulerAngles.z, 2);
        Run("wait 3\n" + Times(1, 4, i => "drag wood1 mouth\nwait 11.6\n") + "wait 1.5\n");
        Assert.Contains("TsAdsManager.ShowUnityAd", Player.log);
        Next();
        Assert.Equal(5, Application.loadedLevel);
    }

    [Fact]
    public void Scene21CutsFourLogs()
    {
        Play(5, "wait 4.2\n" + Times(1, 4, i => "drag wood2 cutter\nwait 9.5\n") + "wait 1.5\n");
        Next();
        Assert.Equal(6, Application.loadedLevel);
    }

    [Fact]
    public void Scene5BuildsTheHouseWithEveryTool()
    {
        Play(6, "wait 6.9\n" + Times(1, 12, i => $"drag h{i} w{i}\nwait 1.2\n") + "wait 0.2\n"
            + Times(1, 6, i => $"drag tool1 e{i}\nwait 4.2\n") + "wait 1.2\n"
            + Times(1, 2, i => $"drag tool2 spot{i}\nwait 3.2\n") + "wait 1.2\n");
        Assert.NotNull(Find("col3").GetComponent<BoxCollider>());
        Run("drag tool3 col4\nwait 3.2\ndrag tool3 col3\nwait 3.2\nwait 1.2\n"
            + Times(0, 5, i => $"drag n{i} d{i}\nwait 1.2\n") + "wait 0.5\n");
        Next();
        Assert.Equal(7, Application.loadedLevel);
    }

    [Fact]
    public void Scene6HammersThreeNails()
    {
        Play(7, Times(1, 3, i => $"drag item{i} hint{i}\n") + "wait 1.2\ndrag hammer col1\nwait 0.5\n");
        Assert.Equal(new Vector3(-1, 1, 0), Find("hammer").transform.localScale);
        Run("wait 2.7\n" + Times(2, 3, i => $"drag hammer col{i}\nwait 3.2\n") + "wait 1.5\n");
        Next();
        Assert.Equal(8, Application.loadedLevel);
    }

    [Fact]
    public void Scene7HammersFourNailsAndReturnsToTheMenu()
    {
        Play(8, Times(1, 4, i => $"drag item{i} hint{i}\n") + "wait 1.2\n" + Times(1, 4, i => $"drag hammer col{i}\nwait 3.2\n") + "wait 1.5\n");
        Assert.Null(Find("col4").GetComponent<BoxCollider>());
        Next();
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void APieceLetGoAwayFromItsPlaceGoesBackAndTheLevelWaits()
    {
        Play(1, "wait 1.2\ndrag grainder w1\n");
        Assert.Equal(new Vector3(-0.0576911f, -2.284735f, 0), Find("grainder").transform.position);
        Assert.Equal(1, SawmillTruckLevel.woodcounter);

        Play(4, "click machine\nwait 4\ndrag wood1 machine\n");
        Assert.Equal(new Vector3(-1.63054f, -1.414307f, 0), Find("wood1").transform.position);
        Assert.NotNull(Find("wood1").GetComponent<WoodPieceBehaviour>());

        Play(6, "wait 6.9\ndrag h1 w2\n");
        Assert.Equal(new Vector3(-6.11f, 1.8f, 0), Find("h1").transform.position);
        Assert.Equal(1, ToolSetupScene.counter);

        Play(7, "drag item1 hint2\n");
        Assert.Equal(new Vector3(-6, 3.5f, 0), Find("item1").transform.position);
        Run(Times(1, 3, i => $"drag item{i} hint{i}\n") + "wait 1.2\ndrag hammer hint1\n");
        Assert.Equal(new Vector3(-3.355442f, -1.020955f, 0), Find("hammer").transform.position);
        Assert.NotNull(Find("hammer").GetComponent<DraggableItem>());
    }

    [Fact]
    public void CraneButtonsWaitForTheTruckAndAnEmptyHookLiftsNothing()
    {
        Play(2, "press c1\nwait 1\nrelease c1\n");
        Assert.Equal(-2.9f, Find("machine1").transform.position.x);
        Run("wait 2.5\n" + Lower);
        Assert.Equal("truck", Find("w1").transform.parent.name);
    }

    [Fact]
    public void TheEmptyHookDrivenIntoTheDryerDoesNothing()
    {
        Play(2, Crane + "click next\nwait 0.1\nclick dryer\nwait 2.7\npress c1\nwait 1.5\nrelease c1\npress c4\nwait 1\nrelease c4\n");
        Assert.Null(Find("w4").transform.parent);
        Assert.Null(Find("w3").GetComponent<BoxCollider>());
        Assert.DoesNotContain(Player.log, line => line.StartsWith("Exception"));
    }

    [Fact]
    public void ASawTouchingTwoPiecesAtOnceCutsOnlyOne()
    {
        Play(6, "wait 6.9\n" + Times(1, 12, i => $"drag h{i} w{i}\nwait 1.2\n") + "wait 0.2\n");
        Player.Drag(Find("tool1"), new Vector3(0.75f, -2.5f, 0));
        Run("wait 4.2\n");
        Assert.Equal(5, Enumerable.Range(1, 6).Count(i => Find("e" + i).GetComponent<BoxCollider>()));
        Assert.NotNull(Find("tool1").GetComponent<DraggableItem>());
    }
}
