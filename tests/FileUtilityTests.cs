/*
 * Checks file helpers against a fresh shared folder. It covers a retried open that gives up while
 * another handle holds the file, startup shortcuts that are numbered per sub-application, and the
 * error log that is moved from beside the runner into the shared folder under the own ID.
 */
using System.IO;
using Xunit;

namespace ImaDokoBoard.Tests
{
    /// <summary>
    /// The file and startup rules the jobs rest on.
    /// </summary>
    public class FileUtilityTests
    {
        [Fact]
        public void BusyFileGivesNullAfterItsTries()
        {
            TestHelper.Setup();
            string path = TestHelper.Common("busy.txt");
            // FileShare.None blocks every other open, so both tries must fail and null is
            // returned.
            using (new FileStream(path, FileMode.Create, FileAccess.Write, FileShare.None))
            {
                Assert.Null(FileUtility.GetFileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read, 2, false));
            }
            // Once the blocking handle is disposed, the same call succeeds.
            using (FileStream fs = FileUtility.GetFileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read, 2, false))
            {
                Assert.NotNull(fs);
            }
        }

        [Fact]
        public void StartupShortcutIsReadBackAndRemoved()
        {
            // Clears both numbers first, so shortcuts left by an earlier run cannot change the
            // counts below.
            FileUtility.RemoveStartup(1);
            FileUtility.RemoveStartup(2);
            Assert.Equal("", FileUtility.GetWorkingDirectoryFromStartup(1));
            FileUtility.AddStartup(1);
            Assert.Equal(FileUtility.GetWorkingDirectory(), FileUtility.GetWorkingDirectoryFromStartup(1));
            // With number 1 taken, the next free sub-application number is 2; after removal it
            // falls back to 1.
            Assert.Equal(2, FileUtility.GetNextSubApplicationNoFromStartup());
            FileUtility.RemoveStartup(1);
            Assert.Equal("", FileUtility.GetWorkingDirectoryFromStartup(1));
            Assert.Equal(1, FileUtility.GetNextSubApplicationNoFromStartup());
        }

        [Fact]
        public void ErrorLogIsHandedToTheSharedFolder()
        {
            TestHelper.Setup();
            // Starts from no local log, so the shared file can only hold these two entries.
            File.Delete(Error.GetErrorLogFileFullName());
            Error.WriteErrorLog(new System.InvalidOperationException("壊れた"));
            Error.WriteErrorLog(new System.ArgumentException("二つ目"));
            Error.ShareErrorLog();
            // Sharing moves the local log rather than copying it.
            Assert.False(File.Exists(Error.GetErrorLogFileFullName()));
            string shared = string.Join("\n", TestHelper.ReadLines(Error.GetSharedErrorLogFileFullName()));
            Assert.Contains("InvalidOperationException: 壊れた", shared);
            Assert.Contains("ArgumentException: 二つ目", shared);
            Assert.EndsWith(TestHelper.OWN_ID + ".txt", Error.GetSharedErrorLogFileFullName());
        }
    }
}
