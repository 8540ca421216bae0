/*
 * Sends and receives messages through the public post directory, switching sides with
 * TestHelper.ActAs: false sends as the own member and true receives as the other member.
 * SetupTwoMembers stores the other member's key and calls Mail.GetLogBody before each test.
 * Headers are read by position: 2 and 3 are the sender and recipient ids, 4 and 5 their names, 6
 * the attachment name, and 7 and 8 the broadcast id and name lists.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace ImaDokoBoard.Tests
{
    /// <summary>
    /// Messages sent and received through the shared folder, as the windows call Mail.
    /// </summary>
    public class MailTests
    {
        static void SetupTwoMembers()
        {
            TestHelper.Setup();
            Mail.SetPublicKey(TestHelper.OTHER_ID, TestHelper.OtherPublicKey);
            TestHelper.ActAs(false);
            Mail.GetLogBody();
        }

        static bool Receive(out int mailSN, out string[] header, out string body, out string attach)
        {
            // A thin wrapper around ReceiveMail. It returns false once no message is waiting for
            // the current side.
            return Mail.ReceiveMail(out mailSN, out header, out body, out attach);
        }

        [Fact]
        public void MessageWithAttachmentArrivesIntactAndIsLoggedOnBothSides()
        {
            SetupTwoMembers();
            string attachment = TestHelper.Common("資料.txt");
            File.WriteAllText(attachment, "添付の中身");
            // A comma in the attachment's name is escaped, so the header's fields keep their places.
            Assert.True(Mail.SendMail(TestHelper.OTHER_ID, TestHelper.OTHER_NAME, "こんにちは\r\n二行目", "資料,第2版.txt", attachment, "", ""));
            // The latest serial after sending is the sender's own log copy of this message.
            int sentSN = Mail.GetMaxMailSN();

            TestHelper.ActAs(true);
            Assert.True(Receive(out int mailSN, out string[] header, out string body, out string attach));
            // A second receive finds nothing, so each message is delivered once.
            Assert.False(Receive(out _, out _, out _, out _));
            // The unread queue returns a serial once and then returns -1 when it is empty.
            Mail.AddUnreadMailSN(mailSN);
            Assert.Equal(mailSN, Mail.GetUnreadMailSN());
            Assert.Equal(-1, Mail.GetUnreadMailSN());

            Assert.Equal("こんにちは\r\n二行目", body);
            // The comma in the attachment name comes back as an underscore, and field 7 is empty
            // for a single recipient.
            Assert.Equal(new[] { TestHelper.OWN_ID, TestHelper.OTHER_ID, TestHelper.OWN_NAME, TestHelper.OTHER_NAME, "資料_第2版.txt", "" }, header.Skip(2).Take(6));
            Assert.Equal("添付の中身", File.ReadAllText(attach));

            // The read window's view of the logged message, and the sender's copy.
            string[] logged = Mail.GetHeader(mailSN);
            Assert.Equal(TestHelper.OWN_ID, logged[2]);
            Assert.Equal("こんにちは\r\n二行目", Mail.GetBody(mailSN));
            // The attachment name stored in the log resolves to the same path that ReceiveMail
            // wrote the file to.
            Assert.Equal(attach, Mail.GetAttachFileFullNameList(mailSN, logged[6]));
            Assert.Equal(TestHelper.OTHER_ID, Mail.GetHeader(sentSN)[3]);
            // After receipt, no file matching *.c* remains in the public post directory.
            Assert.Empty(Directory.GetFiles(Mail.GetPublicPostDirectory(), "*.c*"));
        }

        [Fact]
        public void BroadcastReachesEachRecipientWithTheLists()
        {
            SetupTwoMembers();
            // Both sends carry the same id and name lists, one send per recipient.
            string ids = Mail.ArrayListToSubSeparatedString(new System.Collections.ArrayList { TestHelper.OTHER_ID, TestHelper.OWN_ID });
            string names = TestHelper.OTHER_NAME + Mail.SUB_SEPARATOR + TestHelper.OWN_NAME;
            Assert.True(Mail.SendMail(TestHelper.OTHER_ID, TestHelper.OTHER_NAME, "全員へ", "", "", ids, names));
            Assert.True(Mail.SendMail(TestHelper.OWN_ID, TestHelper.OWN_NAME, "全員へ", "", "", ids, names));

            TestHelper.ActAs(false);
            Assert.True(Receive(out _, out string[] ownHeader, out string ownBody, out _));
            TestHelper.ActAs(true);
            Assert.True(Receive(out int otherSN, out string[] otherHeader, out _, out _));
            Assert.Equal("全員へ", ownBody);
            foreach (string[] header in new[] { ownHeader, otherHeader, Mail.GetHeader(otherSN) })
            {
                // Each recipient's header and the logged copy keep the id list in field 7 in its
                // original order, and the names in field 8.
                Assert.Equal(new[] { TestHelper.OTHER_ID, TestHelper.OWN_ID }, Mail.SubSeparatedStringToArrayList(header[7]).Cast<string>());
                Assert.Equal(names, header[8]);
            }
        }

        [Fact]
        public void UnknownRecipientTamperedBodyAndMissingSenderKeyAreRefused()
        {
            SetupTwoMembers();
            // A recipient with no stored key is refused after one message box.
            int shown = TestHelper.CloseMessageBoxes(() => Assert.False(Mail.SendMail("nobody", "誰か", "本文", "", "", "", "")));
            Assert.Equal(1, shown);

            // A body replaced under the same session key fails the signature, and the log drops it.
            Assert.True(Mail.SendMail(TestHelper.OTHER_ID, TestHelper.OTHER_NAME, "本物", "", "", "", ""));
            Assert.True(Mail.SendMail(TestHelper.OTHER_ID, TestHelper.OTHER_NAME, "鍵なし", "", "", "", ""));
            string mailbox = Path.Combine(Mail.GetPublicPostDirectory(), TestHelper.OTHER_ID + ".mailbox");
            var rsa = new RSACryptoServiceProvider();
            rsa.FromXmlString(TestHelper.OtherPrivateKey);
            // The mailbox's first line is the session key, RSA-encrypted to the recipient and
            // base64-encoded. The body file is named by the uppercase hex SHA-1 of that key
            // followed by .cbody.
            byte[] sessionKey = rsa.Decrypt(Convert.FromBase64String(File.ReadAllLines(mailbox)[0]), false);
            string hash = BitConverter.ToString(SHA1.Create().ComputeHash(sessionKey)).Replace("-", "");
            var rijndael = new RijndaelManaged { Key = sessionKey, IV = new byte[16] };
            byte[] forged = Encoding.UTF8.GetBytes("偽物");
            // Overwrites the first message's body file in place, keeping the name that the
            // receiver looks up.
            File.WriteAllBytes(Path.Combine(Mail.GetPublicPostDirectory(), hash + ".cbody"), rijndael.CreateEncryptor().TransformFinalBlock(forged, 0, forged.Length));

            TestHelper.ActAs(true);
            int mailSN = -1;
            // mailSN is assigned inside the lambda, and the refused message leaves no stored body
            // under that serial.
            shown = TestHelper.CloseMessageBoxes(() => Assert.False(Receive(out mailSN, out _, out _, out _)));
            Assert.Equal(1, shown);
            Assert.False(File.Exists(Path.Combine(Mail.GetPrivatePostDirectory(), mailSN + ".pbody")));

            // The second message stays in the mailbox; with the sender's key gone it is refused and
            // its log line dropped.
            Mail.SetPublicKey(TestHelper.OWN_ID, "");
            shown = TestHelper.CloseMessageBoxes(() => Assert.False(Receive(out mailSN, out _, out _, out _)));
            Assert.Equal(1, shown);
            // As with the first message, no body file is kept for the refused serial.
            Assert.False(File.Exists(Path.Combine(Mail.GetPrivatePostDirectory(), mailSN + ".pbody")));
        }
    }
}
