/*
 * Tests the status file, one comma-separated line of twelve fields per member, against a fresh
 * shared folder. Several tests first read three members, so a reference copy and StatusCheck.txt
 * hold them, then cut the file down to the own line. They check that a write, a read and write, or
 * an applied queued change puts the cut members back. Others check queued files tied on access
 * time, the widening of a short own line, and reading and searching the log.
 */
using System;
using System.IO;
using System.Linq;
using System.Data;
using System.Windows.Forms;
using Xunit;

namespace ImaDokoBoard.Tests
{
    /// <summary>
    /// The status file's rules: restoring a shrunken file, the queue, short lines and the log.
    /// </summary>
    public class StatusTests
    {
        /// <summary>
        /// Fields in order: ID, name, destination, return, note, time, updater, application event,
        /// version, address, memo, floor, so the floor is at index 11.
        /// </summary>
        const string TARO = "taro,山田太郎,,,,2026/12/01 09:00:00,taro,起動,1.0.0,10.0.0.1,,3F";
        const string HANAKO = "hanako,佐藤花子,,,,2026/12/01 09:00:00,hanako,起動,1.0.0,10.0.0.2,,2F";
        const string JIRO = "jiro,鈴木次郎,,,,2026/12/01 09:00:00,jiro,起動,1.0.0,10.0.0.3,,2F";

        /// <summary>Reads three members, so that the reference copy and StatusCheck.txt hold three lines, then cuts the file to the own line.</summary>
        static void ReadThreeThenShrink()
        {
            TestHelper.Setup();
            TestHelper.WriteLines(Status.GetStatusFileFullName(), TARO, HANAKO, JIRO);
            DataTable table = TestHelper.NewTable();
            bool isAbsent = false;
            Status.Instance.ReadStatus(ref table, ref isAbsent);
            Status.Instance.RefreshStatusCheck();
            // Only the own line remains; the restore has to come from the reference copy.
            TestHelper.WriteLines(Status.GetStatusFileFullName(), TARO);
        }

        static string[] StatusIDs()
        {
            return TestHelper.ReadLines(Status.GetStatusFileFullName()).Select(l => l.Split(',')[0]).ToArray();
        }

        [Fact]
        public void WriteAfterShrinkKeepsRestoredMembersAndLogsOnce()
        {
            ReadThreeThenShrink();
            // The cut members must come back after the own line, and exactly one log line must
            // record this write.
            Status.Instance.WriteStatus("taro", null, "会議室", null, null, "", null, null, null, null);
            Assert.Equal(new[] { "taro", "hanako", "jiro" }, StatusIDs());
            Assert.Contains(",会議室,", TestHelper.ReadLines(Status.GetStatusFileFullName())[0]);
            Assert.Single(TestHelper.ReadLines(Status.GetLogFileFullName()));

            ReadThreeThenShrink();
            DataTable table = TestHelper.NewTable();
            bool isAbsent = false;
            // The combined call must restore the file and also fill the table with all three rows.
            Status.Instance.ReadWriteStatus(ref table, ref isAbsent, "taro", null, "外出", null, null, "", null, null, null, null);
            Assert.Equal(new[] { "taro", "hanako", "jiro" }, StatusIDs());
            Assert.Equal(3, table.Rows.Count);
            Assert.True(isAbsent);
            Assert.Single(TestHelper.ReadLines(Status.GetLogFileFullName()));
        }

        [Fact]
        public void QueuedChangeAfterShrinkIsMergedIntoRestoredFile()
        {
            ReadThreeThenShrink();
            // A queued change for another member, made by the own user, is applied to the restored
            // file and lands on that member's line at index 1.
            Status.CommisionStatus("hanako", "佐藤花子", "出張", "明日", "", "2026/12/02 09:00:00", "taro", "", "1.0.0", "10.0.0.2", "", "2F");
            Status.Instance.AcceptCommissionStatus();
            string[] lines = TestHelper.ReadLines(Status.GetStatusFileFullName());
            Assert.Equal(new[] { "taro", "hanako", "jiro" }, StatusIDs());
            Assert.Contains(",出張,明日,", lines[1]);
        }

        [Fact]
        public void QueuedFilesWithTheSameAccessTimeAreAllApplied()
        {
            TestHelper.Setup();
            TestHelper.WriteLines(Status.GetStatusFileFullName(), TARO, HANAKO, JIRO);
            Status.CommisionStatus("hanako", "佐藤花子", "出張", "", "", "2026/12/02 09:00:00", "taro", "", "", "", "", "2F");
            Status.CommisionStatus("jiro", "鈴木次郎", "休暇", "", "", "2026/12/02 09:00:00", "taro", "", "", "", "", "2F");
            // Giving both queued files one access time checks that files tied on it are all
            // applied and then removed.
            DateTime time = new DateTime(2026, 12, 2, 9, 0, 0);
            foreach (string file in Directory.GetFiles(Status.GetCommissionDirectory()))
            {
                File.SetLastAccessTime(file, time);
            }
            Status.Instance.AcceptCommissionStatus();
            string[] lines = TestHelper.ReadLines(Status.GetStatusFileFullName());
            Assert.Contains(",出張,", lines[1]);
            Assert.Contains(",休暇,", lines[2]);
            Assert.Empty(Directory.GetFiles(Status.GetCommissionDirectory()));
        }

        [Fact]
        public void ShortLineOfTheWrittenIDIsWidened()
        {
            TestHelper.Setup();
            // The own line has only four fields; the write must pad it to twelve so the
            // destination sits at index 2 and the floor at index 11.
            TestHelper.WriteLines(Status.GetStatusFileFullName(), "taro,山田太郎,,", HANAKO);
            Status.Instance.WriteStatus("taro", null, "会議室", null, null, "", null, null, null, "3F");
            string[] own = TestHelper.ReadLines(Status.GetStatusFileFullName())[0].Split(',');
            Assert.Equal(12, own.Length);
            Assert.Equal("会議室", own[2]);
            Assert.Equal("3F", own[11]);
        }

        [Fact]
        public void LogSkipsCutLinesToleratesMissingFileAndSearchKeepsFloor()
        {
            TestHelper.Setup();
            // Twelve columns match the fields; with no log file yet, reading and searching must
            // both leave the grid empty.
            var grid = new DataGridView { ColumnCount = 12, AllowUserToAddRows = false };
            Status.ReadLog(grid, DateTime.MinValue, DateTime.MaxValue);
            Status.SearchLog(grid, false, DateTime.MinValue, false, DateTime.MaxValue, "", "", "", "", "", "", "");
            Assert.Empty(grid.Rows);

            Status.WriteLog(TARO);
            // This line has seven fields, so reading skips it and only the own line's row remains.
            Status.WriteLog("hanako,佐藤花子,会議室,,,2026/12/01 10:00:00,hana");
            Status.ReadLog(grid, DateTime.MinValue, DateTime.MaxValue);
            Assert.Single(grid.Rows);
            Assert.Equal("3F", grid.Rows[0].Cells[11].Value);

            // The pattern t*o must still find the one full row, and the result keeps its floor.
            Status.SearchLog(grid, false, DateTime.MinValue, false, DateTime.MaxValue, "t*o", "", "", "", "", "", "");
            Assert.Single(grid.Rows);
            Assert.Equal("3F", grid.Rows[0].Cells[11].Value);
        }
    }
}
