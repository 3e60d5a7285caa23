/*
 * Checks StorageAccess against a fresh temp folder per test, which Dispose removes; xUnit calls
 * Dispose after each test.
 */
using System;
using System.IO;
using Telbezo.Palplus.Base.Exceptions;
using Telbezo.Palplus.Scheduler.JobExecution;
using Xunit;

namespace Telbezo.Palplus.Scheduler.Tests
{
    public class StorageAccessTests : IDisposable
    {
        private readonly string directory = Path.Combine(Path.GetTempPath(), "StorageAccessTests-" + Guid.NewGuid());

        public void Dispose()
        {
            if (Directory.Exists(directory))
            {
                Directory.Delete(directory, true);
            }
        }

        [Fact]
        public void StoresAScriptAndReadsItBack()
        {
            var storage = new StorageAccess(directory, ".xml");

            storage.Save("Dilute", "<MethodDefinition/>");

            // Names are listed without the extension given to the constructor.
            Assert.Equal(new[] { "Dilute" }, storage.GetFileNames());
            Assert.Equal("<MethodDefinition/>", storage.Load("Dilute"));
        }

        [Fact]
        public void SaveReportsAStorageFolderThatWasRemoved()
        {
            var storage = new StorageAccess(directory, ".xml");
            // The delete would throw if the folder were absent, so the constructor creates it;
            // Save must then report the missing folder as PalInvalidResourceException.
            Directory.Delete(directory, true);

            Assert.Throws<PalInvalidResourceException>(() => storage.Save("Dilute", "<MethodDefinition/>"));
        }

        [Fact]
        public void RefusesANameThatLeavesTheStorageFolder()
        {
            var storage = new StorageAccess(directory, ".xml");

            // A name whose path climbs out of the folder through .. is refused.
            Assert.Throws<ArgumentException>(() => storage.Save(Path.Combine("..", "Dilute"), "<MethodDefinition/>"));
        }
    }
}
