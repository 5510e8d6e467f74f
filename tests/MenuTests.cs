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
            driver.Press(Keys.A);
            Assert.Equal("menu", driver.GV.gameMode);
            driver.Press(Keys.Down);
            Assert.Equal(1, driver.GV.highlighted);
            driver.Press(Keys.Up);
            driver.Press(Keys.Up);
            Assert.Equal(5, driver.GV.highlighted);
            driver.Press(Keys.B);
            Assert.Equal("title", driver.GV.gameMode);
        }
    }
}
