/*
 * Checks the member information window and its trust button against sending. The test stores the
 * other member's key, writes a status row and fills a table with ReadStatus. UserInformationForm
 * then lists one value per UserInformationContents position in the second column of its list view.
 */
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ImaDokoBoard.Tests
{
    /// <summary>
    /// A member's information, and trusting the member's key.
    /// </summary>
    public class InformationTests
    {
        [Fact]
        public void TrustedKeyThatChangesMakesSendingRefuse()
        {
            TestHelper.Setup();
            Mail.SetPublicKey(TestHelper.OTHER_ID, TestHelper.OtherPublicKey);
            TestHelper.WriteLines(Status.GetStatusFileFullName(), "hanako,佐藤花子,会議室,,,2026/12/01 09:00:00,hanako,起動,1.0.0,10.0.0.2,,2F");
            DataTable table = TestHelper.NewTable();
            bool isAbsent = false;
            // ReadStatus fills the table by ref. isAbsent is required by the signature and is not
            // checked here.
            Status.Instance.ReadStatus(ref table, ref isAbsent);

            using (var form = new UserInformationForm(table, TestHelper.OTHER_ID))
            {
                form.Show();
                var list = (ListView)form.Controls.Find("listViewInformation", true)[0];
                string fingerPrint = Mail.ComputeFingerPrint(TestHelper.OtherPublicKey);
                string[] values = list.Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text).ToArray();
                Assert.Equal(new[] { "hanako", "佐藤花子", "会議室" }, values.Take(3));
                Assert.Equal("2F", values[(int)UserInformationContents.Floor]);
                // From position 12 on come the key's fingerprint and the trusted fingerprint,
                // which stays empty until the trust button is clicked.
                Assert.Equal(new[] { fingerPrint, "" }, values.Skip(12));

                ((Button)form.Controls.Find("buttonTrust", true)[0]).PerformClick();
                Assert.Equal(fingerPrint, list.Items[(int)UserInformationContents.TrustedFingerPrint].SubItems[1].Text);
            }

            // Sending works after trusting. Adding one character to the stored key's exponent
            // makes its fingerprint differ from the trusted one, and SendMail then returns false
            // after one message box.
            Assert.True(Mail.SendMail(TestHelper.OTHER_ID, TestHelper.OTHER_NAME, "本文", "", "", "", ""));
            Mail.SetPublicKey(TestHelper.OTHER_ID, TestHelper.OtherPublicKey.Replace("<Exponent>", "<Exponent>A"));
            int shown = TestHelper.CloseMessageBoxes(() => Assert.False(Mail.SendMail(TestHelper.OTHER_ID, TestHelper.OTHER_NAME, "本文", "", "", "", "")));
            Assert.Equal(1, shown);
        }
    }
}
