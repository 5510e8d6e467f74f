/*
 * Pad tests, each with SDL's virtual pad attached from the start, cover signing in, choosing a
 * device, saving scores, pausing, exiting, trial messages and losing the pad or the device.
 */
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using PirateCubes;
using Xunit;

public class PadTests
{
    /// <summary>
    /// Keyboard A leaves the splash. The first pad A signs player one in and stays on the title,
    /// and the second asks for a device, which StorageDeviceManager shows only from its Update, so
    /// two more frames pass before the menu.
    /// </summary>
    static void SignInAndOpenTheStore(GameDriver driver)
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

    [Fact]
    public void PadASignsInThenChoosesADeviceAndOpensTheMenu()
    {
        using (GameDriver driver = new GameDriver(padAtStart: true))
        {
            SignInAndOpenTheStore(driver);
            Assert.True(driver.GV.storeInitialised);
        }
    }

    [Fact]
    public void AHeldPadALeavesOneDeviceManager()
    {
        using (GameDriver driver = new GameDriver(padAtStart: true))
        {
            driver.Press(Keys.A);
            // Pad A stays down for six frames in a row, and the game must still end up with
            // exactly one device manager among its components.
            driver.PressPad(GameDriver.A, 6);
            driver.Frames(2);
            Assert.Equal("menu", driver.GV.gameMode);
            Assert.Single(driver.Game.Components.OfType<StorageDeviceManager>());
        }
    }

    [Fact]
    public void TheEndingSavesTheScoreThatRecordsShows()
    {
        using (GameDriver driver = new GameDriver(padAtStart: true))
        {
            gameVariables GV = driver.GV;
            SignInAndOpenTheStore(driver);
            driver.StartStory(0, 7);
            // KnockOut takes the first round, and setting the CPU's hit points to 0 again ends the
            // second round and with it stage 7, after which the stage number must reach 8.
            driver.KnockOut(GV.playerTwo);
            GV.playerTwo.hitpoints = 0;
            Assert.True(driver.Until(() => GV.stageNumber == 8));
            driver.Frames(2);
            Storage.HighScoreData shown = driver.Get<Records>("ObjRecords").HSD;
            Assert.Equal("Player 1", shown.PlayerName[0]);
            Assert.Equal(20000, shown.Score[0]);

            driver.Press(Keys.X);
            Assert.Equal("title", GV.gameMode);
            driver.OpenMenuEntry(3);
            driver.Frames(2);
            Assert.Equal("records", GV.gameMode);

            // A fresh Storage over the game's own device rereads the file, so the score is shown
            // to be on disk and not only on screen.
            Storage store = new Storage();
            store.initialise(driver.Get<StorageDevice>("storeDevice"));
            Storage.HighScoreData saved = new Storage.HighScoreData(5);
            store.LoadHighScores(store.HighScoresFilename, ref saved);
            Assert.Equal(20000, saved.Score[0]);
        }
    }

    [Fact]
    public void StartPausesAndBackOrEscapeAsksToExit()
    {
        using (GameDriver driver = new GameDriver(padAtStart: true))
        {
            gameVariables GV = driver.GV;
            driver.StartStory(7);
            // While play is paused, the CPU's position must not change over 30 frames, and pad X
            // still shows the no-buy message.
            driver.PressPad(GameDriver.Start);
            Assert.True(GV.PAUSED);
            Vector2 cpu = GV.playerTwo.position;
            driver.Frames(30);
            Assert.Equal(cpu, GV.playerTwo.position);
            driver.PressPad(GameDriver.X);
            Assert.True(GV.ShowNoBuyMsg1);
            driver.PressPad(GameDriver.Start);
            Assert.False(GV.PAUSED);

            // Back and Escape both raise the exit request. B withdraws it and leaves the story
            // running, while A accepts it and returns to the title.
            driver.PressPad(GameDriver.Back);
            Assert.True(GV.RequestExit);
            driver.PressPad(GameDriver.B);
            Assert.False(GV.RequestExit);
            Assert.Equal("story", GV.gameMode);
            driver.Press(Keys.Escape);
            Assert.True(GV.RequestExit);
            driver.Press(Keys.A);
            Assert.Equal("title", GV.gameMode);
        }
    }

