/*
 * Story mode tests cover character select, trial mode, the keyboard controls of the fighter and
 * how rounds and stages are won and lost. Most of them start a round against opponent 7 through
 * StartStory.
 */
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using PirateCubes;
using Xunit;

public class StoryTests
{
    [Fact]
    public void StorySelectBrowsesLocksAndUnlocks()
    {
        using (GameDriver driver = new GameDriver())
        {
            gameVariables GV = driver.GV;
            driver.OpenMenuEntry(0);
            Assert.Equal("storyS", GV.gameMode);
            // Selection wraps: Right from 0 gives 1, and Left twice from 1 passes 0 to reach 9.
            // Once A confirms, Right no longer moves it; the first B unconfirms and the second
            // leaves for the menu.
            driver.Press(Keys.Right);
            Assert.Equal(1, GV.CharacterSelected);
            driver.Press(Keys.Left);
            driver.Press(Keys.Left);
            Assert.Equal(9, GV.CharacterSelected);
            driver.Press(Keys.A);
            Assert.True(GV.confirm1);
            driver.Press(Keys.Right);
            Assert.Equal(9, GV.CharacterSelected);
            driver.Press(Keys.B);
            Assert.False(GV.confirm1);
            driver.Press(Keys.B);
            Assert.Equal("menu", GV.gameMode);
        }
    }

    [Theory]
    [InlineData(true, 0)]
    [InlineData(false, 2)]
    public void TheTrialPlaysEveryChoiceAsCharacterZero(bool trial, int fighter)
    {
        using (GameDriver driver = new GameDriver())
        {
            // The two Rights pick character 2. StartStory then skips the menu, since story select
            // is already open, and in trial mode player one still fights as 0. Dispose sets trial
            // mode back to true.
            Guide.IsTrialMode = trial;
            driver.OpenMenuEntry(0);
            driver.Press(Keys.Right);
            driver.Press(Keys.Right);
            driver.StartStory(7);
            Assert.Equal(fighter, driver.GV.playerOne.Character);
        }
    }

    [Fact]
    public void TheArrowsAndFaceKeysDriveTheFighter()
    {
        using (GameDriver driver = new GameDriver())
        {
            driver.StartStory(7);
            Player one = driver.GV.playerOne;
            float x = one.position.X;
            // Hold steps one frame and Frames five more, so Right is down for six frames. Each
            // attack then waits for frame 0 before the next key, and the jump waits until the
            // fighter is on the ground.
            driver.Hold(Keys.Right);
            driver.Frames(5);
            driver.Release();
            Assert.True(one.position.X > x);
            driver.Hold(Keys.X);
            Assert.Equal(1, one.currentFrame);
            driver.Release();
            driver.Until(() => one.currentFrame == 0);
            driver.Press(Keys.Y);
            Assert.Equal(2, one.currentFrame);
            driver.Until(() => one.currentFrame == 0);
            driver.Press(Keys.B);
            Assert.Equal(3, one.currentFrame);
            driver.Until(() => one.currentFrame == 0 && !one.jumping);
            driver.Press(Keys.Up);
            Assert.True(one.jumping);
        }
    }

    [Fact]
    public void KeyboardAAttacksAsYDoesWithNoDamageOfItsOwn()
    {
        using (GameDriver driver = new GameDriver())
        {
            driver.StartStory(7);
            Player one = driver.GV.playerOne, cpu = driver.GV.playerTwo;
            // The CPU is moved 600 to the right, so an unchanged hit-point count shows that the A
            // attack, frame 2 as for Y, deals no damage of its own.
            cpu.position.X = one.position.X + 600;
            int before = cpu.hitpoints;
            driver.Press(Keys.A);
            Assert.Equal(2, one.currentFrame);
            Assert.Equal(before, cpu.hitpoints);
        }
    }

    [Fact]
    public void PlayerTwosKeysLeaveTheCpuAlone()
    {
        using (GameDriver driver = new GameDriver())
        {
            driver.StartStory(7);
            Player one = driver.GV.playerOne, cpu = driver.GV.playerTwo;
            cpu.position.X = one.position.X + 600;
            // With the CPU moved away as before, U and P must start no attack and no frame 1 for
            // it.
            driver.Press(Keys.U);
            Assert.False(cpu.attackFrame);
            driver.Hold(Keys.P);
            Assert.NotEqual(1, cpu.currentFrame);
        }
    }

    [Fact]
    public void TwoRoundsWonTakeTheStageWithAHealthBonusAndLoadTheNextOpponent()
    {
        using (GameDriver driver = new GameDriver())
        {
            driver.StartStory(7);
            gameVariables GV = driver.GV;
            // The first knockout wins a round but keeps stage 0. The second takes the stage, loads
            // opponent 9 from the seeded Random, clears the round count and leaves player one with
            // a score of 20000.
            driver.KnockOut(GV.playerTwo);
            Assert.Equal(1, GV.playerR[0].wonRound);
            Assert.Equal(0, GV.stageNumber);
            driver.KnockOut(GV.playerTwo);
            Assert.Equal(1, GV.stageNumber);
            Assert.Equal(9, GV.playerTwo.Character);
            Assert.Equal(0, GV.playerR[0].wonRound);
            Assert.Equal(20000, GV.playerOne.Score);
        }
    }

    [Theory]
    [InlineData(Keys.A, "story")]
    [InlineData(Keys.B, "title")]
    public void LosingTwoRoundsAsksToContinue(Keys answer, string screen)
    {
        using (GameDriver driver = new GameDriver())
        {
            driver.StartStory(7);
            gameVariables GV = driver.GV;
            // Player one is knocked out, the test waits for the CPU's round and for the next round
            // to start, and then knocks player one out again. Continue must reach 3, and after
            // either answer it reads 2, with the CPU's rounds cleared.
            GV.playerOne.hitpoints = 0;
            driver.Until(() => GV.playerR[1].wonRound == 1);
            driver.RoundUnderWay();
            GV.playerOne.hitpoints = 0;
            Assert.True(driver.Until(() => GV.Continue == 3));
            driver.Press(answer);
            driver.Frames(2);
            Assert.Equal(screen, GV.gameMode);
            Assert.Equal(2, GV.Continue);
            Assert.Equal(0, GV.playerR[1].wonRound);
        }
    }
}
