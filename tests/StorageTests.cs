/*
 * High-score tests that use Storage directly, without a game, over a device taken from the
 * selector.
 */
using System.IO;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Storage;
using PirateCubes;
using Xunit;

public class StorageTests
{
    static Storage OpenStore()
    {
        // Each store gets a new random folder, so no test sees a file that another one wrote.
        StorageDevice.Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        StorageDevice device = Guide.EndShowStorageDeviceSelector(Guide.BeginShowStorageDeviceSelector(null, null));
        Storage store = new Storage();
        store.initialise(device);
        return store;
    }

    [Fact]
    public void LoadWithNoFileGivesTheDefaultTableAndWritesIt()
    {
        Storage store = OpenStore();
        Storage.HighScoreData data = new Storage.HighScoreData(5);
        store.LoadHighScores(store.HighScoresFilename, ref data);
        Assert.Equal(new int[5], data.Score);
        Assert.True(File.Exists(Path.Combine(StorageDevice.Folder, "SaveData", store.HighScoresFilename)));
    }

    [Fact]
    public void AScoreTakesTheFirstRankItBeatsAndTheSixthDropsOut()
    {
        Storage store = OpenStore();
        Storage.HighScoreData data = new Storage.HighScoreData(5);
        store.LoadHighScores(store.HighScoresFilename, ref data);
        // Five scores fill the table in falling order. 35 takes rank 2, the first one it beats
        // (30), which pushes 30 and 20 down and 10 out; 5 beats none and changes nothing.
        foreach (int score in new[] { 50, 40, 30, 20, 10 })
        {
            store.SaveHighScore(ref data, store.HighScoresFilename, "p" + score, score);
        }
        store.SaveHighScore(ref data, store.HighScoresFilename, "new", 35);
        store.SaveHighScore(ref data, store.HighScoresFilename, "low", 5);
        Assert.Equal(new[] { 50, 40, 35, 30, 20 }, data.Score);
        Assert.Equal(new[] { "p50", "p40", "new", "p30", "p20" }, data.PlayerName);

        Storage.HighScoreData reread = new Storage.HighScoreData(5);
        // Reloading from the file must give the same scores as the table in memory.
        store.LoadHighScores(store.HighScoresFilename, ref reread);
        Assert.Equal(data.Score, reread.Score);
    }
}
