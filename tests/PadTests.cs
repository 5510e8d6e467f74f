using Microsoft.Xna.Framework.Input;
using Xunit;

public class PadTests
{
    [Fact]
    public void PadASignsInThenChoosesADeviceAndOpensTheMenu()
    {
        using (GameDriver driver = new GameDriver(padAtStart: true))
        {
            driver.Press(Keys.A);
            Assert.Equal("title", driver.GV.gameMode);
            driver.PressPad(GameDriver.A);
            Assert.Equal("Player 1", driver.GV.tag1);
            Assert.Equal("title", driver.GV.gameMode);
            driver.PressPad(GameDriver.A);
            driver.Frames(2);
            Assert.Equal("menu", driver.GV.gameMode);
        }
    }
}
