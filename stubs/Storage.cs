// Stand-in for the Xbox storage devices (hard drive, memory unit), which MonoGame does not have.
// The one device is a folder of this machine: StorageDevice.Folder, by default under the user's
// local data folder. It is connected while that folder is there.
using System;
using System.IO;

namespace Microsoft.Xna.Framework.Storage
{
    public class StorageDevice
    {
        public static string Folder = System.IO.Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "XnaStorageDevice");

        readonly string path;

        StorageDevice(string path)
        {
            this.path = path;
        }

        /// <summary>The device over Folder, or null when the folder cannot be made.</summary>
        internal static StorageDevice Open()
        {
            try
            {
                Directory.CreateDirectory(Folder);
                return new StorageDevice(Folder);
            }
            catch (IOException)
            {
                return null;
            }
        }

        public bool IsConnected { get { return Directory.Exists(path); } }

        public StorageContainer OpenContainer(string titleName)
        {
            return new StorageContainer(Directory.CreateDirectory(System.IO.Path.Combine(path, titleName)).FullName);
        }
    }

    public class StorageContainer : IDisposable
    {
        public string Path { get; private set; }

        internal StorageContainer(string path)
        {
            Path = path;
        }

        public void Dispose()
        {
        }
    }
}
