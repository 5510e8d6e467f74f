using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using PirateCubes;

/// <summary>
/// Runs Game1 one frame at a time in a real window (under Xvfb), as the game's own loop does,
/// with keys put into MonoGame's keyboard list, where the window puts them.
/// </summary>
sealed class GameDriver : IDisposable
{
    public readonly Game1 Game;

    public GameDriver()
    {
        StorageDevice.Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Game = new Game1();
        Game.IsFixedTimeStep = false;
        Game.RunOneFrame();
    }

    public gameVariables GV { get { return Get<gameVariables>("GV"); } }

    public T Get<T>(string field)
    {
        return (T)typeof(Game1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Game);
    }

    public void Frames(int count)
    {
        for (int i = 0; i < count; i++)
        {
            Game.RunOneFrame();
        }
    }

    /// <summary>Steps frames until the condition holds; false if it does not within the limit.</summary>
    public bool Until(Func<bool> condition, int limit = 600)
    {
        for (int i = 0; i < limit && !condition(); i++)
        {
            Game.RunOneFrame();
        }
        return condition();
    }

    /// <summary>
    /// From the splash by keys through story select (A twice), with the CPU's opponent set as a
    /// later stage sets it before the fighters load, and on until the first round is under way.
    /// </summary>
    public void StartStory(int opponent)
    {
        Press(Keys.A);
        Press(Keys.A);
        Press(Keys.A);
        Press(Keys.A);
        Press(Keys.A);
        Until(() => GV.gameMode == "story");
        GV.CharacterSelectedP2 = opponent;
        if (!Until(() => GV.loadComplete && !GV.WipeFull && !GV.callWipeOff))
        {
            throw new InvalidOperationException("the story did not start: " + GV.gameMode);
        }
    }

    static List<Keys> HeldKeys
    {
        get { return (List<Keys>)typeof(Keyboard).GetField("_keys", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null); }
    }

    /// <summary>Holds the keys down for one frame, then lets them go for one.</summary>
    public void Press(params Keys[] keys)
    {
        HeldKeys.AddRange(keys);
        Frames(1);
        HeldKeys.Clear();
        Frames(1);
    }

    public void Dispose()
    {
        Game.Dispose();
        // MonoGame shuts OpenAL down with the game but leaves it marked as running, so the next
        // game could play no sound; mark it as not started, as in a new process.
        FieldInfo state = typeof(SoundEffect).GetField("_systemState", BindingFlags.NonPublic | BindingFlags.Static);
        state.SetValue(null, Enum.ToObject(state.FieldType, 0));
    }
}
