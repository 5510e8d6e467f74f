/*
 * Checks the splash timing. With the constructor's one frame, the splash holds through 141 frames
 * and the title shows by 161. Tests run one at a time, as drivers share static state.
 */
using PirateCubes;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameStartTests
{
    [Fact]
    public void TheSplashGivesWayToTheTitle()
    {
        using (GameDriver driver = new GameDriver())
        {
            Assert.Equal("splash", driver.GV.gameMode);
            driver.Frames(140);
            Assert.Equal("splash", driver.GV.gameMode);
            driver.Frames(20);
            Assert.Equal("title", driver.GV.gameMode);
        }
    }
}
