/*
 * Composes a message and sends one copy to each recipient. The user ID and name lists are read
 * once in the constructor and fill the combo box in the same order, so a combo index is an index
 * into both lists. recipientIDList holds the current recipients: a combo pick replaces it with one
 * ID, the broadcast dialog replaces it with its selection, and send reads it back. Attachments
 * build up across clicks in two parallel separator-joined lists.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace ImaDokoBoard
{
    /// <summary>
    /// メッセージの送信フォーム
    /// </summary>
    public partial class SendMailForm : Form, IAttach
    {
        /// <summary>
        /// 添付ファイル名の一覧（SUB_SEPARATOR区切り）
        /// </summary>
        public string AttachFileNameList { get; set; } = "";

        /// <summary>
        /// 添付ファイルのフルパスの一覧（SUB_SEPARATOR区切り）
        /// </summary>
        public string AttachFileFullNameList { get; set; } = "";

        private DataTable dataTable;
        /// <summary>
        /// Parallel with userNameItems: entry i of each list belongs to the same user.
        /// </summary>
        private ArrayList userIDItems = new ArrayList();
        private ArrayList userNameItems = new ArrayList();

        /// <summary>
        /// 宛先のユーザーIDの一覧（SUB_SEPARATOR区切り）
        /// </summary>
        private string recipientIDList = "";

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataTable">状態一覧（同報の選択に使う）</param>
        /// <param name="recipientID">宛先のユーザーID</param>
        public SendMailForm(DataTable dataTable, string recipientID)
        {
            InitializeComponent();

            this.Icon = Properties.Resources.SendMailIcon;
            this.textBoxBody.Font = (Font)new FontConverter().ConvertFromString(Settings.Instance.MailFont);
            this.dataTable = dataTable;

            Status.ReadUserIDAndUserName(userIDItems, userNameItems);
            for (int i = 0; i < userIDItems.Count; i++)
            {
                comboBoxRecipient.Items.Add(Mail.NameAddr(userNameItems[i].ToString(), userIDItems[i].ToString()));
            }
            // An unknown recipientID gives -1 and leaves no selection, so the recipients stay
            // empty until the user picks one. A found index raises SelectedIndexChanged, which
            // sets the recipients.
            comboBoxRecipient.SelectedIndex = userIDItems.IndexOf(recipientID);
        }

        /// <summary>
        /// ユーザーIDに対応する名前
        /// </summary>
        private string GetUserName(string id)
        {
            int index = userIDItems.IndexOf(id);
            // An ID missing from the list maps to an empty name rather than failing.
            return index >= 0 ? userNameItems[index].ToString() : "";
        }

        /// <summary>
        /// 宛先を設定して表示する
        /// </summary>
        private void SetRecipients(string idList)
        {
            recipientIDList = idList;
            ArrayList nameAddrs = new ArrayList();
            foreach (string id in Mail.SubSeparatedStringToArrayList(idList))
            {
                nameAddrs.Add(Mail.NameAddr(GetUserName(id), id));
            }
            // Each recipient is shown as its NameAddr text, and the entries are joined with ", ".
            textBoxRecipients.Text = string.Join(", ", (string[])nameAddrs.ToArray(typeof(string)));
        }

        private void comboBoxRecipient_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxRecipient.SelectedIndex >= 0)
            {
                SetRecipients(userIDItems[comboBoxRecipient.SelectedIndex].ToString());
            }
        }

        private void buttonBroadcast_Click(object sender, EventArgs e)
        {
            using (UserMultiSelectForm userMultiSelectForm = new UserMultiSelectForm(dataTable))
            {
                // Pre-checking the current recipients lets the user edit the existing set.
                // Cancelling leaves it unchanged.
                userMultiSelectForm.UserIDs = Mail.SubSeparatedStringToArrayList(recipientIDList);
                if (userMultiSelectForm.ShowDialog(this) == DialogResult.OK)
                {
                    SetRecipients(Mail.ArrayListToSubSeparatedString(userMultiSelectForm.UserIDs));
                }
            }
        }

        private void buttonAttach_Click(object sender, EventArgs e)
        {
            using (OpenFileDialog openFileDialog = new OpenFileDialog() { Multiselect = true })
            {
                if (openFileDialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                foreach (string fileName in openFileDialog.FileNames)
                {
                    string name = Path.GetFileName(fileName);
                    // Each click appends to the existing lists, so with "a.txt" already attached,
                    // choosing b.txt gives "a.txt", SUB_SEPARATOR, "b.txt". Both lists grow in
                    // step, so their positions stay matched.
                    AttachFileNameList = AttachFileNameList == "" ? name : AttachFileNameList + Mail.SUB_SEPARATOR + name;
                    AttachFileFullNameList = AttachFileFullNameList == "" ? fileName : AttachFileFullNameList + Mail.SUB_SEPARATOR + fileName;
                }
                textBoxAttach.Text = AttachFileNameList;
            }
        }

        private void buttonSend_Click(object sender, EventArgs e)
        {
            ArrayList ids = Mail.SubSeparatedStringToArrayList(recipientIDList);
            if (ids.Count == 0)
            {
                MessageBox.Show("宛先を選択してください。", Application.ProductName);
                return;
            }
            ArrayList names = new ArrayList();
            foreach (string id in ids)
            {
                names.Add(GetUserName(id));
            }

            // 同報の場合は、すべての宛先のIDと名前を各メッセージに付ける
            string idBroadcastList = ids.Count > 1 ? Mail.ArrayListToSubSeparatedString(ids) : "";
            // A single recipient gets empty broadcast lists. With two or more recipients, every
            // copy carries all the IDs and names.
            string nameBroadcastList = ids.Count > 1 ? Mail.ArrayListToSubSeparatedString(names) : "";
            bool sent = true;
            for (int i = 0; i < ids.Count; i++)
            {
                // &= still calls SendMail for every recipient after a failure. Any failure keeps
                // the form open, and pressing send again resends to all recipients.
                sent &= Mail.SendMail(ids[i].ToString(), names[i].ToString(), textBoxBody.Text, AttachFileNameList, AttachFileFullNameList, idBroadcastList, nameBroadcastList);
            }
            // Settings are saved whether or not every send succeeded.
            Settings.Save();

            if (sent)
            {
                Close();
            }
        }

        private void buttonCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
