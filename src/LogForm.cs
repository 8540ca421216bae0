/*
 * Lets the user browse two logs, a status history and a message history, each in its own grid
 * filtered by an optional date range or by search fields. The status grid is filled directly by
 * Status.ReadLog or Status.SearchLog. The message grid is always rebuilt through ShowMailList,
 * which uses the mailSearched flag to repeat whichever of plain read or search was last chosen, so
 * mark, label, delete and bulk-delete actions redraw the list the same way. While the grid is
 * rebuilt, mailListUpdating holds back selection events; afterwards the current row is previewed
 * once and marked read.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

namespace ImaDokoBoard
{
    /// <summary>
    /// 履歴フォーム（状態の履歴とメッセージの履歴）
    /// </summary>
    public partial class LogForm : Form
    {
        /// <summary>
        /// Kept only to hand to ReceiveMailForm when a message is opened.
        /// </summary>
        private DataTable dataTable;

        /// <summary>
        /// メッセージの一覧に表示中の行のラベル（ＳＮごと）
        /// </summary>
        private Dictionary<int, string> labelList = new Dictionary<int, string>();

        /// <summary>
        /// メッセージの一覧を検索で表示したかどうか（コマンドの後に同じ方法で表示し直す）
        /// </summary>
        private bool mailSearched;

        /// <summary>
        /// メッセージの一覧を更新中（選択の変更を表示しない）
        /// </summary>
        private bool mailListUpdating;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataTable">状態一覧（メッセージを開いて返信する時に使う）</param>
        public LogForm(DataTable dataTable)
        {
            InitializeComponent();

            this.Icon = Properties.Resources.ImaDokoBoard;
            this.dataTable = dataTable;

            // 既定は今日一日
            dateTimePickerStatusStart.Value = dateTimePickerMailStart.Value = DateTime.Today;
            // The end bound is tomorrow at 00:00 minus one second, so today 23:59:59, making the
            // default range cover all of today inclusively.
            dateTimePickerStatusEnd.Value = dateTimePickerMailEnd.Value = DateTime.Today.AddDays(1).AddSeconds(-1);

            ArrayList userNameItems = new ArrayList();
            Status.ReadUserName(userNameItems);
            comboBoxStatusName.Items.AddRange(userNameItems.ToArray());
            // The empty first item lets the mark filter be cleared; the other two are the same
            // values that buttonMark toggles between.
            comboBoxMark.Items.AddRange(new string[] { "", Mail.MARK[0], Mail.MARK[1] });
            comboBoxLabel.Items.AddRange(Mail.GetLabelList().ToArray());
        }

        /// <summary>
        /// 選択中のメッセージのＳＮ（選択がなければ-1）
        /// </summary>
        private int GetSelectedMailSN()
        {
            // Parses the text of the SN cell of the current row; callers treat -1 as no selection
            // and return early.
            return dataGridViewMail.CurrentRow == null ? -1 : int.Parse(dataGridViewMail.CurrentRow.Cells[ColumnMailSN.Index].Value.ToString());
        }

        /// <summary>
        /// メッセージの一覧を表示し直す
        /// </summary>
        private void ShowMailList()
        {
            mailListUpdating = true;
            if (mailSearched)
            {
                int mailSN;
                double attachSize;
                // SN or attachment size text that does not parse is passed as -1; labelList is
                // replaced by the label map for the rows now shown.
                Mail.SearchLog(dataGridViewMail,
                    checkBoxMailStart.Checked, dateTimePickerMailStart.Value,
                    checkBoxMailEnd.Checked, dateTimePickerMailEnd.Value,
                    int.TryParse(textBoxMailSN.Text, out mailSN) ? mailSN : -1,
                    textBoxSendOrReceived.Text, textBoxSourceName.Text, textBoxDestName.Text,
                    textBoxMailBody.Text, textBoxMailAttach.Text,
                    double.TryParse(textBoxAttachSize.Text, out attachSize) ? attachSize : -1,
                    comboBoxMark.Text, comboBoxLabel.Text, out labelList);
            }
            else
            {
                // An unchecked bound becomes DateTime.MinValue or MaxValue, leaving that side of
                // the range open.
                Mail.ReadLog(dataGridViewMail,
                    checkBoxMailStart.Checked ? dateTimePickerMailStart.Value : DateTime.MinValue,
                    checkBoxMailEnd.Checked ? dateTimePickerMailEnd.Value : DateTime.MaxValue,
                    checkBoxMarkedMailAlwaysVisible.Checked, out labelList);
            }
            // Cleared before ShowSelectedMail so the preview is refreshed exactly once for the new
            // current row.
            mailListUpdating = false;
            ShowSelectedMail();
        }

        /// <summary>
        /// 選択中のメッセージを表示して既読にする
        /// </summary>
        private void ShowSelectedMail()
        {
            int mailSN = GetSelectedMailSN();
            if (mailSN < 0)
            {
                textBoxMailPreview.Text = "";
                textBoxRowLabels.Text = "";
                return;
            }
            string[] header = Mail.GetHeader(mailSN);
            // Header fields 1 to 6 feed the formatted text; endings are first collapsed from CRLF
            // to LF, then every LF becomes CRLF, so bare LFs show as line breaks and existing
            // CRLFs are not doubled.
            textBoxMailPreview.Text = Mail.MailTextWithProperty(header[1], header[2], header[3], header[4], header[5], header[6], Mail.GetBody(mailSN)).Replace("\r\n", "\n").Replace("\n", "\r\n");
            // Labels come from the map filled by the last list load, not from a new lookup.
            textBoxRowLabels.Text = labelList.ContainsKey(mailSN) ? labelList[mailSN] : "";
            // Viewing a message in the preview is what marks it read.
            Mail.RemoveUnreadMailSN(mailSN);
        }

        private void buttonStatusShow_Click(object sender, EventArgs e)
        {
            Status.ReadLog(dataGridViewStatus,
                checkBoxStatusStart.Checked ? dateTimePickerStatusStart.Value : DateTime.MinValue,
                checkBoxStatusEnd.Checked ? dateTimePickerStatusEnd.Value : DateTime.MaxValue);
        }

        private void buttonStatusSearch_Click(object sender, EventArgs e)
        {
            Status.SearchLog(dataGridViewStatus,
                checkBoxStatusStart.Checked, dateTimePickerStatusStart.Value,
                checkBoxStatusEnd.Checked, dateTimePickerStatusEnd.Value,
                textBoxStatusID.Text, comboBoxStatusName.Text,
                textBoxStatusDest.Text, textBoxStatusBack.Text, textBoxStatusStatus.Text,
                textBoxStatusUpdateUser.Text, textBoxStatusApplicationEvent.Text);
        }

        private void buttonMailShow_Click(object sender, EventArgs e)
        {
            mailSearched = false;
            ShowMailList();
        }

        private void buttonMailSearch_Click(object sender, EventArgs e)
        {
            mailSearched = true;
            ShowMailList();
        }

        private void dataGridViewMail_SelectionChanged(object sender, EventArgs e)
        {
            // Ignores the many selection changes raised while the grid is being refilled.
            if (!mailListUpdating)
            {
                ShowSelectedMail();
            }
        }

        private void buttonMark_Click(object sender, EventArgs e)
        {
            int mailSN = GetSelectedMailSN();
            if (mailSN < 0)
            {
                return;
            }
            string mark = dataGridViewMail.CurrentRow.Cells[ColumnMailMark.Index].Value.ToString();
            // Toggles the mark: a row marked MARK[0] gets MARK[1]; any other value, including
            // empty, gets MARK[0].
            Mail.UpdateLog(mailSN, mark == Mail.MARK[0] ? Mail.MARK[1] : Mail.MARK[0], null);
            ShowMailList();
        }

        private void buttonLabel_Click(object sender, EventArgs e)
        {
            int mailSN = GetSelectedMailSN();
            if (mailSN < 0)
            {
                return;
            }
            // ラベルはSUB_SEPARATORで区切る
            Mail.UpdateLog(mailSN, null, textBoxRowLabels.Text.Replace(Mail.SEPARATOR, Mail.SEPARATOR_ESCAPE));
            // Reloaded because saving labels may have introduced label names not yet in the filter
            // list.
            comboBoxLabel.Items.Clear();
            comboBoxLabel.Items.AddRange(Mail.GetLabelList().ToArray());
            ShowMailList();
        }

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            int mailSN = GetSelectedMailSN();
            if (mailSN < 0)
            {
                return;
            }
            // The message is removed only after the user answers Yes.
            if (MessageBox.Show("選択したメッセージを削除しますか？", Application.ProductName, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                Mail.DeleteLog(mailSN);
                ShowMailList();
            }
        }

        private void buttonOpen_Click(object sender, EventArgs e)
        {
            int mailSN = GetSelectedMailSN();
            if (mailSN >= 0)
            {
                // Opened modeless, so the log window stays usable while the message is open.
                new ReceiveMailForm(dataTable, mailSN).Show();
            }
        }

        private void buttonPrint_Click(object sender, EventArgs e)
        {
            Print print = new Print();
            using (PrintDialog printDialog = new PrintDialog())
            {
                // Binding the dialog to the Print document makes the chosen printer settings apply
                // to it; printing happens only on OK.
                printDialog.Document = print.PrintDocument;
                if (printDialog.ShowDialog(this) == DialogResult.OK)
                {
                    print.PrintText(textBoxMailPreview.Text);
                }
            }
        }

        private void buttonDeleteSelf_Click(object sender, EventArgs e)
        {
            int numDelete;
            // The count of removed messages comes back through the out parameter and is reported
            // before the list is redrawn.
            Mail.DeleteLogSelf(out numDelete);
            MessageBox.Show(numDelete.ToString() + "件のメッセージを削除しました。", Application.ProductName);
            ShowMailList();
        }
    }
}
