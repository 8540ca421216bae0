using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace ImaDokoBoard
{
    /// <summary>
    /// メインフォーム（状態一覧と通知領域のアイコン）
    /// </summary>
    public partial class MainForm : Form
    {
        /// <summary>
        /// 状態一覧（表示と地図で共有する）
        /// </summary>
        private DataTable dataTable;

        /// <summary>
        /// 自分が不在（行先または戻が入力されている）かどうか
        /// </summary>
        private bool isAbsent;

        /// <summary>
        /// 編集欄で選択中のメンバーのID
        /// </summary>
        private string selectedID;

        /// <summary>
        /// 終了処理中（フォームを閉じてよい）
        /// </summary>
        private bool exiting;

        /// <summary>
        /// アクティブにせずに表示する
        /// </summary>
        private bool showsWithoutActivation;

        /// <summary>
        /// 点滅中の通知領域アイコンの状態
        /// </summary>
        private bool blinkTurned;

        private Icon iconHito = Properties.Resources.Hito;
        private Icon iconHitoTurn = Properties.Resources.HitoTurn;

        /// <summary>
        /// コンストラクタ（起動時の状態を書き込み、起動時の動作に従って表示する）
        /// </summary>
        public MainForm()
        {
            InitializeComponent();

            this.Icon = Properties.Resources.ImaDokoBoard;
            this.Text = Settings.Instance.ProductNameWithSubApplicationNo;
            this.notifyIcon.Icon = iconHito;
            this.notifyIcon.Text = Settings.Instance.ProductNameWithSubApplicationNo;
            this.notifyIcon.Visible = true;

            dataTable = new DataTable();
            foreach (string columnName in new string[] { "ID", "Name", "Dest", "Back", "Status", "UpdateTime", "UpdateUser", "ApplicationEvent", "Version", "Address", "Memo", "Floor" })
            {
                dataTable.Columns.Add(columnName, typeof(string));
            }
            dataTable.PrimaryKey = new DataColumn[] { dataTable.Columns["ID"] };
            dataGridView.DataSource = dataTable;

            // 起動を書き込む
            Status.Instance.ReadWriteStatus(ref dataTable, ref isAbsent, Settings.Instance.UserID, Settings.Instance.UserName, null, null, null, "起動", Application.ProductVersion, Mail.GetIPV4Address(), null, null);
            ReloadStatus();
            SelectMember(Settings.Instance.UserID);

            timerReload.Interval = Settings.Instance.AutoReloadInterval * 60 * 1000;
            timerReload.Enabled = Settings.Instance.AutoReloaded;
            timerBlink.Enabled = true;

            notifyIcon.ShowBalloonTip(3000, Settings.Instance.ProductNameWithSubApplicationNo, "起動しました。", ToolTipIcon.Info);

            // 起動時の動作
            switch (Settings.Instance.StartupBehavior)
            {
                case StartupBehavior.ShowMainForm:
                    Show();
                    break;
                case StartupBehavior.ShowMainFormWhenDestRemain:
                    if (isAbsent)
                    {
                        Show();
                    }
                    break;
                case StartupBehavior.ShowMainFormWithoutActivation:
                    showsWithoutActivation = true;
                    Show();
                    showsWithoutActivation = false;
                    break;
            }
        }

        /// <summary>
        /// アクティブにせずに表示するかどうか
        /// </summary>
        protected override bool ShowWithoutActivation
        {
            get { return showsWithoutActivation; }
        }

        /// <summary>
        /// 依頼された変更を反映してから状態一覧を読み込む
        /// </summary>
        internal void ReloadStatus()
        {
            Status.Instance.AcceptCommissionStatus();
            Status.Instance.ReadStatus(ref dataTable, ref isAbsent);
            Status.Instance.RefreshStatusCheck();
            RefreshView();
        }

        /// <summary>
        /// 不在表示を更新して再描画する
        /// </summary>
        private void RefreshView()
        {
            toolStrip.Renderer = isAbsent ? new ToolStripProfessionalRenderer(new WarningProfessionalColors()) : new ToolStripProfessionalRenderer();
            dataGridView.Invalidate();
        }

        /// <summary>
        /// 編集欄のメンバーを選択する
        /// </summary>
        private void SelectMember(string id)
        {
            DataRow row = dataTable.Rows.Find(id);
            if (row == null)
            {
                return;
            }
            selectedID = id;
            labelMember.Text = Mail.NameAddr(row["Name"].ToString(), id);
            comboBoxDest.Text = row["Dest"].ToString();
            textBoxBack.Text = row["Back"].ToString();
            textBoxStatus.Text = row["Status"].ToString();
            textBoxMemo.Text = row["Memo"].ToString();
            textBoxFloor.Text = row["Floor"].ToString();
        }

        /// <summary>
        /// メンバーの状態を書き込む（自分は直接、他のメンバーは変更の依頼で）
        /// </summary>
        internal void WriteMember(string id, string dest, string back, string status, string memo, string floor)
        {
            if (id == Settings.Instance.UserID)
            {
                Status.Instance.ReadWriteStatus(ref dataTable, ref isAbsent, id, Settings.Instance.UserName, dest, back, status, "", null, null, memo, floor);
                RefreshView();
                return;
            }

            DataRow row = dataTable.Rows.Find(id);
            if (row != null)
            {
                Status.CommisionStatus(id, row["Name"].ToString(), dest, back, status, DateTime.Now.ToString(FileUtility.DATETIME_FORMAT), Settings.Instance.UserID, "", row["Version"].ToString(), row["Address"].ToString(), memo, floor);
            }
            ReloadStatus();
        }

        /// <summary>
        /// メンバーを削除する（状態、公開鍵、メールボックス）
        /// </summary>
        internal void DeleteMember(string id)
        {
            Status.Instance.DeleteStatus(id);
            Mail.DeletePublicKey(id);
            Mail.DeleteMailbox(id);
            ReloadStatus();
        }

        /// <summary>
        /// メインフォームを表示してアクティブにする
        /// </summary>
        private void ShowMainForm()
        {
            Show();
            if (WindowState == FormWindowState.Minimized)
            {
                WindowState = FormWindowState.Normal;
            }
            Activate();
        }

        /// <summary>
        /// 終了を書き込み、設定を保存してアプリケーションを終了する
        /// </summary>
        private void ExitApplication()
        {
            timerReload.Enabled = false;
            timerBlink.Enabled = false;
            Status.Instance.WriteStatus(Settings.Instance.UserID, null, null, null, null, "終了", null, null, null, null);
            Settings.Save();
            notifyIcon.Visible = false;
            exiting = true;
            Application.Exit();
        }

        private void buttonSet_Click(object sender, EventArgs e)
        {
            if (selectedID == null)
            {
                return;
            }
            WriteMember(selectedID, comboBoxDest.Text, textBoxBack.Text, textBoxStatus.Text, textBoxMemo.Text, textBoxFloor.Text);
        }

        private void buttonPresent_Click(object sender, EventArgs e)
        {
            Status.Instance.ReadWriteStatus(ref dataTable, ref isAbsent, Settings.Instance.UserID, Settings.Instance.UserName, "", "", null, "", null, null, null, null);
            SelectMember(Settings.Instance.UserID);
            RefreshView();
        }

        private void toolStripButtonReload_Click(object sender, EventArgs e)
        {
            ReloadStatus();
        }

        private void toolStripButtonDelete_Click(object sender, EventArgs e)
        {
            DataRow row = selectedID == null ? null : dataTable.Rows.Find(selectedID);
            if (row == null)
            {
                return;
            }
            if (MessageBox.Show(Mail.NameAddr(row["Name"].ToString(), selectedID) + "さんを削除しますか？", Application.ProductName, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                DeleteMember(selectedID);
                SelectMember(Settings.Instance.UserID);
            }
        }

        private void comboBoxDest_DropDown(object sender, EventArgs e)
        {
            comboBoxDest.Items.Clear();
            comboBoxDest.Items.AddRange(CI.ReadDest().ToArray());
        }

        private void dataGridView_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                SelectMember(dataGridView.Rows[e.RowIndex].Cells[ColumnID.Index].Value.ToString());
            }
        }

        private void dataGridView_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            DataRowView rowView = dataGridView.Rows[e.RowIndex].DataBoundItem as DataRowView;
            if (rowView != null)
            {
                e.CellStyle.BackColor = Status.GetStatusColor(rowView.Row);
            }
        }

        private void timerReload_Tick(object sender, EventArgs e)
        {
            ReloadStatus();
        }

        private void timerBlink_Tick(object sender, EventArgs e)
        {
            blinkTurned = isAbsent && Settings.Instance.AbsentationBlinked && !blinkTurned;
            notifyIcon.Icon = blinkTurned ? iconHitoTurn : iconHito;
        }

        private void toolStripMenuItemShow_Click(object sender, EventArgs e)
        {
            ShowMainForm();
        }

        private void toolStripMenuItemExit_Click(object sender, EventArgs e)
        {
            ExitApplication();
        }

        private void MainForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                ReloadStatus();
            }
        }

        private void MainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 閉じるボタンでは終了せず、通知領域に格納する
            if (!exiting && e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                Hide();
            }
        }
    }
}
