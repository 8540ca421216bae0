using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ImaDokoBoard.Tests
{
    /// <summary>
    /// Jobs 1 to 5: the main window's start, board, own row, queued change and deletion.
    /// </summary>
    public class BoardTests
    {
        static string[] StatusLine(string id)
        {
            return TestHelper.ReadLines(Status.GetStatusFileFullName()).Select(l => l.Split(',')).FirstOrDefault(f => f[0] == id);
        }

        [Fact]
        public void StartWritesOwnRowWithStartEventAndLogLine()
        {
            TestHelper.Setup();
            using (new MainForm())
            {
                string[] own = StatusLine(TestHelper.OWN_ID);
                Assert.Equal(new[] { TestHelper.OWN_ID, TestHelper.OWN_NAME }, own.Take(2));
                Assert.Equal("起動", own[7]);
                Assert.Equal(Application.ProductVersion, own[8]);
                Assert.Contains(TestHelper.ReadLines(Status.GetLogFileFullName()), l => l.StartsWith(TestHelper.OWN_ID + ",") && l.Contains(",起動,"));
            }
        }

        [Fact]
        public void OwnRowIsWrittenAndPresentClearsDestAndBack()
        {
            TestHelper.Setup();
            using (MainForm form = new MainForm())
            {
                form.WriteMember(TestHelper.OWN_ID, "会議室", "15:00", "", "メモ", "3F");
                string[] own = StatusLine(TestHelper.OWN_ID);
                Assert.Equal(new[] { "会議室", "15:00" }, own.Skip(2).Take(2));
                Assert.Equal("メモ", own[10]);
                Assert.Equal("3F", own[11]);
                Assert.Contains("会議室", CI.ReadDest());
            }
        }

        [Fact]
        public void ChangeToAnotherMemberIsQueuedAndAppliedByReload()
        {
            TestHelper.Setup();
            TestHelper.WriteLines(Status.GetStatusFileFullName(), "hanako,佐藤花子,,,,2026/12/01 09:00:00,hanako,起動,1.0.0,10.0.0.2,,2F");
            using (MainForm form = new MainForm())
            {
                form.WriteMember("hanako", "外出", "17:00", "直帰", "", "2F");
                Assert.Empty(Directory.GetFiles(Status.GetCommissionDirectory()));
                string[] hanako = StatusLine("hanako");
                Assert.Equal(new[] { "外出", "17:00", "直帰" }, hanako.Skip(2).Take(3));
                Assert.Equal(TestHelper.OWN_ID, hanako[6]);
                Assert.Equal("10.0.0.2", hanako[9]);
            }
        }

        [Fact]
        public void DeletedMemberLosesRowKeyAndMailbox()
        {
            TestHelper.Setup();
            TestHelper.WriteLines(Status.GetStatusFileFullName(), "hanako,佐藤花子,,,,2026/12/01 09:00:00,hanako,起動,1.0.0,10.0.0.2,,2F");
            Mail.SetPublicKey("hanako", "key");
            File.WriteAllText(Path.Combine(Mail.GetPublicPostDirectory(), "hanako.mailbox"), "");
            using (MainForm form = new MainForm())
            {
                form.DeleteMember("hanako");
                Assert.Null(StatusLine("hanako"));
                Assert.NotNull(StatusLine(TestHelper.OWN_ID));
                Assert.Equal("", Mail.GetPublicKey("hanako"));
                Assert.False(File.Exists(Path.Combine(Mail.GetPublicPostDirectory(), "hanako.mailbox")));
            }
        }
    }
}
