using System;
using System.IO;
using SQLite;
using StandIn;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Each test runs on a freshly booted device with an empty data folder.</summary>
    public abstract class DeviceTest : IDisposable
    {
        readonly string dataDir = Path.Combine(Path.GetTempPath(), "app-test-" + Guid.NewGuid().ToString("N"));

        protected DeviceTest() => Device.Boot(dataDir);

        protected static SQLiteConnection Database(string name) =>
            new SQLiteConnection(Path.Combine(Device.DataDirectory, "Documents", name));

        public void Dispose() => Directory.Delete(dataDir, true);
    }
}
