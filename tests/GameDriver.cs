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
