/*
 * xUnit tests that drive the game with simulated key and pad presses through a GameDriver, then
 * check the shared gameVariables state it exposes. Most tests begin a match through StartVersus,
 * which goes from the menu through versus select until a round is under way. Guide.IsTrialMode is
 * static, so tests that need the wider roster set it to false before selecting. Each driver is
 * disposed by its using block.
 */
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using PirateCubes;
using Xunit;

public class VersusTests
{
    /// <summary>Keys through versus select: player one on the arrows and A, player two on P.</summary>
    static void StartVersus(GameDriver driver, int rightPresses)
    {
        // Menu entry 1 opens versus select, whose mode is "vsS"; the assert stops the helper
        // before any keys are sent to the wrong screen.
        driver.OpenMenuEntry(1);
        Assert.Equal("vsS", driver.GV.gameMode);
        // Each Right press moves player one's cursor; nine presses with trial mode off give
        // character 9.
        for (int i = 0; i < rightPresses; i++)
        {
            driver.Press(Keys.Right);
        }
        driver.Press(Keys.P);
        driver.Press(Keys.A);
        driver.Press(Keys.A);
        driver.Press(Keys.P);
        // The final Right and A choose the stage, which gives stage 1 in the trial-mode test.
        driver.Press(Keys.Right);
        driver.Press(Keys.A);
        // Returns only once the round has begun, so callers can act on the fighters at once.
        driver.RoundUnderWay();
    }

    [Fact]
    public void KeysChooseTrialFightersAndAStage()
    {
        using (GameDriver driver = new GameDriver())
        {
            StartVersus(driver, 3);
            Assert.Equal("versus", driver.GV.gameMode);
            Assert.Equal(1, driver.GV.playerOne.Character);
            Assert.Equal(1, driver.GV.playerTwo.Character);
            Assert.Equal(1, driver.GV.stageNumber);
        }
    }

    [Fact]
    public void UpAndDownMovePlayerOnesRowOnlyWhilePlayerOneIsUnlocked()
    {
        using (GameDriver driver = new GameDriver())
        {
            Guide.IsTrialMode = false;
            driver.OpenMenuEntry(1);
            driver.Press(Keys.P);
            // One Down press from the starting cell moves player one to character 5.
            driver.Press(Keys.Down);
            Assert.Equal(5, driver.GV.CharacterSelectedP1);
            driver.Press(Keys.A);
            // After A locks player one, Up no longer changes the selection, so it stays at 5.
            driver.Press(Keys.Up);
            Assert.Equal(5, driver.GV.CharacterSelectedP1);
        }
    }

    [Fact]
    public void OnePadTapWalksAndTheSecondDashes()
    {
        using (GameDriver driver = new GameDriver(padAtStart: true))
        {
            gameVariables GV = driver.GV;
            StartVersus(driver, 0);
            driver.PressPad(GameDriver.DPadRight);
            // A single tap leaves the frame at 0, and a second tap makes it nonzero.
            Assert.Equal(0, GV.playerOne.currentFrame);
            driver.PressPad(GameDriver.DPadRight);
            Assert.NotEqual(0, GV.playerOne.currentFrame);
        }
    }

    [Fact]
    public void SpecialsThatMeetAreSettledWithoutEndlessRecursion()
    {
        using (GameDriver driver = new GameDriver())
        {
            Guide.IsTrialMode = false;
            StartVersus(driver, 0);
            // Player two's pick, which only a second pad makes on versus select, loaded afresh.
            driver.GV.CharacterSelectedP2 = 6;
            driver.GV.loadComplete = false;
            driver.RoundUnderWay();
            FightTests.MeetInSpecials(driver);
        }
    }

    [Fact]
    public void CharacterNineFacingRightTeleportsToTheMirroredX()
    {
        using (GameDriver driver = new GameDriver())
        {
            Guide.IsTrialMode = false;
            StartVersus(driver, 9);
            Player one = driver.GV.playerOne;
            Assert.Equal(9, one.Character);
            FightTests.TeleportFacingRightFrom300(driver, one);
            // Mirrored from x = 300 on a 1280-wide screen is 980, checked within ±10.
            Assert.InRange(one.position.X, 1280 - 310, 1280 - 290);
        }
    }

    [Fact]
    public void TheMatchGoesToTheRoundsToWinAndIntoTheRecord()
    {
        using (GameDriver driver = new GameDriver())
        {
            gameVariables GV = driver.GV;
            StartVersus(driver, 0);
            driver.KnockOut(GV.playerTwo);
            Assert.Equal("versus", GV.gameMode);
            // After one knockout, player one has one round but the match goes on.
            Assert.Equal(1, GV.playerR[0].wonRound);
            GV.playerTwo.hitpoints = 0;
            Assert.True(driver.Until(() => GV.gameMode == "vsS"));
            Assert.Equal(1, GV.playerR[0].wins[0]);
            Assert.Equal(1, GV.playerR[1].losses[1]);
            // One win out of one match gives 100 percent, and one loss gives 0.
            Assert.Equal(100f, GV.playerR[0].winPer[0]);
            Assert.Equal(0f, GV.playerR[1].winPer[1]);
        }
    }
}
