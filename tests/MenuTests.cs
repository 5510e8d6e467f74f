/*
 * Menu tests driven only by the keyboard: leaving and returning to the splash, moving the
 * highlight, opening entries, changing options and quitting.
 */
using Microsoft.Xna.Framework.Input;
using Xunit;

public class MenuTests
{
    [Fact]
    public void KeysLeaveTheSplashAndMoveThroughTheMenu()
    {
        using (GameDriver driver = new GameDriver())
        {
            driver.Press(Keys.A);
            Assert.Equal("title", driver.GV.gameMode);
            driver.Press(Keys.B);
            Assert.Equal("splash", driver.GV.gameMode);
            // From the splash, one A shows the title and a second A opens the menu.
            driver.Press(Keys.A);
            driver.Press(Keys.A);
            Assert.Equal("menu", driver.GV.gameMode);
            driver.Press(Keys.Down);
            Assert.Equal(1, driver.GV.highlighted);
            // Up from entry 1 reaches 0 and then wraps to 5, the last entry; Down from 5 wraps
            // back to 0.
            driver.Press(Keys.Up);
            driver.Press(Keys.Up);
            Assert.Equal(5, driver.GV.highlighted);
            driver.Press(Keys.Down);
            Assert.Equal(0, driver.GV.highlighted);
            driver.Press(Keys.B);
            Assert.Equal("title", driver.GV.gameMode);
        }
    }

    [Fact]
    public void HoldingYOnTheTitleSpeedsTheFlagsUp()
    {
        using (GameDriver driver = new GameDriver())
        {
            driver.Press(Keys.A);
            // The title's speed is 5 only while Y is held and goes back to 1 on release.
            driver.Hold(Keys.Y);
            Assert.Equal(5, driver.GV.speed);
            driver.Release();
            Assert.Equal(1, driver.GV.speed);
        }
    }

    [Theory]
    [InlineData(0, "storyS")]
    [InlineData(1, "vsS")]
    [InlineData(2, "options")]
    [InlineData(4, "credits")]
    public void AOpensTheHighlightedEntryAndBComesBack(int entry, string screen)
    {
        using (GameDriver driver = new GameDriver())
        {
            driver.OpenMenuEntry(entry);
            Assert.Equal(screen, driver.GV.gameMode);
            driver.Press(Keys.B);
            Assert.Equal("menu", driver.GV.gameMode);
        }
    }

    [Fact]
    public void OptionsSetTheCpuDifficultyAndTheRoundsToWin()
    {
        using (GameDriver driver = new GameDriver())
        {
            driver.OpenMenuEntry(2);
            Assert.Equal("options", driver.GV.gameMode);
            // Difficulty reads 25 after one Left and 0 after another, and two Rights from 0 give
            // 15. Down moves to the rounds row, where Right gives 3 and then wraps to 1, leaving
            // the difficulty at 15.
            driver.Press(Keys.Left);
            Assert.Equal(25, driver.GV.playerTwo.difficulty);
            driver.Press(Keys.Left);
            Assert.Equal(0, driver.GV.playerTwo.difficulty);
            driver.Press(Keys.Right);
            driver.Press(Keys.Right);
            Assert.Equal(15, driver.GV.playerTwo.difficulty);
            driver.Press(Keys.Down);
            driver.Press(Keys.Right);
            Assert.Equal(3, driver.GV.VSNoRoundsToWin);
            driver.Press(Keys.Right);
            Assert.Equal(1, driver.GV.VSNoRoundsToWin);
            Assert.Equal(15, driver.GV.playerTwo.difficulty);
        }
    }

    [Fact]
    public void ExitToLiveQuitsTheGame()
    {
        using (GameDriver driver = new GameDriver())
        {
            bool exiting = false;
            // The handler is added before entry 5 is opened, so the Exiting event raised by
            // choosing it is seen.
            driver.Game.Exiting += (sender, args) => exiting = true;
            driver.OpenMenuEntry(5);
            Assert.True(exiting);
        }
    }
}