    [Fact]
    public void XAsksForAGamerOnLiveWithPurchaseRights()
    {
        using (GameDriver driver = new GameDriver(padAtStart: true))
        {
            gameVariables GV = driver.GV;
            driver.Press(Keys.A);
            // Pad X on the title, with no pad A pressed before it, shows the no-buy message; A
            // dismisses it and X brings it back.
            driver.PressPad(GameDriver.X);
            Assert.True(GV.ShowNoBuyMsg1);
            driver.PressPad(GameDriver.A);
            Assert.False(GV.ShowNoBuyMsg1);
            driver.PressPad(GameDriver.X);
            Assert.True(GV.ShowNoBuyMsg1);
        }
    }

    [Fact]
    public void ThePlayingPadSigningOutAbandonsTheStory()
    {
        using (GameDriver driver = new GameDriver(padAtStart: true))
        {
            SignInAndOpenTheStore(driver);
            driver.StartStory(7);
            // No frame is stepped after the sign-out, so the return to the title and the cleared
            // tag must happen inside the SignedOut event itself.
            Guide.SignOut(PlayerIndex.One);
            Assert.Equal("title", driver.GV.gameMode);
            Assert.Equal(" ", driver.GV.tag1);
        }
    }

    [Fact]
    public void ACancelledSelectorIsShownAgainUntilADeviceIsChosen()
    {
        using (GameDriver driver = new GameDriver(padAtStart: true))
        {
            string folder = StorageDevice.Folder;
            string blocker = Path.GetTempFileName();
            // The device folder is put under a temporary file, so it cannot be made and the
            // selector returns no device. The game stays on the title until the real folder is
            // back, and then two frames bring a device and the menu.
            StorageDevice.Folder = Path.Combine(blocker, "device");
            driver.Press(Keys.A);
            driver.PressPad(GameDriver.A);
            driver.PressPad(GameDriver.A);
            driver.Frames(5);
            Assert.Equal("title", driver.GV.gameMode);
            StorageDevice.Folder = folder;
            driver.Frames(2);
            Assert.Equal("menu", driver.GV.gameMode);
        }
    }

    [Fact]
    public void ADisconnectedDeviceIsChosenAgainAndTheStoreReopened()
    {
        using (GameDriver driver = new GameDriver(padAtStart: true))
        {
            SignInAndOpenTheStore(driver);
            // Deleting the folder makes the device report itself disconnected, which the manager
            // notices on the next Update. Two frames later the flag is clear and the SaveData
            // container has been made again.
            Directory.Delete(StorageDevice.Folder, true);
            driver.Frames(1);
            Assert.True(driver.Get<bool>("ReConnectMU"));
            driver.Frames(2);
            Assert.False(driver.Get<bool>("ReConnectMU"));
            Assert.True(Directory.Exists(Path.Combine(StorageDevice.Folder, "SaveData")));
        }
    }

    [Fact]
    public void AnUnpluggedPadFreezesPlayUntilItIsBack()
    {
        using (GameDriver driver = new GameDriver(padAtStart: true))
        {
            gameVariables GV = driver.GV;
            driver.StartStory(7);
            // Detaching the virtual pad must freeze play: the CPU keeps its position for 30
            // frames, until the pad is attached again.
            driver.UnplugPad();
            Assert.True(GV.disconnectDetected);
            Vector2 cpu = GV.playerTwo.position;
            driver.Frames(30);
            Assert.Equal(cpu, GV.playerTwo.position);
            driver.PlugPad();
            Assert.False(GV.disconnectDetected);
        }
    }
}
