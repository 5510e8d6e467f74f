using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;
using PirateCubes;

/// <summary>
/// Runs Game1 one frame at a time in a real window (under Xvfb), as the game's own loop does:
/// the window's events first, then one tick. Keys go into MonoGame's keyboard list, where the
/// window puts them; a pad is an SDL virtual game controller, which MonoGame reads as a real one.
/// </summary>
sealed class GameDriver : IDisposable
{
    const string Sdl = "libSDL2-2.0.so.0";
    [DllImport(Sdl)] static extern int SDL_JoystickAttachVirtual(int type, int naxes, int nbuttons, int nhats);
    [DllImport(Sdl)] static extern int SDL_JoystickDetachVirtual(int deviceIndex);
    [DllImport(Sdl)] static extern IntPtr SDL_JoystickOpen(int deviceIndex);
    [DllImport(Sdl)] static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);

    /// <summary>SDL's game controller button numbers.</summary>
    public const int A = 0, B = 1, X = 2, Y = 3, Back = 4, Start = 6, DPadRight = 14;

    public readonly Game1 Game;
    readonly object platform;
    readonly MethodInfo pumpEvents;
    int padIndex = -1;
    IntPtr pad;

    public GameDriver(bool padAtStart = false)
    {
        StorageDevice.Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Game = new Game1();
        Game.IsFixedTimeStep = false;
        platform = typeof(Game).GetField("Platform", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Game);
        pumpEvents = platform.GetType().GetMethod("SdlRunLoop", BindingFlags.NonPublic | BindingFlags.Instance);
        if (padAtStart)
        {
            PlugPad();
        }
        Frames(1);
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
            pumpEvents.Invoke(platform, null);
            Game.RunOneFrame();
        }
    }

    /// <summary>Steps frames until the condition holds; false if it does not within the limit.</summary>
    public bool Until(Func<bool> condition, int limit = 600)
    {
        for (int i = 0; i < limit && !condition(); i++)
        {
            Frames(1);
        }
        return condition();
    }

    /// <summary>
    /// By keys to story select and through it (A twice), with the stage and the CPU's opponent
    /// set as the story's own progress sets them, and on until the round is under way. The CPU's
    /// choices come from the story's own Random, seeded here so that every run makes the same ones.
    /// </summary>
    public void StartStory(int opponent, int stage = 0)
    {
        if (GV.gameMode != "storyS")
        {
            OpenMenuEntry(0);
        }
        Press(Keys.A);
        Press(Keys.A);
        GV.stageNumber = stage;
        Until(() => GV.gameMode == "story");
        GV.CharacterSelectedP2 = opponent;
        RoundUnderWay();
        typeof(Story).GetField("random", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Get<Story>("ObjStory"), new Random(0));
    }

    /// <summary>By A from the splash or title to the menu, Down to the entry, and A on it.</summary>
    public void OpenMenuEntry(int entry)
    {
        for (int i = 0; i < 2 && GV.gameMode != "menu"; i++)
        {
            Press(Keys.A);
        }
        for (int i = 0; i < entry; i++)
        {
            Press(Keys.Down);
        }
        Press(Keys.A);
    }

    public void RoundUnderWay()
    {
        if (!Until(() => GV.loadComplete && !GV.WipeFull && !GV.callWipeOn && !GV.callWipeOff))
        {
            throw new InvalidOperationException("no round under way: " + GV.gameMode);
        }
    }

    /// <summary>Knocks the fighter out and steps on until the wipe that follows has gone.</summary>
    public void KnockOut(Player loser)
    {
        loser.hitpoints = 0;
        Until(() => GV.callWipeOn);
        Until(() => GV.WipeFull);
        Until(() => !GV.WipeFull);
    }

    static List<Keys> HeldKeys
    {
        get { return (List<Keys>)typeof(Keyboard).GetField("_keys", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null); }
    }

    /// <summary>Holds the keys down for one frame, then lets them go for one.</summary>
    public void Press(params Keys[] keys)
    {
        Hold(keys);
        Release();
    }

    public void Hold(params Keys[] keys)
    {
        HeldKeys.AddRange(keys);
        Frames(1);
    }

    public void Release()
    {
        HeldKeys.Clear();
        Frames(1);
    }

    public void PlugPad()
    {
        padIndex = SDL_JoystickAttachVirtual(1, 6, 15, 0);
        pad = SDL_JoystickOpen(padIndex);
        Frames(1);
    }

    public void UnplugPad()
    {
        SDL_JoystickDetachVirtual(padIndex);
        Frames(1);
    }

    /// <summary>Holds the pad's button down for the frames given, then lets it go for one.</summary>
    public void PressPad(int button, int frames = 1)
    {
        SDL_JoystickSetVirtualButton(pad, button, 1);
        Frames(frames);
        SDL_JoystickSetVirtualButton(pad, button, 0);
        Frames(1);
    }

    public void Dispose()
    {
        foreach (PlayerIndex index in Enum.GetValues(typeof(PlayerIndex)))
        {
            Guide.SignOut(index);
        }
        foreach (string gamerEvent in new[] { "SignedIn", "SignedOut" })
        {
            typeof(SignedInGamer).GetField(gamerEvent, BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }
        Guide.IsTrialMode = true;
        if (padIndex >= 0)
        {
            UnplugPad();
        }
        Game.Dispose();
        // MonoGame shuts OpenAL down with the game but leaves it marked as running, so the next
        // game could play no sound; mark it as not started, as in a new process.
        FieldInfo state = typeof(SoundEffect).GetField("_systemState", BindingFlags.NonPublic | BindingFlags.Static);
        state.SetValue(null, Enum.ToObject(state.FieldType, 0));
    }
}
