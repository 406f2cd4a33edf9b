/*
 * Checks that CachedFile.HasChanged reports each new write time or newly asked path once, then
 * reads as unchanged until the next change. A path that does not exist reports a change without
 * displacing the remembered file, and deleting that file goes unreported.
 */
using System;
using System.IO;
using NorriVan.Core.IO;
using Xunit;

namespace NorriVan.Tests
{
    public class CachedFileTests
    {
        [Fact]
        public void HasChanged_ReportsWritesAndNewNamesButNotDeletion()
        {
            var first = Path.GetTempFileName();
            var second = Path.GetTempFileName();
            try
            {
                var file = new CachedFile(first);
                Assert.False(file.HasChanged(first));

                // A write time a minute ahead differs from the one read when the file was first
                // seen.
                File.SetLastWriteTime(first, DateTime.Now.AddMinutes(1));
                Assert.True(file.HasChanged(first));
                Assert.False(file.HasChanged(first));

                Assert.True(file.HasChanged(second));
                Assert.False(file.HasChanged(second));

                Assert.True(file.HasChanged(first + ".missing"));
                Assert.False(file.HasChanged(second));

                File.Delete(second);
                Assert.False(file.HasChanged(second));
            }
            finally
            {
                File.Delete(first);
                File.Delete(second);
            }
        }
    }
}
