/*
 * Shows one received message, looked up by its serial number, as read-only text with its
 * attachments in a list box. The constructor builds the display text, keeps the sender ID and
 * fills two parallel attachment lists, and the open and save buttons map the list box index onto
 * the full-path list. Reply passes the sender ID and the status table to a new send form.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ImaDokoBoard
{
    /// <summary>
    /// 受信したメッセージを読むフォーム
    /// </summary>
    public partial class ReceiveMailForm : Form, IAttach
    {
        /// <summary>
        /// 添付ファイル名の一覧（SUB_SEPARATOR区切り）
        /// </summary>
        public string AttachFileNameList { get; set; } = "";

        /// <summary>
        /// 添付ファイルのフルパスの一覧（SUB_SEPARATOR区切り）
        /// </summary>
        public string AttachFileFullNameList { get; set; } = "";

        /// <summary>
        /// Status table kept only so that a reply form can be built from it.
        /// </summary>
        private DataTable dataTable;

        /// <summary>
        /// 送信元のユーザーID
        /// </summary>
        private string sourceID;

        /// <summary>
        /// ヘッダーと本文を合わせた表示テキスト
        /// </summary>
        private string mailText;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataTable">状態一覧（返信の宛先の選択に使う）</param>
        /// <param name="mailSN">メッセージのＳＮ</param>
        public ReceiveMailForm(DataTable dataTable, int mailSN)
        {
            InitializeComponent();

            this.Icon = Properties.Resources.ReceiveMailIcon;
            this.textBoxMail.Font = (Font)new FontConverter().ConvertFromString(Settings.Instance.MailFont);
            this.dataTable = dataTable;

            string[] header = Mail.GetHeader(mailSN);
            sourceID = header[2];
            mailText = Mail.MailTextWithProperty(header[1], header[2], header[3], header[4], header[5], header[6], Mail.GetBody(mailSN));
            // Turns every line break into CRLF, which a multiline TextBox needs to break lines.
            // Converting CRLF to LF first keeps existing CRLF pairs from doubling, so "a\nb\r\nc"
            // becomes "a\r\nb\r\nc".
            textBoxMail.Text = mailText.Replace("\r\n", "\n").Replace("\n", "\r\n");

            // An empty attachment field leaves both lists empty and the list box without a
            // selection, which the open and save handlers check for.
            if (!string.IsNullOrEmpty(header[6]))
            {
                AttachFileNameList = header[6];
                AttachFileFullNameList = Mail.GetAttachFileFullNameList(mailSN, header[6]);
                listBoxAttach.Items.AddRange(AttachFileNameList.Split(Mail.SUB_SEPARATOR.ToCharArray()));
                listBoxAttach.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// 選択中の添付ファイルのフルパス
        /// </summary>
        private string GetSelectedAttachFileFullName()
        {
            // Split treats each character of SUB_SEPARATOR as a separator. The list box index
            // picks the same position in the full-path list, so both lists must split into the
            // same number of entries in the same order.
            return AttachFileFullNameList.Split(Mail.SUB_SEPARATOR.ToCharArray())[listBoxAttach.SelectedIndex];
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            if (listBoxAttach.SelectedIndex < 0)
            {
                return;
            }
            // 添付ファイルを元の名前で一時フォルダにコピーして開く
            string fileName = Path.Combine(Mail.GetTempDirectory(), listBoxAttach.SelectedItem.ToString());
            // Without an overwrite flag, File.Copy throws if a file of this name is already in the
            // temp folder.
            File.Copy(GetSelectedAttachFileFullName(), fileName);
            Process.Start(fileName);
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            if (listBoxAttach.SelectedIndex < 0)
            {
                return;
            }
            using (SaveFileDialog saveFileDialog = new SaveFileDialog() { FileName = listBoxAttach.SelectedItem.ToString() })
            {
                if (saveFileDialog.ShowDialog(this) == DialogResult.OK)
                {
                    // Overwrite is allowed here because the save dialog itself asks before
                    // replacing an existing file.
                    File.Copy(GetSelectedAttachFileFullName(), saveFileDialog.FileName, true);
                }
            }
        }

        private void buttonReply_Click(object sender, EventArgs e)
        {
            new SendMailForm(dataTable, sourceID).Show();
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            Print print = new Print();
            using (PrintDialog printDialog = new PrintDialog())
            {
                // Binding the dialog to this document makes the printer and settings the user
                // picks apply to the print that follows.
                printDialog.Document = print.PrintDocument;
                if (printDialog.ShowDialog(this) == DialogResult.OK)
                {
                    print.PrintText(mailText);
                }
            }
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
