/*
 * Shows one member's row from the board table, their stored public key's fingerprint and the
 * fingerprint recorded as trusted, as name and value pairs in a list, and lets the user trust the
 * fingerprint on screen. The constructor keeps the table and ID and fills the list. The trust
 * button stores the shown fingerprint and refills the list, so the two fingerprint rows can be
 * compared again.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace ImaDokoBoard
{
    /// <summary>
    /// メンバーの情報と公開鍵の信頼
    /// </summary>
    public partial class UserInformationForm : Form
    {
        /// <summary>
        /// 各項目の表示名（UserInformationContentsの順）
        /// </summary>
        private static readonly string[] CONTENTS_NAMES = { "ユーザーID", "氏名", "行先", "戻", "補足", "時刻", "更新者", "アプリケーション", "バージョン", "IPアドレス", "備考", "フロア", "フィンガープリント", "信頼済みフィンガープリント" };

        private DataTable dataTable;
        private string id;

        /// <summary>
        /// 表示中の公開鍵のフィンガープリント
        /// </summary>
        private string fingerPrint;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="dataTable">状態一覧</param>
        /// <param name="id">メンバーのユーザーID</param>
        public UserInformationForm(DataTable dataTable, string id)
        {
            InitializeComponent();

            this.Icon = Properties.Resources.ImaDokoBoard;
            this.dataTable = dataTable;
            this.id = id;
            ShowInformation();
        }

        /// <summary>
        /// メンバーの情報を表示する
        /// </summary>
        private void ShowInformation()
        {
            string publicKey = Mail.GetPublicKey(id);
            // An empty key yields an empty fingerprint instead of being hashed.
            fingerPrint = publicKey == "" ? "" : Mail.ComputeFingerPrint(publicKey);
            // Rows.Find needs a primary key on the table, which is the ID column as the board
            // builds it; an unknown ID gives null, and its board fields then show empty.
            DataRow row = dataTable.Rows.Find(id);

            listViewInformation.Items.Clear();
            // Each enum value's number indexes CONTENTS_NAMES, and for all but the two fingerprint
            // values it is also the column index in the row.
            foreach (UserInformationContents contents in Enum.GetValues(typeof(UserInformationContents)))
            {
                string value;
                switch (contents)
                {
                    case UserInformationContents.FingerPrint:
                        value = fingerPrint;
                        break;
                    case UserInformationContents.TrustedFingerPrint:
                        value = Mail.GetTrustedFingerPrint(id);
                        break;
                    default:
                        value = row == null ? "" : row[(int)contents].ToString();
                        break;
                }
                listViewInformation.Items.Add(new ListViewItem(new string[] { CONTENTS_NAMES[(int)contents], value }));
            }
        }

        private void buttonTrust_Click(object sender, EventArgs e)
        {
            // Trusts the fingerprint computed when the list was last filled, so what gets stored
            // is what the user saw.
            Mail.SetTrustedFingerPrint(id, fingerPrint);
            // Refills the list so the trusted fingerprint row shows the new value.
            ShowInformation();
        }

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
