using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Storage;

namespace PirateCubes
{
    /// <summary>
    /// Asks the storage device selector for a device and watches it. The selector is shown from
    /// Update, so a device asked for by PromptForDevice turns up on a later frame.
    /// </summary>
    public class StorageDeviceManager : GameComponent
    {
        PlayerIndex? player;
        bool showSelector;

        public StorageDevice Device { get; private set; }

        public event EventHandler<StorageDeviceEventArgs> DeviceSelectorCanceled;
        public event EventHandler<StorageDeviceEventArgs> DeviceDisconnected;

        public StorageDeviceManager(Game game)
            : base(game)
        {
        }

        public StorageDeviceManager(Game game, PlayerIndex player)
            : base(game)
        {
            this.player = player;
        }

        public void PromptForDevice()
        {
            showSelector = true;
        }

        public override void Update(GameTime gameTime)
        {
            if (showSelector && !Guide.IsVisible)
            {
                showSelector = false;
                IAsyncResult result = player.HasValue
                    ? Guide.BeginShowStorageDeviceSelector(player.Value, null, null)
                    : Guide.BeginShowStorageDeviceSelector(null, null);
                Device = Guide.EndShowStorageDeviceSelector(result);
                if (Device == null)
                {
                    Respond(DeviceSelectorCanceled);
                }
            }
            else if (Device != null && !Device.IsConnected)
            {
                Device = null;
                Respond(DeviceDisconnected);
            }
            base.Update(gameTime);
        }

        // Force shows the selector again on the next update; None leaves the game without a device.
        void Respond(EventHandler<StorageDeviceEventArgs> handler)
        {
            StorageDeviceEventArgs args = new StorageDeviceEventArgs();
            if (handler != null)
            {
                handler(this, args);
            }
            showSelector = args.EventResponse == StorageDeviceSelectorEventResponse.Force;
        }
    }
}
