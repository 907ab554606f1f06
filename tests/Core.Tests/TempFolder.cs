/*
 * Gives a test its own uniquely named folder under the system temp path, made on construction and
 * deleted with everything in it on Dispose; the assembly attribute also runs the suite's tests one
 * at a time.
 */
using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Core.Tests
{
    /// <summary>A fresh folder under /tmp, deleted at the end of the test.</summary>
    public sealed class TempFolder : IDisposable
    {
        public string Path { get; } = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "onedroid-" + Guid.NewGuid().ToString("N"));

        public TempFolder() { Directory.CreateDirectory(Path); }

        public string File(string name) => System.IO.Path.Combine(Path, name);

        public void Dispose()
        {
            // An IOException on delete is swallowed, so a file still held open cannot fail the
            // test that is finishing.
            try { Directory.Delete(Path, true); } catch (IOException) { }
        }
    }
}
