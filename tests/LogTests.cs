/*
 * Drives the status log and message log searches that the log window uses. Each search fills a
 * bare DataGridView of 12 columns, and one column is read back as strings. Status entries come
 * from WriteStatus, and messages come from SendMail sent with ActAs(false).
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ImaDokoBoard.Tests
{
    /// <summary>
    /// The log window's status and message lists, through the calls it makes.
    /// </summary>
    public class LogTests
    {
        static DataGridView Grid()
        {
            // AllowUserToAddRows is off so the grid has no blank new row, which keeps Rows.Count
            // equal to the number of entries found.
            return new DataGridView { ColumnCount = 12, AllowUserToAddRows = false };
        }

        static string[] Column(DataGridView grid, int index)
        {
            // Value.ToString throws on an empty cell, so every listed row must fill the asserted
            // column.
            return grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[index].Value.ToString()).ToArray();
        }

        [Fact]
        public void StatusLineIsFoundByDateAndWildcards()
        {
            TestHelper.Setup();
            Status.Instance.WriteStatus(TestHelper.OWN_ID, TestHelper.OWN_NAME, "第一会議室", "15:00", "", "", null, null, null, null);
            var grid = Grid();
            // The range from today to tomorrow includes the entry just written. The range from two
            // days ago to yesterday holds none, and that read clears the grid.
            Status.ReadLog(grid, DateTime.Today, DateTime.Today.AddDays(1));
            Assert.Equal(new[] { "第一会議室" }, Column(grid, 2));
            Status.ReadLog(grid, DateTime.Today.AddDays(-2), DateTime.Today.AddDays(-1));
            Assert.Empty(grid.Rows);

            // In these patterns ? matches one character, * any run of characters and | separates
            // alternatives. The pattern with a trailing dot finds no row.
            Status.SearchLog(grid, true, DateTime.Today, false, DateTime.MinValue, "?aro", "", "第*室", "", "", "", "");
            Assert.Single(grid.Rows);
            Status.SearchLog(grid, false, DateTime.MinValue, false, DateTime.MinValue, "jiro|taro", "", "", "", "", "", "");
            Assert.Single(grid.Rows);
            Status.SearchLog(grid, false, DateTime.MinValue, false, DateTime.MinValue, "", "", "会議室.", "", "", "", "");
            Assert.Empty(grid.Rows);
        }

        [Fact]
        public void MessageIsFoundMarkedLabelledAndDeleted()
        {
            TestHelper.Setup();
            Mail.SetPublicKey(TestHelper.OTHER_ID, TestHelper.OtherPublicKey);
            TestHelper.ActAs(false);
            Assert.True(Mail.SendMail(TestHelper.OTHER_ID, TestHelper.OTHER_NAME, "議事録を確認してください", "", "", "", ""));
            Assert.True(Mail.SendMail(TestHelper.OWN_ID, TestHelper.OWN_NAME, "自分へのメモ", "", "", "", ""));
            // The maximum serial minus one is the message to the other member, and the
            // self-addressed message is mailSN + 1.
            int mailSN = Mail.GetMaxMailSN() - 1;
            // A logged message whose body file is missing is passed over by a body search.
            File.Delete(Path.Combine(Mail.GetPrivatePostDirectory(), (mailSN + 1) + ".pbody"));
            Mail.GetLogBody();

            var grid = Grid();
            Mail.SearchLog(grid, false, DateTime.MinValue, false, DateTime.MinValue, -1, "", "", "", "議事録", "", -1, "", "", out var labelList);
            Assert.Equal(new[] { mailSN.ToString() }, Column(grid, 1));

            // Marks the first message and gives it two labels joined by SUB_SEPARATOR. Column 0
            // then lists the marked row before the unmarked one, and labelList maps the serial to
            // the labels joined by a bar.
            Mail.UpdateLog(mailSN, Mail.MARK[1], "重要" + Mail.SUB_SEPARATOR + "会議");
            Mail.ReadLog(grid, DateTime.Today, DateTime.Today.AddDays(1), false, out labelList);
            Assert.Equal(new[] { Mail.MARK[1], Mail.MARK[0] }, Column(grid, 0));
            Assert.Equal("重要|会議", labelList[mailSN]);
            // GetLabelList returns each stored label once, in the order asserted.
            Assert.Equal(new[] { "会議", "重要" }, Mail.GetLabelList());
            Mail.SearchLog(grid, false, DateTime.MinValue, false, DateTime.MinValue, -1, "", "", "", "", "", -1, Mail.MARK[1], "会議", out labelList);
            Assert.Equal(new[] { mailSN.ToString() }, Column(grid, 1));
            // With the last flag set, the marked message is listed even though the date range
            // excludes today.
            Mail.ReadLog(grid, DateTime.Today.AddDays(-2), DateTime.Today.AddDays(-1), true, out labelList);
            Assert.Equal(new[] { mailSN.ToString() }, Column(grid, 1));

            // DeleteLogSelf removes only the message sent to oneself and counts one. DeleteLog
            // then removes the other message along with its stored body file.
            Mail.DeleteLogSelf(out int numDelete);
            Assert.Equal(1, numDelete);
            Mail.DeleteLog(mailSN);
            Mail.ReadLog(grid, DateTime.MinValue, DateTime.MaxValue, false, out labelList);
            Assert.Empty(grid.Rows);
            Assert.False(File.Exists(Path.Combine(Mail.GetPrivatePostDirectory(), mailSN + ".pbody")));
        }
    }
}
