/*
 * Each test gets its own temporary folder and points the static BaseSettings at it with the
 * database name "main", so AccessBase's files land in that folder. Tests then call AccessBase's
 * file jobs and check the results on disk. xUnit makes a new instance for every test, so the
 * constructor resets BaseSettings each time. Dispose removes the folder with everything the test
 * left in it.
 */
using System;
using System.IO;
using SOLRINIX.Database.Access;
using SOLRINIX.Default;
using Xunit;

namespace SOLRINIX.Tests.Database
{
    /// <summary>
    /// AccessBase's file jobs in a temporary folder set through BaseSettings, on the ADOX and JRO
    /// stand-ins.
    /// </summary>
    public class AccessBaseTests : IDisposable
    {
        /// <summary>
        /// The GUID in "N" form has no hyphens and differs on each instance, so no two tests share
        /// a folder or see each other's files.
        /// </summary>
        readonly string folder = Path.Combine(Path.GetTempPath(), "access-" + Guid.NewGuid().ToString("N"));
        readonly AccessBase access = new AccessBase();
        readonly string file;

        public AccessBaseTests()
        {
            Directory.CreateDirectory(folder);
            BaseSettings.AccessServerFiles = folder;
            BaseSettings.AccessDBName = "main";
            // The path the tests expect AccessBase to use: AccessServerFiles joined with
            // AccessDBName plus ".mdb".
            file = Path.Combine(folder, "main.mdb");
        }

        public void Dispose()
        {
            // The recursive delete also removes backups and copies; without it, Directory.Delete
            // throws on a folder that isn't empty.
            Directory.Delete(folder, true);
        }

        [Fact]
        public void CheckDataBaseSwitchesToAnExistingFileOnly()
        {
            Assert.False(access.CheckDataBase("other"));
            // A failed check must leave the current name as it was.
            Assert.Equal("main", access.DataName);
            File.WriteAllText(Path.Combine(folder, "other.mdb"), "x");
            Assert.True(access.CheckDataBase("other"));
            // A successful check rewrites the shared BaseSettings.AccessDBName; the next test's
            // constructor sets it back to "main".
            Assert.Equal("other", BaseSettings.AccessDBName);
        }

        [Fact]
        public void CreateDataBaseMakesTheFileAndReplacesAnOldOne()
        {
            Assert.True(access.CreateDataBase());
            Assert.True(File.Exists(file));
            File.WriteAllText(file, "old data");
            Assert.True(access.CreateDataBase());
            // A zero-length file shows the old one was replaced; CatalogClass.Create throws when
            // the file exists, so the old file must be gone before it runs.
            Assert.Equal(0, new FileInfo(file).Length);
        }

        [Fact]
        public void BackupAndRestoreCopyTheFile()
        {
            string backup = Path.Combine(folder, "main.bak");
            Assert.False(access.BackupDataBase(backup));
            Assert.False(access.RestoreDataBase(backup));
            File.WriteAllText(file, "first");
            Assert.True(access.BackupDataBase(backup));
            File.WriteAllText(file, "second");
            Assert.True(access.RestoreDataBase(backup));
            Assert.Equal("first", File.ReadAllText(file));
        }

        [Fact]
        public void DropDataBaseDeletesTheFile()
        {
            Assert.False(access.DropDataBase());
            File.WriteAllText(file, "x");
            Assert.True(access.DropDataBase());
            Assert.False(File.Exists(file));
            string log = Path.Combine(System.Windows.Forms.Application.StartupPath, "Log", "Access" + DateTime.Now.ToString("yyyy-MM-dd") + ".ini");
            // Only the end of the trimmed log is checked, so earlier entries written on the same
            // day don't affect the result.
            Assert.EndsWith("] The access database is drop.", File.ReadAllText(log, System.Text.Encoding.GetEncoding("gb2312")).TrimEnd());
        }

        [Fact]
        public void CompactDataBaseKeepsTheContentAndRemovesItsCopy()
        {
            Assert.False(access.CompactDataBase());
            File.WriteAllText(file, "content");
            Assert.True(access.CompactDataBase());
            Assert.Equal("content", File.ReadAllText(file));
            // Only main.mdb is left; JetEngineClass.CompactDatabase refuses an existing
            // destination, so the intermediate file must be removed before the next compact.
            Assert.Equal(new[] { file }, Directory.GetFiles(folder));
        }
    }
}
