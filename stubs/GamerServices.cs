// Stand-in for Xbox Live's gamer services (sign-in, profiles and the Guide), which MonoGame does
// not have. Profiles are local only: nobody is signed in to Live, nobody may purchase, and the
// game stays in trial mode. The storage device selector offers the one folder device, if it can.
using System;
using System.Threading;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Storage;

namespace Microsoft.Xna.Framework.GamerServices
{
    public class GamerServicesComponent : GameComponent
    {
        internal static Game CurrentGame;

        public GamerServicesComponent(Game game)
            : base(game)
        {
            CurrentGame = game;
        }
    }

    public class GamerPrivileges
    {
        /// <summary>
        /// Always false in this stub, where XNA follows the signed-in account's privileges.
        /// </summary>
        public bool AllowPurchaseContent { get { return false; } }
    }

    public class GamerProfile
    {
        public Texture2D GamerPicture { get; private set; }

        internal GamerProfile()
        {
            GamerPicture = new Texture2D(GamerServicesComponent.CurrentGame.GraphicsDevice, 64, 64);
            Color[] blank = new Color[64 * 64];
            Array.Fill(blank, Color.Gray);
            GamerPicture.SetData(blank);
        }
    }

    public abstract class Gamer
    {
        GamerProfile profile;

        public string Gamertag { get; protected set; }

        public GamerProfile GetProfile()
        {
            return profile ??= new GamerProfile();
        }

        public GamerProfile EndGetProfile(IAsyncResult result)
        {
            return GetProfile();
        }
    }

    public class SignedInGamer : Gamer
    {
        public static event EventHandler<SignedInEventArgs> SignedIn;
        public static event EventHandler<SignedOutEventArgs> SignedOut;
        public static readonly SignedInGamerCollection SignedInGamers = new SignedInGamerCollection();

        public PlayerIndex PlayerIndex { get; private set; }
        /// <summary>
        /// Always false here, where XNA gives true for a profile signed in to Xbox Live.
        /// </summary>
        public bool IsSignedInToLive { get { return false; } }
        public GamerPrivileges Privileges { get; } = new GamerPrivileges();

        internal SignedInGamer(PlayerIndex index)
        {
            PlayerIndex = index;
            // The tag is made from the controller number, e.g. Player 1 for PlayerIndex.One, where
            // XNA gives the profile's own gamertag.
            Gamertag = "Player " + ((int)index + 1);
        }

        internal static void RaiseSignedIn(SignedInGamer gamer)
        {
            SignedIn?.Invoke(null, new SignedInEventArgs(gamer));
        }

        internal static void RaiseSignedOut(SignedInGamer gamer)
        {
            SignedOut?.Invoke(null, new SignedOutEventArgs(gamer));
        }
    }

    public class SignedInGamerCollection
    {
        internal readonly SignedInGamer[] slots = new SignedInGamer[4];

        public SignedInGamer this[PlayerIndex index] { get { return slots[(int)index]; } }
    }

    public class SignedInEventArgs : EventArgs
    {
        public SignedInGamer Gamer { get; private set; }

        public SignedInEventArgs(SignedInGamer gamer) { Gamer = gamer; }
    }

    public class SignedOutEventArgs : EventArgs
    {
        public SignedInGamer Gamer { get; private set; }

        public SignedOutEventArgs(SignedInGamer gamer) { Gamer = gamer; }
    }

    public static class Guide
    {
        /// <summary>Unpaid: true, unless a test sets it.</summary>
        public static bool IsTrialMode { get; set; } = true;

        /// <summary>No Guide overlay is ever drawn here.</summary>
        public static bool IsVisible { get { return false; } }

        /// <summary>Signs a local profile into the first free slot.</summary>
        public static void ShowSignIn(int paneCount, bool onlineOnly)
        {
            // Ignores paneCount and onlineOnly and shows no sign-in screen, unlike XNA.
            SignedInGamer[] slots = SignedInGamer.SignedInGamers.slots;
            int free = Array.IndexOf(slots, null);
            if (free >= 0)
            {
                slots[free] = new SignedInGamer((PlayerIndex)free);
                SignedInGamer.RaiseSignedIn(slots[free]);
            }
        }

        /// <summary>Signs the profile on that controller out, as the Guide's sign-out does.</summary>
        public static void SignOut(PlayerIndex player)
        {
            SignedInGamer gamer = SignedInGamer.SignedInGamers.slots[(int)player];
            if (gamer != null)
            {
                SignedInGamer.SignedInGamers.slots[(int)player] = null;
                SignedInGamer.RaiseSignedOut(gamer);
            }
        }

        /// <summary>No purchase can be made here.</summary>
        public static void ShowMarketplace(PlayerIndex player)
        {
        }

        public static IAsyncResult BeginShowStorageDeviceSelector(AsyncCallback callback, object state)
        {
            StorageDevice device = StorageDevice.Open();
            IAsyncResult result = new SelectorResult(device, state);
            callback?.Invoke(result);
            return result;
        }

        /// <summary>
        /// The player is ignored, unlike XNA, which shows the selector to that player.
        /// </summary>
        public static IAsyncResult BeginShowStorageDeviceSelector(PlayerIndex player, AsyncCallback callback, object state)
        {
            return BeginShowStorageDeviceSelector(callback, state);
        }

        /// <summary>Null when the selector had no device to offer, as when it is cancelled.</summary>
        public static StorageDevice EndShowStorageDeviceSelector(IAsyncResult result)
        {
            return ((SelectorResult)result).Device;
        }

        class SelectorResult : IAsyncResult
        {
            public readonly StorageDevice Device;
            public object AsyncState { get; private set; }
            public WaitHandle AsyncWaitHandle { get { return new ManualResetEvent(true); } }
            public bool CompletedSynchronously { get { return true; } }
            public bool IsCompleted { get { return true; } }

            public SelectorResult(StorageDevice device, object state)
            {
                Device = device;
                AsyncState = state;
            }
        }
    }
}
