/*
 * Drives the host as a user would: Load builds a scene and runs its first frame, Click sends a
 * typed message and runs another, and assertions read the static Players state or the text Show
 * returns. Host, SceneManager and Players keep static state shared by every test, so tests run one
 * at a time and each starts with nobody chosen.
 */
using System.Collections.Generic;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// One test a job, through the scenes as the host builds them; Players is reset before each.
/// </summary>
public class JobTests
{
    public JobTests()
    {
        // xUnit makes a new instance for each test, so this constructor clears choices left by the
        // previous test.
        Players.used = new Dictionary<string, Players.Character>();
    }

    [Fact]
    public void ChoosingAddsACopyAndASecondPressTakesItOut()
    {
        Host.Load("Main");
        Host.Click("Sage addUsed");
        Assert.Equal(8, Players.used["Sage"].pv);
        // The chosen entry must be a separate object, so lowering its PV leaves the roster at 8,
        // as the Minus test checks.
        Assert.NotSame(Players.types[1], Players.used["Sage"]);
        Host.Click("Sage addUsed");
        Assert.Empty(Players.used);
    }

    [Fact]
    public void SetSceneLoadsTheSceneNamed()
    {
        Host.Load("Main");
        Host.Click("Play setScene State");
        Assert.Equal("State", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void MinusLowersTheChosenCharacterAndKeepsTheRoster()
    {
        Players.addUsed("Sage");
        Host.Load("State");
        Assert.Contains("Sage PV : 7", Host.Click("Sage/Minus removePoint"));
        Assert.Equal(8, Players.types[1].pv);
    }

    [Fact]
    public void PlusRaisesPastTheRosterPV()
    {
        Players.addUsed("Sage");
        Host.Load("State");
        Assert.Contains("Sage PV : 9", Host.Click("Sage/Plus AddPoint"));
    }

    [Fact]
    public void TextShowsPVAndUpdateLoadsReviveAtZero()
    {
        Players.addUsed("Sage");
        string shown = Host.Load("State");
        Assert.StartsWith("State: Complotiste PV : 0 | Sage PV : 8 |", shown);
        Players.used["Sage"].pv = 0;
        // When an Update loads another scene, Frame builds it and loops, so Revive is active on
        // return.
        Host.Frame();
        Assert.Equal("Revive", SceneManager.GetActiveScene().name);
    }

    [Fact]
    public void RebirthRestoresTheFallenOnlyAndLoadsState()
    {
        Players.addUsed("Sage");
        Players.addUsed("Nerd");
        Players.used["Sage"].pv = -2;
        Players.used["Nerd"].pv = 5;
        Host.Load("Revive");
        string shown = Host.Click("Revive Rebirth");
        Assert.Contains("State: Complotiste PV : 0 | Sage PV : 8 |", shown);
        Assert.Contains("Nerd PV : 5", shown);
    }

    [Fact]
    public void NotRebirthLoadsGameOver()
    {
        Host.Load("Revive");
        // With no Text in the scene, Show trims the space after the colon.
        Assert.Equal("SGameOver:", Host.Click("Revive NotRebirth"));
    }

    [Fact]
    public void RestartLoadsMainWithNobodyChosen()
    {
        Players.addUsed("Sage");
        Host.Load("SGameOver");
        Assert.Equal("Main:", Host.Click("GameOver Restart"));
        Assert.Empty(Players.used);
    }

    [Fact]
    public void HurtingSomeoneNotChosenThrowsAndTheRunGoesOn()
    {
        Host.Load("State");
        // Host.Try prints the exception and goes on, so Click still returns the State display.
        Assert.StartsWith("State: Complotiste PV : 0", Host.Click("Sage/Minus removePoint"));
    }
}
