using System;

namespace PirateCubes
{
    /// <summary>
    /// Handed to the StorageDeviceManager events; the handler sets EventResponse to say whether
    /// the storage device selector is shown again.
    /// </summary>
    public class StorageDeviceEventArgs : EventArgs
    {
        public StorageDeviceSelectorEventResponse EventResponse { get; set; }
    }
}
