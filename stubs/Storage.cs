// Stand-in for the console's storage device, which MonoGame does not have. A container is a real
// folder, <root>/<name>, created when it is opened. The root is the RIPPLE_STORAGE environment
// variable, or "Ripple" under the user's local application data when that is not set.
using System;
using System.IO;

namespace Microsoft.Xna.Framework.Storage
{
    public class StorageDevice
    {
        public bool IsConnected { get { return true; } }

        public StorageContainer OpenContainer(string name)
        {
            string root = Environment.GetEnvironmentVariable("RIPPLE_STORAGE");
            if (string.IsNullOrEmpty(root))
            {
                root = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "Ripple");
            }
            return new StorageContainer(System.IO.Path.Combine(root, name));
        }
    }

    public class StorageContainer : IDisposable
    {
        private readonly string path;

        public StorageContainer(string path)
        {
            this.path = path;
            Directory.CreateDirectory(path);
        }

        public string Path { get { return path; } }

        public void Dispose()
        {
        }
    }
}
